/*
 * Holds the single shared SectionLinkEdit in a static field. LinkEditStart clears it and then
 * creates it through CreateSingle, the other link-edit commands read it with GetObj, and
 * LinkEditEnd disposes it through Clear.
 */
using RalteTec.PluginEngine;

namespace RalteTec.G3DSectionEdit.Plugin
{
    /// <summary>
    /// 边界编辑单例
    /// </summary>
    public class LinkEditSingle
    {
        private LinkEditSingle(RalteTec.PluginEngine.IApplication app)
        {
            if (linkEditObj == null)
            {
                linkEditObj = new SectionLinkEdit(app);
            }
        }

        /// <summary>
        /// 边界编辑单例
        /// </summary>
        /// <param name="app"></param>
        /// <returns></returns>
        public static SectionLinkEdit CreateSingle(RalteTec.PluginEngine.IApplication app)
        {
            if (linkEditObj == null)
            {
                // The object is created only while the field is null. A later call with a
                // different app therefore returns the existing object until Clear runs.
                linkEditObj = new SectionLinkEdit(app);
            }
            return linkEditObj;
        }

        /// <summary>
        /// 边界编辑对象
        /// </summary>
        /// <returns></returns>
        public static SectionLinkEdit GetObj()
        {
            // Returns null before CreateSingle has run and after Clear.
            return linkEditObj;
        }

        /// <summary>
        /// 释放编辑
        /// </summary>
        public static void Clear()
        {
            // When the field is already null, Clear does nothing, so a second call has no effect.
            if (linkEditObj != null)
            {
                linkEditObj.Dispose();
                linkEditObj = null;
            }
        }

        #region 成员变量

        private static SectionLinkEdit linkEditObj = null;
        #endregion
    }
}
