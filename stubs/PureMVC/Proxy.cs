// Stands in for the PureMVC framework: the proxy base.
using PureMVC.Interfaces;

namespace PureMVC.Patterns.Proxy
{
    public class Proxy : Notifier, IProxy
    {
        public const string NAME = "Proxy";

        public Proxy(string proxyName, object data = null)
        {
            ProxyName = proxyName ?? NAME;
            Data = data;
        }

        public string ProxyName { get; protected set; }
        public object Data { get; set; }

        public virtual void OnRegister() { }
        public virtual void OnRemove() { }
    }
}
