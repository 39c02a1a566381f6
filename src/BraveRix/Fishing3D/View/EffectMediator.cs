/*
 * Routes three notifications to an EffectView. The frame tick drives the effects that are running,
 * display requests spawn an effect, and the "Fishing3D" loading-finished signal starts the prefab
 * loads. Effects can appear only after that signal, because the view turns down display requests
 * for prefabs that have not loaded yet.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns.Mediator;

namespace BraveRix.Fishing3D.View
{
    /// <summary>
    /// 特效管理器
    /// 播放鱼死亡特效,炸弹道具,冰冻道具爆炸 等
    /// </summary>
    public class EffectMediator : Mediator
    {
        public new const string NAME = "EffectMediator";

        public EffectMediator(string mediatorName, object viewComponent = null) : base(mediatorName, viewComponent)
        {
        }

        public override string[] ListNotificationInterests()
        {
            return new string[]
            {
                "Update",
                "Fishing3D.DisplayEffect",
                "LoadingFinished"
            };
        }

        public override void HandleNotification(INotification notification)
        {
            object body = notification.Body;
            switch (notification.Name)
            {
                case "Update":
                    this.OnUpdate((float)body);
                    break;
                case "Fishing3D.DisplayEffect":
                    this.OnDisplayEffect((DisplayEffectVO)body);
                    break;
                case "LoadingFinished":
                    // Other modules send LoadingFinished too, so only the body "Fishing3D" starts
                    // effect loading and any other body is ignored.
                    if (body.Equals("Fishing3D"))
                    {
                        this.OnResourceLoadFinished();
                    }
                    break;
            }
        }

        public override void OnRegister()
        {
        }

        public override void OnRemove()
        {
        }

        public EffectView View
        {
            get
            {
                return this.ViewComponent as EffectView;
            }
        }

        [System.Obsolete("Use View instead!")]
        public EffectView GetViewComponent()
        {
            return this.ViewComponent as EffectView;
        }

        private void OnUpdate(float delta)
        {
            this.View.Update(delta);
        }

        private void OnDisplayEffect(DisplayEffectVO vo)
        {
            this.View.Display(vo);
        }

        /// <summary>
        /// The view's loader returns at once after its first call, so a repeated "Fishing3D"
        /// loading signal starts no second load.
        /// </summary>
        private void OnResourceLoadFinished()
        {
            this.View.LoadEffectResAsync();
        }
    }
}
