/*
 * Starts path and fish-resource initialisation together. A coroutine then checks once per frame
 * until both callbacks have reported success, and after that it sends
 * "Fishing3D.SceneInitFinished" with no body.
 */
using System.Collections;
using System.Collections.Generic;
using ProtoBuf;
using FishNetMsgProtocol;
using PureMVC.Patterns.Command;
using PureMVC.Interfaces;
using LuaFramework;
using Common;

namespace BraveRix.Fishing3D.Controller
{
    public class StartSceneInitCommand : SimpleCommand
    {
        /// <summary>
        /// Each flag is set only by its manager's Init callback.
        /// </summary>
        bool pathManagerInitCompleted = false;
        bool fishResManagerInitCompleted = false;

        public override void Execute(INotification notification)
        {
            Singleton<PathManager>.Instance.Init((sucess) => { pathManagerInitCompleted = sucess; });
            Singleton<FishResManager>.Instance.Init((sucess) => { fishResManagerInitCompleted = sucess; });

            Utility.StartCoroutine(LoadFinishedWaitingCoroutine());
        }

        IEnumerator LoadFinishedWaitingCoroutine()
        {
            // A callback that reports false leaves its flag false, so the loop keeps yielding and
            // the notification is never sent.
            while (!(pathManagerInitCompleted && fishResManagerInitCompleted))
            {
                yield return null;
            }
            SendNotification("Fishing3D.SceneInitFinished", null);
        }
    }
}
