/*
 * Takes a screenshot, writes it as a PNG into a camera folder, and hands the file name to a
 * callback. Its waits only take effect when GetScreenCapture is run as a Unity coroutine.
 */
using UnityEngine;
using System.Collections;
using System;
using System.IO;

public static class MCaptureHelper {

	/// <summary>
	/// Set once when the type initializes: a fixed camera folder on Android, a folder under
	/// persistentDataPath elsewhere.
	/// </summary>
	public static readonly string PICTUREPATH = Application.platform == RuntimePlatform.Android ? "/mnt/sdcard/DCIM/Camera/" : Application.persistentDataPath + "/DCIM/Camera/";
	/// <summary>
	/// 获取截屏图片，并保存到相册目录
	/// </summary>
	public static IEnumerator GetScreenCapture (Action<string, string> callback) {
		yield return new WaitForSeconds (0.1f);

		try
		{
			if (!Directory.Exists(MCaptureHelper.PICTUREPATH))
			{
				Directory.CreateDirectory(MCaptureHelper.PICTUREPATH);
			}
		}
		catch (Exception e)
		{
			Debug.LogError("[MagicSDK]" + e.StackTrace);
		}

		// ReadPixels must run after rendering finishes, so this waits for the end of the frame.
		yield return new WaitForEndOfFrame();

		var screenshot_tex = new Texture2D (Screen.width, Screen.height, TextureFormat.RGB24, false);
		screenshot_tex.ReadPixels (new Rect (0, 0, Screen.width, Screen.height), 0, 0);
		byte[] bytes = screenshot_tex.EncodeToPNG();
		screenshot_tex.Compress(true);
		screenshot_tex.Apply();
		UnityEngine.Object.Destroy(screenshot_tex);
		yield return new WaitForSeconds(0.1f);

		DateTime dt = new DateTime ();
		dt = DateTime.Now;
		// Two digits each, but no month or year, so the same day and time in another month gives
		// the same name.
		string name = string.Format("image{0:D2}{1:D2}{2:D2}{3:D2}.png", dt.Day, dt.Hour, dt.Minute, dt.Second);
		// For example, the 5th at 14:03:07 gives image05140307.png.
		File.WriteAllBytes(Path.Combine(MCaptureHelper.PICTUREPATH, name), bytes);

		if (!string.IsNullOrEmpty (name)) {
			if (callback != null) {
				// Only the file name is passed, with a null error; the folder is PICTUREPATH.
				callback (name, null);
			}else
			{
				Debug.LogError("[MagicSDK]Action is null!");
			}

		} else {
			if (callback != null) {
				callback (name, "error");
			}else
			{
				Debug.LogError("[MagicSDK]Action is null!");
			}
		}
	}

}
