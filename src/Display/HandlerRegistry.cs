/*
 * Maps each protocol message id to one handler object and routes received messages to it.
 * RegisterAllHandlers finds every concrete subclass of ProtocolHandlerBase in that class's
 * assembly by reflection, creates one instance of each and asks it to register. After that,
 * DispatchMessage, called from TcpConnectionManager.ReceiveMsg, looks up the handler by the id in
 * the message head. Listener add and remove calls are forwarded to the handler registered for the
 * id.
 */
using System;
using System.Collections.Generic;
using GameProtocol.CS;
using GameProtocol;
using Strings;

/*
 * 协议处理器管理器
 * 此类通过协议处理器名称列表加载协议处理器，创建对应的协议处理器。
 * 接收到数据包后此类调用对应的协议处理器处理消息。
 */
namespace Display
{
   /*
	* 协议处理者名字列表
	* 通过名称创建协议处理者导入当前管理器
	*/
   public class HandlerRegistry
    {
        /// <summary>
        /// One handler per message id; the first one added stays and later ones for the same id are
        /// refused.
        /// </summary>
        private Dictionary<ProtocolMsgID, ProtocolHandlerBase> m_msg_handlers = new Dictionary<ProtocolMsgID, ProtocolHandlerBase>();

        #region 单例模式
        private HandlerRegistry() { }
        private static HandlerRegistry m_instance = new HandlerRegistry();
        public static HandlerRegistry GetInstance() { return m_instance; }
        #endregion

        /// <summary>
        /// Drops all handler objects, and with them their listeners, then creates fresh ones
        /// through RegisterAllHandlers.
        /// </summary>
        public void ClearHandlers()
        {
            m_msg_handlers.Clear();
            RegisterAllHandlers();
        }

        // 注册新的处理，消息解析模块似乎不应该去处理协议注册此处预留
        public Int32 AddHandler(ProtocolMsgID msg_id, ProtocolHandlerBase protocol_msg_handler)
        {
            // 检查是否已经包含有同类型协议处理器
            if (m_msg_handlers.ContainsKey(msg_id))
            {
                UnityMiddleWare.LogError(EncodedStringCache.DuplicateHandlerLog() + msg_id);
                return -1;
            }

            // Reached only for a new id; a duplicate has already returned -1 and left the first
            // handler in place, and success returns 0.
            m_msg_handlers.Add(msg_id, protocol_msg_handler);
            return 0;
        }

		/// <summary>
		/// 创建所有事件处理器
		/// </summary>
		/// <returns></returns>
		public Int32 RegisterAllHandlers()
		{
			m_msg_handlers.Clear();
			Int32 result = 0;

			// ModuleName 中的名称为隐藏字符串，按基类 ProtocolHandlerBase 反射查找所有处理者
			Type[] handler_types = Array.FindAll(typeof(ProtocolHandlerBase).Assembly.GetTypes(), t => t.IsSubclassOf(typeof(ProtocolHandlerBase)) && !t.IsAbstract);
			// Stops at the first handler whose RegisterHandler returns non-zero, returning that
			// code, or whose creation throws, returning -1. Handlers registered before it stay in
			// the table, and the types after it are never created.
			for (int i = 0; i < handler_types.Length; i++)
			{
				try
				{
					Type protocol_handler_type = handler_types[i];

					if (protocol_handler_type != null)
					{
						// Needs a public parameterless constructor; otherwise
						// Activator.CreateInstance throws and the catch below returns -1.
						ProtocolHandlerBase handler = Activator.CreateInstance(protocol_handler_type) as ProtocolHandlerBase;

						// 处理注册时的结果，出现错误表示已经重复注册相同的协议会导致游戏协议走到相同处理器上
                        result = handler.RegisterHandler();
						if (result != 0)
						{
                            UnityMiddleWare.LogError(EncodedStringCache.RegisterHandlerFailedLog() + result);
							return result;
						}
					}
					else
                    {
                        UnityMiddleWare.LogError(EncodedStringCache.HandlerTypeNotFoundLog() + handler_types[i]);
					}
				}
				catch (Exception e)
				{
                    UnityMiddleWare.LogError(EncodedStringCache.CreateHandlerExceptionLog() + handler_types[i] + EncodedStringCache.ExceptionLabel() + e.Message);
                    return -1;
                }
			}

			return result;
		}

		/// <summary>
		/// 获取已注册的协议处理者
		/// </summary>
		/// <param name="msg_id">预注册的协议处理者的编号</param>
		/// <returns></returns>
		private ProtocolHandlerBase GetMsgHandler(ProtocolMsgID msg_id)
		{
			// Logs an error on a miss, so every caller below also logs when an id has no handler.
			if (m_msg_handlers.ContainsKey(msg_id))
			{
				return m_msg_handlers[msg_id];
			}
            UnityMiddleWare.LogError(EncodedStringCache.HandlerNotFoundLog() + msg_id);
			return null;
		}

		/// <summary>
		/// 进行协议分发，由此函数调用实现自有逻辑的GameProtocolEvent, 
		/// 游戏内绝大部分C#层逻辑入口都在此处理
		/// </summary>
		/// <param name="protocol_msg">协议消息</param>
		public void DispatchMessage(ProtocolCSMsg protocol_msg)
		{
			// Expects a message with a non-null head; ReceiveMsg checks this before calling.
			ProtocolMsgID msg_id = protocol_msg.m_stMsgHead.m_uiMsgID;
			// 根据消息类型尝试提取当前已经注册的协议事件处理者
			ProtocolHandlerBase handler = GetMsgHandler(msg_id);
			if (handler != null)
			{
				// 传递对应的协议内容
				handler.OnRecvProtoMsg(protocol_msg);
			}
			else
			{
				UnityMiddleWare.LogError(EncodedStringCache.DispatchFailedLog() + msg_id + EncodedStringCache.DispatchFailedSuffix());
			}
		}

        public void AddProtocolCallback(ProtocolMsgID msg_id, ProtocolHandlerBase.ProtocolDelegate call_back)
        {
            ProtocolHandlerBase handler = GetMsgHandler(msg_id);
            if (handler != null)
            {
                handler.AddListener(call_back);
            }
            else
            {
                UnityMiddleWare.LogError(EncodedStringCache.AddCallbackFailedLog() + msg_id);
            }
        }


        /// <summary>
        /// Calls ClearListeners on the handler for msg_id, removing its listeners; nothing is
        /// dispatched.
        /// </summary>
        public void TriggerHandler(ProtocolMsgID msg_id)
        {
            ProtocolHandlerBase handler = GetMsgHandler(msg_id);
            if (handler != null)
            {
                handler.ClearListeners();
            }
        }


        /// <summary>
        /// A missing handler is only logged by GetMsgHandler, and nothing else happens.
        /// </summary>
        public void RemoveProtocolCallback(ProtocolMsgID msg_id, ProtocolHandlerBase.ProtocolDelegate callBack)
        {
            ProtocolHandlerBase handler = GetMsgHandler(msg_id);
            if (handler != null)
            {
                handler.RemoveListener(callBack);
            }
        }
    }
}
