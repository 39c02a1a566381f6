// Stands in for the PureMVC framework: the facade, notifier and notification.
using System;
using System.Collections.Generic;
using PureMVC.Interfaces;

namespace PureMVC.Patterns
{
    /// <summary>
    /// PureMVC's Notification also holds a Type, set from the third argument of SendNotification;
    /// this one keeps only name and body.
    /// </summary>
    public class Notification : INotification
    {
        public Notification(string name, object body = null)
        {
            Name = name;
            Body = body;
        }

        public string Name { get; private set; }
        public object Body { get; private set; }
    }

    public class Notifier : INotifier
    {
        protected IFacade Facade { get { return PureMVC.Patterns.Facade.Instance; } }

        public virtual void SendNotification(string notificationName, object body = null, string type = null)
        {
            Facade.SendNotification(notificationName, body, type);
        }
    }

    /// <summary>
    /// The one facade of the program: commands, mediators and proxies by name, and the observers
    /// of each notification name in the order they were added.
    /// </summary>
    public class Facade : IFacade
    {
        /// <summary>
        /// This is a plain base Facade made once when the class loads. PureMVC instead builds its
        /// instance through a factory passed to GetInstance, so a subclass can be the facade.
        /// </summary>
        public static readonly IFacade Instance = new Facade();

        Dictionary<string, Func<ICommand>> m_commands = new Dictionary<string, Func<ICommand>>();
        Dictionary<string, IMediator> m_mediators = new Dictionary<string, IMediator>();
        Dictionary<string, IProxy> m_proxies = new Dictionary<string, IProxy>();
        Dictionary<string, List<KeyValuePair<object, Action<INotification>>>> m_observers = new Dictionary<string, List<KeyValuePair<object, Action<INotification>>>>();

        protected Facade() { }

        void AddObserver(string name, object context, Action<INotification> notify)
        {
            List<KeyValuePair<object, Action<INotification>>> list;
            if (!m_observers.TryGetValue(name, out list))
                m_observers[name] = list = new List<KeyValuePair<object, Action<INotification>>>();
            list.Add(new KeyValuePair<object, Action<INotification>>(context, notify));
        }

        void RemoveObserver(string name, object context)
        {
            List<KeyValuePair<object, Action<INotification>>> list;
            if (m_observers.TryGetValue(name, out list))
                list.RemoveAll(o => o.Key == context);
        }

        public void RegisterCommand(string notificationName, Func<ICommand> commandFactory)
        {
            if (!m_commands.ContainsKey(notificationName))
                AddObserver(notificationName, m_commands, n => { Func<ICommand> f; if (m_commands.TryGetValue(n.Name, out f)) f().Execute(n); });
            m_commands[notificationName] = commandFactory;
        }

        public void RemoveCommand(string notificationName)
        {
            if (m_commands.Remove(notificationName))
                RemoveObserver(notificationName, m_commands);
        }

        public bool HasCommand(string notificationName) { return m_commands.ContainsKey(notificationName); }

        public void RegisterMediator(IMediator mediator)
        {
            if (m_mediators.ContainsKey(mediator.MediatorName))
                return;
            m_mediators[mediator.MediatorName] = mediator;
            string[] interests = mediator.ListNotificationInterests();
            if (interests != null)
                foreach (string name in interests)
                    AddObserver(name, mediator, mediator.HandleNotification);
            mediator.OnRegister();
        }

        public IMediator RetrieveMediator(string mediatorName)
        {
            IMediator mediator;
            return m_mediators.TryGetValue(mediatorName, out mediator) ? mediator : null;
        }

        public IMediator RemoveMediator(string mediatorName)
        {
            IMediator mediator = RetrieveMediator(mediatorName);
            if (mediator == null)
                return null;
            foreach (var list in m_observers.Values)
                list.RemoveAll(o => o.Key == mediator);
            m_mediators.Remove(mediatorName);
            mediator.OnRemove();
            return mediator;
        }

        public bool HasMediator(string mediatorName) { return m_mediators.ContainsKey(mediatorName); }

        public void RegisterProxy(IProxy proxy)
        {
            m_proxies[proxy.ProxyName] = proxy;
            proxy.OnRegister();
        }

        public IProxy RetrieveProxy(string proxyName)
        {
            IProxy proxy;
            return m_proxies.TryGetValue(proxyName, out proxy) ? proxy : null;
        }

        public IProxy RemoveProxy(string proxyName)
        {
            IProxy proxy = RetrieveProxy(proxyName);
            if (proxy != null)
            {
                m_proxies.Remove(proxyName);
                proxy.OnRemove();
            }
            return proxy;
        }

        /// <summary>
        /// The type argument is dropped: observers get a notification with name and body only,
        /// whereas PureMVC passes the type on to them.
        /// </summary>
        public void SendNotification(string notificationName, object body = null, string type = null)
        {
            List<KeyValuePair<object, Action<INotification>>> list;
            if (!m_observers.TryGetValue(notificationName, out list))
                return;
            INotification notification = new Notification(notificationName, body);
            // A copy, so observers added or removed while notifying do not change this round.
            foreach (var observer in list.ToArray())
                observer.Value(notification);
        }
    }
}
