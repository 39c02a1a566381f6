/*
 * Connects the loading-screen view to the "LoadingProgress" notification. Registering starts
 * loading the app icon and background from StreamingAssets and then opens the view; each texture
 * is set whenever its load finishes, possibly after the view is open. Removing the mediator closes
 * and destroys the view, which is how LoadingFinishedCommand ends the loading screen.
 */
using UnityEngine;
using PureMVC.Patterns.Mediator;
using PureMVC.Interfaces;
using LuaInterface;

namespace BraveRix.View
{
	public class LoadingMediator : Mediator
	{
		public new const string NAME = "LoadingMediator";

	    public LoadingView View
	    {
			get { return ViewComponent as LoadingView; }
	    }
			
		public LoadingMediator(object viewComponent = null) : this(NAME, viewComponent) { }
		public LoadingMediator(string mediatorName, object viewComponent = null) : base(mediatorName, viewComponent)
		{
			
		}

		public override string[] ListNotificationInterests()
		{
			return new string[]{"LoadingProgress"};
		}

		public override void HandleNotification(INotification notification)
		{
			var body = notification.Body;
			switch(notification.Name)
			{
				case "LoadingProgress":
					// The same notification name also arrives with a Lua table body, which this
					// check skips.
					if (body is LoadingProgressVO)
					{
						View.SetProgress((body as LoadingProgressVO).progress);
					}
				    break;
			}
		}

		public override void OnRegister()
		{
			Utility.GetAppIconTexture((texture) =>
			{
				View.SetAppIcon(texture);
			});

			Utility.GetTextureFromStreamingAssets("Textures/Background.png", (texture) =>
			{
				View.SetBg(texture);
			});

			View.Open();
		}

	    public override void OnRemove()
	    {
	        View.Close();
	        View.Destroy();
	    }
	}
}
