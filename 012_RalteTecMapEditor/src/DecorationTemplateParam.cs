/*
 * Wraps one named decoration taken from a MapDecoration in a parameter-editing control and keeps
 * the two in step. Init looks the decoration up by name, builds a DecorationControl from its type,
 * XML and system library, subscribes to that control's change event, and then raises
 * ControlChanged so a host can fetch the new Control. Each parameter edit in the control runs
 * Save, which writes the control's XML back into the decoration, and then ParamValueChanged is
 * raised to outside listeners. Clear drops only the decoration reference; the control object is
 * kept.
 */
using System;
using System.Windows.Forms;
using RalteTec.GeoMap;
using RalteTec.GeoDataBase;
using RalteTec.PlugUtility;
using System.Xml;
using RalteTec.Desktop.UI.Controls;
using static RalteTec.Desktop.UI.Controls.ParamEditControl;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 整饰模板参数设置
    /// </summary>
    internal class DecorationTemplateParam
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public DecorationTemplateParam()
        {
        }

        /// <summary>
        /// 当前使用的整饰对象
        /// </summary>
        private Decoration decoration = null;

        #region 对象接口
        /// <summary>
        /// 参数改变
        /// </summary>
        public event ParamSetHandler ParamValueChanged = null;

        /// <summary>
        /// Handler type for ControlChanged, which takes no arguments; listeners re-read Control
        /// when it fires.
        /// </summary>
        public delegate void ControlChangedEventHandle();

        /// <summary>
        /// 控件改变
        /// </summary>
        public event ControlChangedEventHandle ControlChanged = null;

        /// <summary>
        /// Built by Init. Until then it is null, which Control reports as no control and Changed
        /// reports as unchanged.
        /// </summary>
        private DecorationControl controlFactory = null;

        /// <summary>
        /// 获取整饰参数设置控件
        /// </summary>
        public Control Control
        {
            get
            {

                if (controlFactory == null)
                    return null;

                return controlFactory.OwnerControl;
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="mapDecoration">标准整饰模板</param>
        /// <param name="strDecoration">当前使用整饰模板</param>
        /// <returns>成功true</returns>
        public bool Init(MapDecoration mapDecoration, String strDecoration)
        {
            if (mapDecoration == null)
                return false;

            // An unknown name gives null and Init returns false before touching controlFactory, so
            // any control from an earlier Init stays in place.
            decoration = mapDecoration.Get(strDecoration);
            if(decoration == null)
            {
                return false;
            }

            controlFactory = new DecorationControl(decoration.Type, decoration.ToXML(), decoration.GetSystemLib(), false);
            controlFactory.ParamValueChanged += new RalteTec.Desktop.UI.Controls.ParamEditControl.ParamSetHandler(OnParamValueChanged);

            // Raised only after the new control exists, so a handler that reads Control gets the
            // new one.
            if (ControlChanged != null)
                ControlChanged();

            return true;
        }

        /// <summary>
        /// 整饰风格名称
        /// </summary>
        public String Decoration
        {
            get
            {
                // Needs a successful Init with no Clear since, because decoration is read without
                // a null check.
                return decoration.Name;
            }
        }

        /// <summary>
        /// 参数设置改变
        /// </summary>
        public bool Changed
        {
            get
            {
                if (controlFactory == null)
                    return false;
                return controlFactory.Changed;
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        public bool Save()
        {
            // Nothing to write before Init or after Clear, and that case counts as success.
            if (decoration == null || controlFactory == null)
                return true;

            // The result of FromXML is the result of Save.
            return decoration.FromXML(controlFactory.Xml);
        }

        /// <summary>
        /// 清空
        /// </summary>
        public void Clear()
        {
            decoration = null;
        }

        /// <summary>
        /// 参数值改变回调
        /// </summary>
        private void OnParamValueChanged()
        {
            // Writing back before raising the event lets listeners see the decoration already
            // updated.
            Save();
            if (ParamValueChanged != null)
                ParamValueChanged();
        }
        #endregion
    }
}
