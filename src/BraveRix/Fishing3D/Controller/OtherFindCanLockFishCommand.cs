/*
 * Its Execute is empty, so any notification routed to this command has no effect.
 */
using ProtoBuf;
using PureMVC.Patterns.Command;
using PureMVC.Interfaces;
using BraveRix.Fishing3D.Model;
using BraveRix.Fishing3D.View;
using FishNetMsgProtocol;

namespace BraveRix.Fishing3D.Controller
{
    public class OtherFindCanLockFishCommand : SimpleCommand
    {
        public override void Execute(INotification notification)
        {
        }
    }
}
