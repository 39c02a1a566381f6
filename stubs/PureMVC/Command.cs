// Stands in for the PureMVC framework: simple and macro commands.
using System;
using System.Collections.Generic;
using PureMVC.Interfaces;

namespace PureMVC.Patterns.Command
{
    public class SimpleCommand : Notifier, ICommand
    {
        public virtual void Execute(INotification notification) { }
    }

    /// <summary>
    /// Runs its sub-commands in the order added, each a new instance from its factory.
    /// </summary>
    public class MacroCommand : Notifier, ICommand
    {
        List<Func<ICommand>> m_subCommands = new List<Func<ICommand>>();

        public MacroCommand()
        {
            InitializeMacroCommand();
        }

        protected virtual void InitializeMacroCommand() { }

        protected void AddSubCommand(Func<ICommand> commandFactory)
        {
            m_subCommands.Add(commandFactory);
        }

        public virtual void Execute(INotification notification)
        {
            foreach (Func<ICommand> factory in m_subCommands.ToArray())
                factory().Execute(notification);
        }
    }
}
