/*
 * Registers and removes each game's PureMVC commands, proxies and mediators on the shared facade,
 * keyed by game name. CreateGameFacade builds fresh instances from the factory lists in games and
 * records the proxies and mediators it registered. It then sends the game's start-up notification
 * with the game name as body. DisposeGameFacade removes exactly those recorded instances plus the
 * game's commands. A game is registered at most once until it is disposed, because the registered
 * dictionary is checked first. Fishing3D is the only game listed.
 */
using System;
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using BraveRix.Fishing3D.Controller;
using BraveRix.Fishing3D.Model;
using BraveRix.Fishing3D.View;

namespace BraveRix
{
    /// <summary>
    /// Each game's PureMVC members, registered on the one facade while the game runs.
    /// </summary>
    public static class GameFacades
    {
        /// <summary>
        /// Holds factories rather than instances, so each registration gets new objects.
        /// </summary>
        class GameMembers
        {
            public Dictionary<string, Func<ICommand>> commands = new Dictionary<string, Func<ICommand>>();
            public Func<IProxy>[] proxies = new Func<IProxy>[0];
            public Func<IMediator>[] mediators = new Func<IMediator>[0];
            // 注册后发出的启动通知(游戏名为body)
            public string startUp;
        }

        // 游戏名 -> 门面成员
        static Dictionary<string, GameMembers> games = new Dictionary<string, GameMembers>()
        {
            { "Fishing3D", new GameMembers
                {
                    commands = new Dictionary<string, Func<ICommand>>()
                    {
                        { "Fishing3D.StartUp", () => new StartUpCommand() },
                        { "Fishing3D.ServerMessage", () => new ServerMessageCommand() },
                        { "Fishing3D.ClearScene", () => new ClearSceneCommand() },
                    },
                    proxies = new Func<IProxy>[]
                    {
                        () => new SelfDeskProxy(SelfDeskProxy.NAME, new SelfDeskModel { players = new List<FishNetMsgProtocol.SeatPlayer>() }),
                        () => new RoomProxy(RoomProxy.NAME, new RoomModel()),
                        () => new Fishing3DProxy(),
                    },
                    mediators = new Func<IMediator>[]
                    {
                        () => new Fishing3DMediator(Fishing3DMediator.NAME),
                        () => new SceneMediator(SceneMediator.NAME, new SceneView()),
                        () => new SceneFishMediator(SceneFishMediator.NAME, new SceneFishView()),
                        () => new SceneFlagMediator(SceneFlagMediator.NAME, new SceneFlagView()),
                        () => new ClearSceneMediator(ClearSceneMediator.NAME, new ClearSceneView()),
                        () => new EffectMediator(EffectMediator.NAME, new EffectView()),
                        () => new TurretMediator(TurretMediator.NAME, new TurretView()),
                        () => new SkillMediator(SkillMediator.NAME, new SkillView()),
                        () => new BubbleMediator(BubbleMediator.NAME, new BubbleView()),
                        () => new DropGoldMediator(DropGoldMediator.NAME, new DropGoldView()),
                        () => new DropScoreCardMediator(DropScoreCardMediator.NAME, new DropScoreCardView()),
                    },
                    startUp = "Fishing3D.StartUp",
                }
            },
        };

        // 已注册的代理与中介，卸载时移除
        static Dictionary<string, List<INotifier>> registered = new Dictionary<string, List<INotifier>>();

        public static void CreateGameFacade(string gameName)
        {
            GameMembers members;
            // Unknown names, and games that are already registered, return without doing anything.
            if (!games.TryGetValue(gameName, out members) || registered.ContainsKey(gameName))
            {
                return;
            }

            List<INotifier> list = new List<INotifier>();
            foreach (var command in members.commands)
            {
                // Commands are not added to list; disposal removes them by name from the games
                // table instead.
                Facade.Instance.RegisterCommand(command.Key, command.Value);
            }
            foreach (Func<IProxy> proxy in members.proxies)
            {
                // Every proxy is created and registered before the first mediator is created.
                IProxy p = proxy();
                Facade.Instance.RegisterProxy(p);
                list.Add(p);
            }
            foreach (Func<IMediator> mediator in members.mediators)
            {
                IMediator m = mediator();
                Facade.Instance.RegisterMediator(m);
                list.Add(m);
            }
            // Recorded before the start-up notification, so the game already counts as registered
            // while its start-up command runs.
            registered[gameName] = list;
            if (members.startUp != null)
            {
                // The body of the start-up notification is the game name.
                Facade.Instance.SendNotification(members.startUp, gameName);
            }
        }

        public static void DisposeGameFacade(string gameName)
        {
            List<INotifier> list;
            if (!registered.TryGetValue(gameName, out list))
            {
                return;
            }

            // Members are removed in registration order: proxies first, then mediators.
            foreach (INotifier member in list)
            {
                // Only proxies and mediators were put in the list, so anything that is not a
                // mediator is a proxy.
                if (member is IMediator)
                {
                    Facade.Instance.RemoveMediator((member as IMediator).MediatorName);
                }
                else
                {
                    Facade.Instance.RemoveProxy((member as IProxy).ProxyName);
                }
            }
            // Command names come from the static table, matching the ones CreateGameFacade
            // registered.
            foreach (string name in games[gameName].commands.Keys)
            {
                Facade.Instance.RemoveCommand(name);
            }
            // Dropping the record lets CreateGameFacade register the game again.
            registered.Remove(gameName);
        }
    }
}
