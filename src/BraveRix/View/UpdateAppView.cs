/*
 * Wraps the update-prompt GameObject. When constructed, it finds the title label, content label
 * and OK button at fixed child paths under "parent". It shows and hides the panel through
 * UIManager on the Global layer and keeps the code that tells UpdateAppMediator what the OK button
 * does; Refresh sets both texts and that code together.
 */
using UnityEngine;

namespace BraveRix.View
{
    public class UpdateAppView
    {
        private const string NAME = "UpdateAppView";

        protected string viewName;
        public virtual string ViewName { get { return viewName; } }

        protected GameObject gameObject;
        public GameObject GameObject
        {
            get { return gameObject; }
            set
            {
                gameObject = value;
            }
        }

        public UILabel titleLabel;
        public UILabel contentLabel;
        public UIButton okButton;
        public byte refreshCode;

        public UpdateAppView(GameObject gameObject)
            : this(NAME, gameObject)
        {

        }

        public UpdateAppView(string viewName, GameObject gameObject)
        {
            this.viewName = viewName ?? NAME;
            this.gameObject = gameObject;

            Initialize();
        }

        protected void Initialize()
        {
            Transform trans = gameObject.transform;
            titleLabel = trans.Find("parent/titleLabel").GetComponent<UILabel>();
            contentLabel = trans.Find("parent/contentLabel").GetComponent<UILabel>();
            // The button lives at the "sureButton" node in the prefab, a name that differs from
            // this field's.
            okButton = trans.Find("parent/sureButton").GetComponent<UIButton>();
        }

        public void Open()
        {
            BraveRix.UI.UIManager.Open(gameObject, BraveRix.UI.UIManager.LayerItem.Global);
        }

        public void Close()
        {
            BraveRix.UI.UIManager.Close(gameObject, BraveRix.UI.UIManager.LayerItem.Global);
        }

        public void Destroy()
        {
            GameObject.Destroy(gameObject);
        }

        public void Reset()
        {

        }

        public void Refresh(string title, string content, byte code)
        {
            // UpdateAppMediator reads this code when OK is clicked.
            refreshCode = code;
            titleLabel.text = title;
            contentLabel.text = content;

            // Messages that wrap to more than one row are left-aligned, and single-row ones are
            // centred.
            if (LuaFramework.Utility.GetUILabelTextRowCount(contentLabel) > 1)
            {
                contentLabel.alignment = NGUIText.Alignment.Left;
            }
            else
            {
                contentLabel.alignment = NGUIText.Alignment.Center;
            }
        }
    }
}
