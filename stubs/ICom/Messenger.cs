// Stand-in for the ICom messaging library (outside code, not served by any registry): an in-process messenger
// that delivers a sent message to the handler subscribed for its id; only the members this program uses.
using System;
using System.Collections.Generic;

namespace ICom
{
    public interface IComSerialize
    {
        string Serialize();
    }

    public static class Defines
    {
        public delegate bool MessageHandlerDelegate(ref IComSerialize Data, ref IComSerialize Tag);
    }

    public class Messenger
    {
        private static readonly Dictionary<string, Messenger> active = new Dictionary<string, Messenger>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<int, Defines.MessageHandlerDelegate> handlers = new Dictionary<int, Defines.MessageHandlerDelegate>();

        public Func<int, string> ResolveMsg;
        public Action<Exception> MsgrError;

        public void Activate(string appName)
        {
            lock (active)
            {
                active[appName] = this;
            }
        }

        public void SubscribeMsg(int msgId, Defines.MessageHandlerDelegate handler, Type dataType)
        {
            handlers[msgId] = handler;
        }

        /// <summary>
        /// Delivers the message to the handler the messenger activated as appName subscribed for msgId.
        /// Returns false when no such handler exists.
        /// </summary>
        public bool SendMsg(string appName, int msgId, ref IComSerialize data, ref IComSerialize tag)
        {
            Messenger target;
            Defines.MessageHandlerDelegate handler;
            lock (active)
            {
                if (appName == null || !active.TryGetValue(appName, out target))
                    return false;
            }
            if (!target.handlers.TryGetValue(msgId, out handler))
                return false;
            try
            {
                return handler(ref data, ref tag);
            }
            catch (Exception ex)
            {
                if (MsgrError == null)
                    throw;
                MsgrError(new InvalidOperationException((ResolveMsg == null ? msgId.ToString() : ResolveMsg(msgId)) + " failed in " + appName, ex));
                return false;
            }
        }
    }
}

namespace ICom.Core
{
    public class IComMessage
    {
    }
}
