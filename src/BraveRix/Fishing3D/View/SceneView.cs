/*
 * Scales the scene background and the bullet collision border to the screen resolution. It also
 * adds or removes the UI camera in the EasyTouch camera list. All three objects are found by scene
 * name.
 */
using PathologicalGames;
using Spine.Unity;
using UnityEngine;
namespace BraveRix.Fishing3D.View
{
	public class SceneView
	{
		public const string NAME = "Fishing3D.SceneView";
		private GameObject sceneBackground;
		private GameObject bulletCollisionBorder;

		public SceneView ()
		{

		}
		~SceneView(){}

		public void Initialize()
		{
			this.sceneBackground = GameObject.Find ("SceneBackground");
			this.bulletCollisionBorder = GameObject.Find ("BulletCollisionBorder");
		}

		public void Fit()
		{
			// Scaling happens only when the runtime reports that the resolution does not fit yet.
			if(!Singleton<SceneRuntime>.Instance.CheckResolutionFit())
			{
				// The objects are found again here, so Fit works without an earlier Initialize
				// call.
				this.Initialize ();
				Vector2 scaleRatio = Singleton<SceneRuntime>.Instance.GetResolutionRatio (2000);
				// Only x and y are scaled, and depth stays 1.
				Vector3 scaleRatio3D = new Vector3 (scaleRatio.x, scaleRatio.y, 1f);
				this.sceneBackground.transform.localScale = scaleRatio3D;
				this.bulletCollisionBorder.transform.localScale = scaleRatio3D;
			}
		}

		/// <summary>
		/// Calls should be paired with DisbindCameraToEasyTouch so that the camera entry is removed
		/// again.
		/// </summary>
		public void BindUiCameraToEasytouch()
		{
			GameObject.Find ("Easytouch").GetComponent<HedgehogTeam.EasyTouch.EasyTouch> ().nGUICameras.Add (Singleton<SceneRuntime>.Instance.UICamera.GetComponent<Camera> ());
		}

		public void DisbindCameraToEasyTouch()
		{
			GameObject.Find ("Easytouch").GetComponent<HedgehogTeam.EasyTouch.EasyTouch> ().nGUICameras.Remove (Singleton<SceneRuntime>.Instance.UICamera.GetComponent<Camera> ());
		}
	}
}
