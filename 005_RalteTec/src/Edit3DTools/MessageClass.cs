using System;
using System.Collections.Generic;
using RalteTec.PluginEngine;
using RalteTec.GeoMap;
using RalteTec.GeoDataBase;

namespace RalteTec.Edit3DTools
{
    /// <summary>
    /// 事件下发对象
    /// </summary>
    public class MessageClass
    {
        /// <summary>
        /// 点击显示影响范围
        /// </summary>
        /// <param name="type">0=清除影响范围显示，1=一般点，2=特殊要素</param>
        public delegate void FireMSGEvent(int type);

        /// <summary>
        /// 消息类型：0=线样式参数（点大小、颜色），1=工具参数（捕捉、加密）
        /// </summary>
        public enum MSGType
        {
            InputStyle = 0,
            G3DLineType = 0,
            InputParam = 1,
            ToolParamType = 1,
        }

        /// <summary>
        /// One static delegate for the whole process; handlers stay until removed, keeping their
        /// targets alive.
        /// </summary>
        static FireMSGEvent p = null;//消息触发函数句柄
        /// <summary>
        /// 消息下发事件
        /// </summary>
        public static event FireMSGEvent MSGEventHand
        {
            add
            {
                // Lock-free add: retries Combine and CompareExchange until no other thread changed
                // p in between.
                FireMSGEvent d = p;
                FireMSGEvent a;
                do
                {
                    a = d;
                    FireMSGEvent b = (FireMSGEvent)System.Delegate.Combine(a, value);
                    d = System.Threading.Interlocked.CompareExchange<FireMSGEvent>(ref p, b, a);
                } while (d != a);
            }
            remove
            {
                // Lock-free remove in the same way; removing a handler that was never added leaves
                // p unchanged.
                FireMSGEvent d = p;
                FireMSGEvent a;
                do
                {
                    a = d;
                    FireMSGEvent b = (FireMSGEvent)System.Delegate.Remove(a, value);
                    d = System.Threading.Interlocked.CompareExchange<FireMSGEvent>(ref p, b, a);
                } while (d != a);
            }
        }

        /// <summary>
        /// 调用入口函数
        /// </summary>
        /// <param name="type">0=清除影响范围显示，1=一般点，2=特殊要素</param>
        public static void SendMessage(int type)
        {
            // p is read once into a local, so a handler removed on another thread cannot make the call
            // run on null.
            FireMSGEvent h = p;
            if (h != null)
            {
                h(type);
            }
        }

    }
}
