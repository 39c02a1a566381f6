/*
 * Starts the startup chain by asking the platform SDK whether the app itself needs an update, then
 * branches on the answer in a callback. A null error string lets the resource check go ahead: the
 * callback fills a CheckResUpdateVO from the SDK's game data and sends "CheckResUpdate". Any
 * non-null string shows the update prompt instead, and its mediator and panel are created and
 * registered only on first use.
 */
using System;
using UnityEngine;
using PureMVC.Patterns.Command;
using PureMVC.Interfaces;
using LuaInterface;
using LuaFramework;


namespace BraveRix.Controller
{
    public class CheckAppUpdateCommand : SimpleCommand
    {
        public override void Execute(INotification notification)
        {
            //向Platform进行初始化操作
            /************ 初始化平台服务 ************/
            Action<String> checkUpdateCallback = (String mError) =>
            {
                // Only null counts as success; an empty string still takes the prompt branch.
                if (mError == null)
                {
                    CheckResUpdateVO vo = new CheckResUpdateVO();
                    vo.baseUrl = GameCenterSDK.MGlobalDefine.getInstance().MGameData.Net_GameAssets;
                    vo.gameInfo = new GameInfoVO(GameCenterSDK.MGlobalDefine.getInstance().MGameData.Net_GameID, GameCenterSDK.MGlobalDefine.getInstance().MGameData.Net_GameName);
                    if(Constants.ConsoleOnOff)
                        Debug.LogFormat("[INFO] Game assets url is {0}.", Constants.GameAssetsUrl);

                    SendNotification("CheckResUpdate", vo);
                }
                else
                {
                    // 检测到最新版本后，弹出更新提示框让玩家选择更新与否，app本体的自动更新机制
                    View.UpdateAppMediator mediator = (View.UpdateAppMediator)Facade.RetrieveMediator("UpdateAppMediator");
                    // The mediator stays registered after its panel closes, so a later prompt
                    // reuses it instead of instantiating a second panel.
                    if (mediator == null)
                    {
                        Transform uiParent = Utility.GetUIParent();
                        GameObject go = GameObject.Instantiate(Resources.Load<GameObject>("UI/UpdateAppPanel"));
                        go.transform.parent = uiParent;
                        go.transform.localScale = Vector3.one;

                        mediator = new View.UpdateAppMediator(new View.UpdateAppView(go));
                        // Registering runs the mediator's OnRegister, which opens the panel before
                        // Refresh fills in its text.
                        Facade.RegisterMediator(mediator);
                    }

                    // Code 1 makes the panel's OK button start the SDK's own update.
                    mediator.View.Refresh("更新提示", "检测到有新的版本，是否确定更新？", 1);
                }
            };

            GameCenterSDK.MCallSDKFunction.getInstance().Call_CheckUpdate(checkUpdateCallback);
            /************ 初始化平台服务 ************/
        }
    }
}
