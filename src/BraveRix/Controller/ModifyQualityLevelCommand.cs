/*
 * Changes the quality level from a number, a quality-level name or a QualityLevel value, and logs
 * an error for any other body type.
 */
using System;
using UnityEngine;
using PureMVC.Patterns.Command;
using PureMVC.Interfaces;
using LuaInterface;


namespace BraveRix.Controller
{
    public class ModifyQualityLevelCommand : SimpleCommand
    {
        public override void Execute(INotification notification)
        {
            if (notification.Body is double || notification.Body is int)
            {
				// Numbers are clamped to 0–5; the second argument applies expensive changes such
				// as anti-aliasing at once.
				QualitySettings.SetQualityLevel(Mathf.Clamp(System.Convert.ToInt32(notification.Body), 0, 5), true);
			}
			else if (notification.Body is string)
			{
				string tempLevelName = (string)notification.Body;
				string[] qualityNames = QualitySettings.names;
				for (int i = 0; i < qualityNames.Length; ++i)
				{
					// The match is exact and case-sensitive; an unknown name changes nothing and
					// logs nothing.
					if (qualityNames [i].Equals(tempLevelName))
					{
						QualitySettings.SetQualityLevel(i, true);
						break;
					}
				}
			}
			else if (notification.Body is QualityLevel)
			{
				QualitySettings.SetQualityLevel((int)notification.Body, true);
			}
			else
			{
				Debug.LogError("[ERROE]  Modify Quality Level Error!");
			}
        }
    }
}
