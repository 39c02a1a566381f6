using UnityEngine;

namespace BraveRix.View
{
    // 资源更新阶段UI
    public class LoadingView
    {
        private const string NAME = "LoadingView";

        protected string viewName;
		public virtual string ViewName{ get { return viewName; } }

        protected GameObject gameObject;
        public GameObject GameObject
        {
            get { return gameObject; }
            set
            {
                gameObject = value;
            }
        }

        private UITexture bgTexture;

        private UISlider progressSlider;

        private UILabel progressLabel;

        private UITexture appIconTexture;

        private UILabel healthGameAdviceLabel;

        private UILabel copyrightLabel;

        public LoadingView(GameObject gameObject)
            :this(NAME, gameObject)
        {

        }

        public LoadingView(string viewName, GameObject gameObject)
        {
            // A null name falls back to "LoadingView".
            this.viewName = viewName ?? NAME;
            this.gameObject = gameObject;

            Initialize();
        }

		protected void Initialize()
		{
            Transform trans = gameObject.transform;

            // Transform.Find returns null for a missing path, and GetComponent on that null then
            // throws a NullReferenceException.
            bgTexture = trans.Find("parent/bgTexture").GetComponent<UITexture>();
            progressSlider = trans.Find("parent/progressSlider").GetComponent<UISlider>();
            progressSlider.value = 0f;
            progressLabel = trans.Find("parent/progressSlider/progressLabel").GetComponent<UILabel>();
            progressLabel.text = "";
            appIconTexture = trans.Find("parent/logoTexture").GetComponent<UITexture>();
            healthGameAdviceLabel = trans.Find("parent/healthGameAdviceLabel").GetComponent<UILabel>();
            copyrightLabel = trans.Find("parent/copyrightLabel").GetComponent<UILabel>();
		}

        public void Open()
        {
            BraveRix.UI.UIManager.Open(gameObject, BraveRix.UI.UIManager.LayerItem.Top);
        }

        public void Close()
        {
            BraveRix.UI.UIManager.Close(gameObject, BraveRix.UI.UIManager.LayerItem.Top);
        }

        public void Destroy()
        {
            GameObject.Destroy(gameObject);
        }

        public void SetProgress(float progress)
        {
            progressSlider.value = progress;
            // The label truncates: 0.456 shows "45%" and 0.999 shows "99%", so only exactly 1
            // shows "100%".
            progressLabel.text = string.Format("{0}%", (int)(progress * 100));
        }

        public void SetAppIcon(Texture texture)
        {
            // A failed texture load passes null here, which clears the icon.
            appIconTexture.mainTexture = texture;
        }

        public void SetBg(Texture texture)
        {
            bgTexture.mainTexture = texture;
        }

        public void SetHealthGameAdvice(string content)
        {
            healthGameAdviceLabel.text = content;
        }

        public void SetCopyright(string content)
        {
            copyrightLabel.text = content;
        }
    }
}
