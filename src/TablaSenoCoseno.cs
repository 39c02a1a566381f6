/*
 * Builds static sine and cosine lookup tables for whole degrees 0 to 359 on the first initSenCos
 * call, so index 90 holds sin 90° = 1.
 */
using UnityEngine;
using System.Runtime.CompilerServices;

public class TablaSenoCoseno {

	static bool hasInstanced;
	public static float[] SenArray;
	public static float[] CosArray;


	public static void initSenCos() {
		if (!hasInstanced) {
			SenArray = new float[360];
			CosArray = new float[360];
			for(int i = 0 ; i < 360 ; i++) {
				SenArray[i] = Mathf.Sin(i * Mathf.Deg2Rad);
				CosArray[i] = Mathf.Cos(i * Mathf.Deg2Rad);
			}

			hasInstanced=true;
		}
	}
}
