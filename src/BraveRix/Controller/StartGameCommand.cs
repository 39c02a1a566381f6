/*
 * Creates the game facade for the game named in the string body; LoadSceneCommand sends this once
 * the scene has loaded.
 */
using UnityEngine;
using PureMVC.Patterns.Command;
using PureMVC.Interfaces;
using LuaInterface;


namespace BraveRix.Controller
{
    public class StartGameCommand : SimpleCommand
    {
        public override void Execute(INotification notification)
        {
            string gameName = (string)notification.Body;
            GameFacades.CreateGameFacade(gameName);
        }
    }
}
