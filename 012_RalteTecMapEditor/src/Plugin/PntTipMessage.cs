/*
 * Builds prompt text for point and annotation input modes and passes it to InitPlugin.SetKeyValue.
 * The constructor casts an int to CrtPntType and resets the step counter mark. Left clicks, or the
 * parameterless Process, advance mark, and a right click restarts it at step 1. OutputKeyValue
 * selects an input helper by type and maps mark to a tip, and the helpers clamp or rewind mark to
 * keep later steps on a repeating prompt. The three annotation types share one helper but get
 * separate headings from TypeToString.
 */
using System.Windows.Forms;

using RalteTec.GISControl;
using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 输出点工具提示信息
    /// </summary>
    public class PntTipMessage
    {
        private MapControl mapCtrl;                        //地图控件
        /// <summary>
        /// Incremented before each helper runs, so helpers see 1 on the first call. A right click
        /// sets it back to 0.
        /// </summary>
        private int mark = 0;                              //屏幕点击次数计数
        private CrtPntType pntType = CrtPntType.PntDefault;//图元类型
        /// <summary>
        /// 输出点工具提示信息构造函数
        /// </summary>
        /// <param name="type">图元类型对应值</param>
        /// <param name="mapCtrl">地图控件对象</param>
        public PntTipMessage(int type,MapControl mapCtrl)
        {
            mark = 0;
            // No validation is done. A value matching no CrtPntType case gets the default-symbol
            // heading and no tip.
            pntType = (CrtPntType)type;
            this.mapCtrl = mapCtrl;
        }
        /// <summary>
        /// 根据图元类型得到图元操作类型字符串
        /// </summary>
        /// <param name="type">图元类型</param>
        /// <returns></returns>
        public static string  TypeToString(CrtPntType type)
        {
            // A value with no matching case keeps this PntDefault heading.
            string strType = RalteTec.MapEditor.Plugin.Properties.Resources.String_PointSymbolParmDefault;
            switch (type)
            {
                case CrtPntType.PntDefault:
                    strType = RalteTec.MapEditor.Plugin.Properties.Resources.String_PointSymbolParmDefault;
                    break;
                case CrtPntType.PntParam:
                    strType = RalteTec.MapEditor.Plugin.Properties.Resources.String_PointSymbolParmInput;
                    break;
                case CrtPntType.PntMulti:
                    strType = RalteTec.MapEditor.Plugin.Properties.Resources.String_MultiPointSymbol;
                    break;
                case CrtPntType.PntByLine:
                    strType = RalteTec.MapEditor.Plugin.Properties.Resources.String_PointAlongLinePointSymbol;
                    break;
                case CrtPntType.AnnParam:
                    strType = RalteTec.MapEditor.Plugin.Properties.Resources.String_AnnotationParmInput;
                    break;
                case CrtPntType.AnnLayout:
                    strType = RalteTec.MapEditor.Plugin.Properties.Resources.String_PageAnnotation;
                    break;
                case CrtPntType.AnnImage:
                    strType = RalteTec.MapEditor.Plugin.Properties.Resources.String_PictureAnnotation;
                    break;
                default:
                    break;
            }
            return strType;
        }
        /// <summary>
        /// 鼠标单击左键，输入键值信息
        /// </summary>
        public void Process()
        {
            OutputKeyValue();
        }
        /// <summary>
        /// Left advances one step, and right restarts so that the step-1 prompt is printed again.
        /// Other buttons do nothing.
        /// </summary>
        public void Process(System.Windows.Forms.MouseButtons mb)
        {
            if (mb == System.Windows.Forms.MouseButtons.Left)
            {
                OutputKeyValue();
            }
            else if (mb == System.Windows.Forms.MouseButtons.Right)
            {
                mark = 0;
                OutputKeyValue();
            }
        }
        /// <summary>
        /// 敲击键盘输入信息
        /// </summary>
        /// <param name="e">键盘事件</param>
        public void Process(KeyEventArgs e)
        {
        }
        /// <summary>
        /// 根据操作类型及当然操作步骤输出提示信息
        /// </summary>
        private void OutputKeyValue(bool bl = true)
        {
            mark++;
            string strType = TypeToString(pntType);
            string strOper = "";
            switch (pntType)
            {
                case CrtPntType.PntDefault:                    
                    strOper = PntDefaultInput();
                    break;
                case CrtPntType.PntParam:
                    strOper = PntParamInput();
                    break;
                case CrtPntType.PntMulti:
                    strOper = PntMultiInput();
                    break;
                case CrtPntType.PntByLine:
                    strOper = PntByLineInput();
                    break;
                // AnnParam, AnnLayout and AnnImage produce identical step text. Only the heading
                // from TypeToString differs between them.
                case CrtPntType.AnnParam:
                case CrtPntType.AnnLayout:
                case CrtPntType.AnnImage:
                    strOper = AnnParamInput();
                    break;
                default:
                    break;
            }
            // An empty tip skips SetKeyValue, so nothing is output for that step.
            if (strOper != "")
            {
                InitPlugin.SetKeyValue(strType, strOper + "\r\n");
            }
        }

        /// <summary>
        /// 默认方式输入点
        /// </summary>
        /// <returns></returns>
        private string PntDefaultInput()
        {            
            string strTip = "";
            if (mark == 1)
            {
                strTip = RalteTec.MapEditor.Plugin.Properties.Resources.String_InputPntOnClick + "[" + RalteTec.MapEditor.Plugin.Properties.Resources.String_PreciseInput + "（A）," + RalteTec.MapEditor.Plugin.Properties.Resources.String_ParamsInput + "（D）]";
            }
            else if (mark >= 2)
            {
                strTip = RalteTec.MapEditor.Plugin.Properties.Resources.String_InputPntContinue + "[" + RalteTec.MapEditor.Plugin.Properties.Resources.String_PreciseInput + "（A）," + RalteTec.MapEditor.Plugin.Properties.Resources.String_ParamsInput + "（D）]";
            }
            return strTip;
        }
        /// <summary>
        /// 参数输入点
        /// </summary>
        /// <returns></returns>
        private string PntParamInput()
        {
            string strTip = "";
            if (mark == 1)
            {
                strTip = RalteTec.MapEditor.Plugin.Properties.Resources.String_InputPntOnClick + "[" + RalteTec.MapEditor.Plugin.Properties.Resources.String_PreciseInput + "（A）]";
            }
            else if (mark >= 2)
            {
                strTip = RalteTec.MapEditor.Plugin.Properties.Resources.String_InputPntContinue + "[" + RalteTec.MapEditor.Plugin.Properties.Resources.String_PreciseInput + "（A）]";
            }
            return strTip;
        }
        /// <summary>
        /// 多点
        /// </summary>
        private string PntMultiInput()
        {
            string strTip = "";
            if (mark == 1)
            {
                strTip = RalteTec.MapEditor.Plugin.Properties.Resources.String_InputFirstPntOnClick + "[" + RalteTec.MapEditor.Plugin.Properties.Resources.String_PreciseInput + "（A）," + RalteTec.MapEditor.Plugin.Properties.Resources.String_ParamsInput + "（D）]";
            }
            else if (mark >= 2)
            {
                // From step 2 on, the prompt also offers finish or ESC cancel, which the
                // single-point modes do not offer.
                strTip = RalteTec.MapEditor.Plugin.Properties.Resources.String_InputPntContinue + "[" + RalteTec.MapEditor.Plugin.Properties.Resources.String_PreciseInput + "（A）," + RalteTec.MapEditor.Plugin.Properties.Resources.String_ParamsInput + "（D）]，" + RalteTec.MapEditor.Plugin.Properties.Resources.String_OrFinish + "/" + RalteTec.MapEditor.Plugin.Properties.Resources.String_Cancel + "（ESC）";            
            }
            return strTip;
        }
        /// <summary>
        /// 指线输入点
        /// </summary>
        private string PntByLineInput()
        {
            string strTip = "";
            if (mark == 1)
            {
                strTip = RalteTec.MapEditor.Plugin.Properties.Resources.String_SelLineToAssignPnts;
            }
            else if (mark >= 2)
            {
                strTip = RalteTec.MapEditor.Plugin.Properties.Resources.String_AssignPntsAlongLinTip;                
                // mark is held at 2 once past it. For example, a third call raises mark to 3,
                // shows this tip and resets it to 2.
                if (mark > 2)
                {
                    mark = 2;
                }
            }
            return strTip;
        }

        /// <summary>
        /// 注记参数输入
        /// </summary>
        private string AnnParamInput()
        {
            string strTip = "";
            if (mark == 1)
            {
                strTip = RalteTec.MapEditor.Plugin.Properties.Resources.String_InputAnnOnClick + "[" + RalteTec.MapEditor.Plugin.Properties.Resources.String_PreciseInput + "（A），" + RalteTec.MapEditor.Plugin.Properties.Resources.String_ParamsInput + "（D）]";
            }
            else if (mark == 2)
            {
                strTip = RalteTec.MapEditor.Plugin.Properties.Resources.String_InputAnnContinue + "[" + RalteTec.MapEditor.Plugin.Properties.Resources.String_PreciseInput + "（A），" + RalteTec.MapEditor.Plugin.Properties.Resources.String_ParamsInput + "（D）]";
                // Rewinding to 1 makes the next call reach 2 again, so every call after the first
                // shows the continue prompt.
                mark = 1;
            }
            return strTip;
        }
    }
}
