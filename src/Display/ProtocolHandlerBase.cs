/*
 * Base for message handlers. Each subclass registers itself for one message ID, decodes incoming
 * messages in OnRecvProtoMsg, and reports a result code plus payload through Notify. Notify calls
 * every listener chained on one multicast delegate.
 */
namespace Display
{
    using GameProtocol.CS;
    using System;

    public abstract class ProtocolHandlerBase
    {
        protected ProtocolDelegate protocolDelegate;

        protected ProtocolHandlerBase()
        {
        }

        public virtual void AddListener(ProtocolDelegate listener)
        {
            this.protocolDelegate = (ProtocolDelegate) Delegate.Combine(this.protocolDelegate, listener);
        }

        public virtual void ClearListeners()
        {
            this.protocolDelegate = null;
        }

        public virtual void RemoveListener(ProtocolDelegate listener)
        {
            this.protocolDelegate = (ProtocolDelegate) Delegate.Remove(this.protocolDelegate, listener);
        }

        protected void Notify(int result, object param)
        {
            // The delegate is null until a listener is added, after ClearListeners, and once the
            // last listener is removed, so calling it without this check would throw.
            if (this.protocolDelegate != null)
            {
                this.protocolDelegate(result, param);
            }
        }

        public abstract int RegisterHandler();
        public abstract void OnRecvProtoMsg(ProtocolCSMsg msg);

        public delegate void ProtocolDelegate(int result, object param);
    }
}
