/*
 * Removes the loading screen after a delay, and only when the loading mediator is registered;
 * removing it makes the mediator close and destroy its view.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using PureMVC.Patterns.Command;
using PureMVC.Interfaces;
using LuaInterface;


namespace BraveRix.Controller
{
    public class LoadingFinishedCommand : SimpleCommand
    {
        public override void Execute(INotification notification)
        {
            if (Facade.RetrieveMediator("LoadingMediator") != null)
            {
                // The delay is two seconds unless a Lua table body supplies "delayTime"; a string
                // or any other body keeps the default.
                float delay = 2f;
                if (!(notification.Body is string))
                {
                    if (notification.Body is LuaTable)
                    {
                        LuaTable body = notification.Body as LuaTable;
                        delay = System.Convert.ToSingle(body["delayTime"]);
                    }
                }
                Utility.StartCoroutine(DelayAction(delay));
            }
        }

        /// <summary>
        /// Runs through Utility.StartCoroutine on AppMain, since a PureMVC command is not a
        /// MonoBehaviour and cannot host coroutines itself.
        /// </summary>
        IEnumerator DelayAction(float delay = 2f)
        {
            yield return new WaitForSeconds(delay);
            Facade.RemoveMediator("LoadingMediator");
        }
    }
}
