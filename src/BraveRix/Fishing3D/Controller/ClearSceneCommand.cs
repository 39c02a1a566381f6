/*
 * Handles the clear-scene notification by casting its body to SRspGameStep, fetching the
 * clear-scene and scene-fish mediators by registered name, playing the wave over the fish list
 * from the fish view, and then playing a sound.
 */
using PureMVC.Patterns.Command;
using PureMVC.Interfaces;
using BraveRix.Fishing3D.View;
using LuaFramework;
using FishNetMsgProtocol;

namespace BraveRix.Fishing3D.Controller
{
    public class ClearSceneCommand : SimpleCommand
    {
        public override void Execute(INotification notification)
        {
            var body = (SRspGameStep)notification.Body;

            var clearSceneMediator = (ClearSceneMediator)Facade.RetrieveMediator("Fishing3D.ClearSceneMediator");
            var sceneFishMediator = (SceneFishMediator)Facade.RetrieveMediator("SceneFishMediator");


            // waveside 1 runs the wave forward (left to right), -1 the other way.
            bool up = body.waveside == 1 ? true : false;
            // Any waveside other than 1 gives false.
            clearSceneMediator.View.ShowWave(up, sceneFishMediator.View.GetAllFish());

            LuaHelper.GetAudioManager("Fishing3D").PlaySound("Audio", "019");
        }

    }
}
