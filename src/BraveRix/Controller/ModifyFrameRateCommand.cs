/*
 * Sets the target frame rate from the body, clamped to 30–60; for example 120 becomes 60, and a
 * null body converts to 0 and becomes 30.
 */
using System;
using UnityEngine;
using PureMVC.Patterns.Command;
using PureMVC.Interfaces;
using LuaInterface;


namespace BraveRix.Controller
{
    public class ModifyFrameRateCommand : SimpleCommand
    {
        public override void Execute(INotification notification)
        {
			Application.targetFrameRate = Mathf.Clamp(System.Convert.ToInt32(notification.Body), 30, 60);
        }
    }
}
