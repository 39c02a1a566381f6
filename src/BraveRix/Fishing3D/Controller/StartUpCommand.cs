/*
 * A macro command whose single subcommand is a StartSceneInitCommand, created by the factory when
 * the macro runs.
 */
using PureMVC.Patterns.Command;

namespace BraveRix.Fishing3D.Controller
{
    public class StartUpCommand : MacroCommand
    {
        override protected void InitializeMacroCommand()
        {
            AddSubCommand(() => {return new StartSceneInitCommand();});
        }
    }
}
