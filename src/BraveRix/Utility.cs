/*
 * Holds the value objects passed between the update and loading commands, plus a static Utility
 * class of helpers. The helpers cache UI lookups (UI root, UI camera, UI parent) in static fields
 * on first success and build UI panels from a game's resource manager. They also compute Bezier
 * paths, load and cache StreamingAssets textures, run coroutines on AppMain.Instance, deep-clone
 * serializable objects and read fishing-room settings. A destroyed Unity object compares equal to
 * null, so the getters look a cached object up again after it is gone.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System;
using UnityEngine.Networking;
using LuaFramework;
using FishNetMsgProtocol;
using BraveRix.Fishing3D.Model;

namespace BraveRix
{
    /// <summary>
    /// Body of "CheckResUpdate": where the resources come from and which game they belong to.
    /// </summary>
    public class CheckResUpdateVO
    {
        public string baseUrl;

        public GameInfoVO gameInfo;

        public CheckResUpdateVO()
        {
        }

        public CheckResUpdateVO(string baseUrl, GameInfoVO gameInfo)
        {
            this.baseUrl = baseUrl;
            this.gameInfo = gameInfo;
        }
    }

    public class LoadingStageProgressVO
    {
        public GameInfoVO gameInfo;

        /// <summary>
        /// Stage number, 0 (check started) to 5 (done), that LoadingStageProgressCommand maps to a
        /// band of the overall bar.
        /// </summary>
        public byte stage;

        /// <summary>
        /// Fraction complete within the current stage, 0 to 1.
        /// </summary>
        public float progress;

        /// <summary>
        /// Bytes downloaded in the resource update, used to size the bands.
        /// </summary>
        public long resUpdateBytes;

        public LoadingStageProgressVO(GameInfoVO gameInfo, byte stage, float progress, long resUpdateBytes)
        {
            this.gameInfo = gameInfo;
            this.stage = stage;
            this.progress = progress;
            this.resUpdateBytes = resUpdateBytes;
        }
    }

    /// <summary>
    /// Body of "LoadingProgress", carrying the overall fraction shown by LoadingMediator.
    /// </summary>
    public class LoadingProgressVO
    {
        public GameInfoVO gameInfo;

        public float progress;
        public LoadingProgressVO()
        {

        }
    }

    public class Utility {
        public static UIRoot uiRoot;
		/// <summary>
		/// Finds the first UIRoot in the loaded scenes and caches it; returns null if there is
		/// none.
		/// </summary>
		public static UIRoot GetUIRoot(){
            if (uiRoot == null)
            {
                uiRoot = UnityEngine.Object.FindObjectOfType(typeof(UIRoot)) as UIRoot;
            }

            return uiRoot;
		}

        public static Camera uiCamera;
        public static Camera GetUICamera()
        {
            // Without the UI parent node there is no camera yet, and null is returned.
            if (uiCamera == null && GetUIParent() != null)
            {
                // The camera component sits on the same "UI Root/Camera" node that serves as the
                // UI parent.
                uiCamera = GetUIParent().GetComponent<Camera>();
            }

            return uiCamera;
        }

        /// <summary>
        /// Instantiates the named asset from the game's resource manager under the UI parent at
        /// unit scale, or returns null when the asset is missing.
        /// </summary>
        public static GameObject CreateUIPanel(string gameName, string viewName)
        {
            if (uiParent == null)
            {
                // Called for its side effect of filling the static uiParent field.
                GetUIParent();
            }

            GameObject go = LuaHelper.GetResourceManager(gameName).GetAssetObject(viewName) as GameObject;

            if (go == null)
            {
                Debug.LogErrorFormat("[ERROR] Create ui panel failure! Panel name: {0}", viewName);
                return null;
            }

            GameObject panel = UnityEngine.Object.Instantiate(go);
            panel.transform.parent = uiParent;
            panel.transform.localScale = Vector3.one;

            return panel;
        }

        /// <summary>
		/// 获得播放动作的剪辑的时间长度（第一层）
		/// </summary>
		/// <returns>The animator clip length.</returns>
		/// <param name="animator">Animator.</param>
		/// <param name="clip">Clip.</param>
		public static float GetAnimatorClipLength(Animator animator, string clip)
		{
			// Returns 0 for a missing animator, controller or clip name, and also when no clip
			// matches.
			if (null == animator || string.IsNullOrEmpty(clip) || null == animator.runtimeAnimatorController)
			{
				return 0.0f;
			}
			RuntimeAnimatorController ac = animator.runtimeAnimatorController;
			AnimationClip[] tAnimationClips = ac.animationClips;
			if (null == tAnimationClips || tAnimationClips.Length == 0)
			{
				return 0.0f;
			}
			AnimationClip tAnimationClip;
			for (int i = 0, len = tAnimationClips.Length; i < len; ++i)
			{
				tAnimationClip = tAnimationClips[i];
				if (null == tAnimationClip)
				{
					continue;
				}
				// Looks through every clip the controller holds and returns the length, in
				// seconds, of the first whose name matches exactly.
				if (tAnimationClip.name == clip)
				{
					return tAnimationClip.length;
				}
			}
			return 0f;
		}

		/// <summary>
		/// C(n,k) = P(n,k) / k!
		/// </summary>
		/// <param name="n">N.</param>
		/// <param name="k">K.</param>
		private static long Combination(int n, int k)
		{
			//0的阶乘为1。
			long p1 = 1L; //n,k的排列组合
			// Multiplies n down to n-k+1, then divides by k!; for example n=3, k=2 gives 3*2 = 6,
			// and 6/2 = 3, while k=0 gives 1.
			for (int i = n, j = n - k + 1; i >= j; --i) {
				p1 *= i;
			}
			long p2 = 1L; //k的阶乘
			for (int i = 1; i <= k; ++i) {
				p2 *= i;
			}
			return p1 / p2;
		}

		/// <summary>
		/// 贝塞尔曲线
		/// </summary>
		/// <returns>The path.</returns>
		/// <param name="detail">
		/// The detail value at 0 to 1, the greater the value is,
		/// the smoother the curve will be.
		/// </param>
		/// <param name="bezierPoints">
		/// Bezier points, Count must >= 2,
		/// the first one is the start point, end is end point.
		/// </param>
		public static List<Vector3> BezierPath(float detail, List<Vector3> bezierPoints) {
			List<Vector3> ret = new List<Vector3>();

			//bezierPoints can't be null
			if (bezierPoints.Count < 2) {
				Debug.LogWarning("[WARNING] Param bezierPoints list count must >= 2 !");
				return ret;
			}

			// Detail is the step in the curve parameter u, so 0.25 gives points at u 0, 0.25, 0.5
			// and 0.75 before u reaches 1.
			detail = Mathf.Clamp01(detail);
			// After clamping, any detail of 0 or less, or 1 or more, returns just the first and
			// last control points.
			if (detail == 1 || detail == 0) {
				ret.Add (bezierPoints [0]);
				ret.Add (bezierPoints [bezierPoints.Count - 1]);

				return ret;
			}
			
			float u = 0f; //factor 0 to 1
			int pointCount = 0;
			while(u != 1) { 
				Vector3 p = Vector3.zero; 
				for(int i=0; i<bezierPoints.Count; ++i) { 
					// Bernstein form: with n control points, point i is weighted by C(n-1, i) *
					// (1-u)^(n-1-i) * u^i; for 3 points at u=0.5 the weights are 0.25, 0.5 and
					// 0.25.
					p += Combination(bezierPoints.Count-1, i) 
						* bezierPoints[i] 
						* Mathf.Pow(1-u, bezierPoints.Count-1-i) 
						* Mathf.Pow(u, i); 
				} 
				ret.Add (p); 
				
				u += detail;
			    // The clamp makes u land exactly on 1 so the loop ends; the point at u=1 itself is
			    // not computed in the loop.
			    u = Mathf.Clamp01(u); //factor 0 to 1
				pointCount ++;
			}

            if (ret.Count > 1)
            {
                // Adds the last control point so the path ends exactly on it; the test is exact
                // Vector3 equality, so a computed point that is only nearly equal still gets the
                // endpoint appended after it.
                if (!ret[ret.Count - 1].Equals(bezierPoints[bezierPoints.Count - 1]))
                {
                    ret.Add(bezierPoints[bezierPoints.Count - 1]);
                }
            }


            return ret;
		}

		#region 获得应用图标
		/// <summary>
		/// Textures already loaded, keyed by path with a leading slash.
		/// </summary>
		static Dictionary<string, Texture2D> streamingAssetT2dDict = new Dictionary<string, Texture2D>();
		public static void GetAppIconTexture(System.Action<Texture> callback)
		{
			Utility.GetTextureFromStreamingAssets("Textures/Logo_Icon.png", callback);
		}

		public static void GetTextureFromStreamingAssets(string texturePath, System.Action<Texture> callback)
		{
			// The slash is added so "a.png" and "/a.png" share one cache entry and form a valid
			// path after streamingAssetsPath.
			if (!texturePath.StartsWith ("/")) {
				texturePath = "/" + texturePath;
			}
			if (streamingAssetT2dDict.ContainsKey (texturePath)) {
				// A cached texture reaches the callback synchronously; otherwise the callback runs
				// later from a coroutine on AppMain.
				callback (streamingAssetT2dDict [texturePath]);
			} else {
				// Until the first load for a path finishes, each request for that path starts its
				// own download, and the last one to finish stays in the cache.
				AppMain.Instance.StartCoroutine (CoGetStreamingAssetsTexture2D (texturePath, callback));
			}
		}

		static IEnumerator CoGetStreamingAssetsTexture2D(string texturePath, System.Action<Texture> callback)
		{
			if (!texturePath.StartsWith ("/")) {
				texturePath = "/" + texturePath;
			}

			string url = AssetBundles.Utility.MakeUrl (Application.streamingAssetsPath + texturePath);
			UnityWebRequest www = UnityWebRequestTexture.GetTexture (url);
			// With this flag set, the final Dispose also releases the download handler.
			www.disposeDownloadHandlerOnDispose = true;
			www.downloadHandler = new DownloadHandlerTexture ();

			yield return www.SendWebRequest ();
				
			if (string.IsNullOrEmpty (www.error)) {
				Texture2D tex2d = DownloadHandlerTexture.GetContent (www);
				if (callback != null) {
					// A texture is cached only when a callback was given.
					streamingAssetT2dDict[texturePath] = tex2d;
					callback (tex2d);
				}
			} else {
				if (callback != null) {
					// On failure the callback gets null and nothing is cached, so the next request
					// for that path tries again.
					callback (null);
				}
				Debug.LogErrorFormat ("[ERROR] Get app icon error! {0} {1}", www.error, www.url);
			}

			www.Dispose ();
		}
		#endregion

		/// <summary>
		/// 协程启动
		/// </summary>
		public static Coroutine StartCoroutine(IEnumerator routine)
		{
			// Lets code that is not a MonoBehaviour run coroutines; they stop if AppMain's
			// GameObject is deactivated or destroyed.
			return AppMain.Instance.StartCoroutine(routine);
		}

		/// <summary>
		/// 协程中断
		/// </summary>
		public static void StopCoroutine(Coroutine routine)
		{
			AppMain.Instance.StopCoroutine(routine);
		}


        /// <summary>
        /// 深度克隆
        /// </summary>
        public static T Clone<T>(T source)
        {
            // Checks the static type T, not the runtime type of source; objects reached from
            // source must also be serializable, or Serialize throws.
            if (!typeof(T).IsSerializable)
            {
                throw new ArgumentException("The type must be serializable.", "source");
            }
            if (object.ReferenceEquals(source, null))
            {
                return default(T);
            }
            System.Runtime.Serialization.IFormatter formatter = new BinaryFormatter();
            Stream stream = new MemoryStream();
            using (stream)
            {
                formatter.Serialize(stream, source);
                // Rewinds the stream so Deserialize reads from the start of what was just written.
                stream.Seek(0, SeekOrigin.Begin);
                return (T)formatter.Deserialize(stream);
            }
        }

        static UnityEngine.Transform uiParent;
        public static Transform GetUIParent()
        {
            if (uiParent == null)
            {
                try
                {
                    // GameObject.Find returns null when the path is missing, and reading
                    // .transform from it then throws, which the catch turns into a logged null;
                    // only a found node is cached, so later calls look again.
                    uiParent = GameObject.Find("UI Root/Camera").transform;
                }
                catch (Exception)
                {
                    Debug.LogError("[ERROR] Don't find ui parent node!");
                    return null;
                }
            }

            return uiParent;
        }

        /// <summary>
        /// 捕鱼的界面
        /// </summary>
        public static GameObject CreateUIPanel(string viewName)
        {
            // Shortcut that loads panels from the "Fishing3D" game's resource manager.
            return CreateUIPanel("Fishing3D", viewName);
        }

        /// <summary>
        /// 服务器房间设置的房间类型: 2积分场, 3比赛场
        /// </summary>
        public static int GetRoomType()
        {
            // Reads roomtype from the room-setting message held by NetworkDataModel.
            return NetworkDataModel.Get<SRspRoomSetting>(NetMsgType.ID_GAME_MSG_RoomSetting).roomtype;
        }

        /// <summary>
        /// 技能状态中是否有该技能位
        /// </summary>
        public static bool HasSkillBuffer(int skillState, int skill)
        {
            // True only when every bit of skill is set in skillState; for example state 6 (binary
            // 110) gives true with skill 2 and false with skill 3, and a skill of 0 always gives
            // true.
            return (skillState & skill) == skill;
        }
    }
}
