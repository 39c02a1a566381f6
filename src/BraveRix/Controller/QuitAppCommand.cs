/*
 * Closes the application; Application.Quit has no effect in the Unity Editor.
 */
using UnityEngine;
using PureMVC.Patterns.Command;
using PureMVC.Interfaces;
using LuaInterface;


namespace BraveRix.Controller
{
	public class QuitAppCommand : SimpleCommand
    {
        public override void Execute(INotification notification)
        {
			Application.Quit();
        }
    }
}
