/*
 * Builds step-by-step prompt text for point and annotation editing operations and passes it to
 * InitPlugin.SetKeyValue. The constructor fixes the operation type and resets the step counter
 * mark. Each Process call, or a right click through Process(MouseButtons), increments mark through
 * OutputKeyValue. OutputKeyValue then picks a per-operation helper that turns the current mark
 * into a tip. Some helpers rewind mark so that later steps repeat one prompt. An empty tip means
 * nothing is sent, so operations whose helpers return "" never produce output.
 */
using System.Windows.Forms;

using RalteTec.GISControl;
using RalteTec.MapEditor.Plugin.Properties;
namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 输出点操作工具栏信息
    /// </summary>
    public class PntOperTipMessage
    {
        /// <summary>
        /// The member order fixes the numeric values, because the constructor casts a plain int.
        /// Counting from zero, 3 is MovePnt, 5 to 8 are the four alignments, and 19 is PntToAnn.
        /// </summary>
        public enum PntOperType
        {
            ModifyPntParam,               //修改点符号参数
            ModifyPntAttribute,           //修改点符号属性

            DeletePnt,                    //删除点
            MovePnt,                      //移动点
            CopyPnt,                      //复制点


            AlignLeft,                    //左对齐
            AlignRight,                   //右对齐
            AlignTop,                     //上对齐
            AlignBottom,                  //下对齐


            RoatePnt,                     //符号角度修改
            ClearReptPnt,                 //清除重复点

            CutString,                    //剖分字符串
            LinkString,                   //连接字符串
            ModifyString,                 //修改字符串
            FindAndReplaceAnnText,        //字符串查找替换

            ModifyAnnAtt,                 //修改注记属性
            ModifyAnnParam,               //修改注记参数
            AnnoToAttr,                   //注记生成属性
            AnnToLayer,                   //注记生成点图层
            PntToAnn,                     //点属性生成注记
        }

        /// <summary>
        /// Stored by the constructor. No method in this class reads it.
        /// </summary>
        private MapControl mapCtrl;                        //地图控件
        /// <summary>
        /// The current step of the operation. OutputKeyValue increments it before any helper runs,
        /// so helpers see 1 on the first call. A right click resets it to 0 so the next increment
        /// returns to step 1.
        /// </summary>
        private int mark = 0;                              //屏幕点击次数计数
        private PntOperType operType;                      //图元类型
        /// <summary>
        /// 输出点工具提示信息构造函数
        /// </summary>
        /// <param name="type">图元类型对应值</param>
        /// <param name="mapCtrl">地图控件对象</param>
        public PntOperTipMessage(int type, MapControl mapCtrl)
        {
            mark = 0;
            // No range check is made. An int outside 0 to 19 gets the fallback label from
            // TypeToString and no tip from OutputKeyValue.
            operType = (PntOperType)type;
            this.mapCtrl = mapCtrl;
        }
        /// <summary>
        /// 根据图元类型得到图元操作类型字符串
        /// </summary>
        /// <param name="type">图元类型</param>
        /// <returns></returns>
        public static string TypeToString(PntOperType type)
        {
            // This fallback equals the ModifyPntParam label, so a value that matches no case is
            // labeled as a point-parameter edit.
            string strType = Properties.Resources.String_ModifyPointSymbolParm;
            switch (type)
            {
                case PntOperType.ModifyPntParam:
                    strType = RalteTec.MapEditor.Plugin.Properties.Resources.String_ModifyPointSymbolParm;
                    break;
                case PntOperType.ModifyPntAttribute:
                    strType = RalteTec.MapEditor.Plugin.Properties.Resources.String_ModifyPointSymbolAttr;
                    break;
                case PntOperType.DeletePnt:
                    strType = RalteTec.MapEditor.Plugin.Properties.Resources.String_DeletePointAnn;
                    break;
                case PntOperType.MovePnt:
                    strType = RalteTec.MapEditor.Plugin.Properties.Resources.String_MovePointAnn;
                    break;
                case PntOperType.CopyPnt:
                    strType = RalteTec.MapEditor.Plugin.Properties.Resources.String_CopyPointAnn;
                    break;
                // All four alignment directions share one heading, and OutputKeyValue likewise
                // routes all four to AlignOper.
                case PntOperType.AlignLeft:
                case PntOperType.AlignRight:
                case PntOperType.AlignTop:
                case PntOperType.AlignBottom:
                    strType = RalteTec.MapEditor.Plugin.Properties.Resources.String_AlignCoordinate;
                    break;
                case PntOperType.RoatePnt:
                    strType = RalteTec.MapEditor.Plugin.Properties.Resources.String_ModifyAngle;
                    break;
                case PntOperType.ClearReptPnt:
                    strType = RalteTec.MapEditor.Plugin.Properties.Resources.String_RemoveRepeatedPointAnn;
                    break;
                case PntOperType.CutString:
                    strType = RalteTec.MapEditor.Plugin.Properties.Resources.String_CutString;
                    break;
                case PntOperType.LinkString:
                    strType = RalteTec.MapEditor.Plugin.Properties.Resources.String_JoinString;
                    break;
                case PntOperType.ModifyString:
                    strType = RalteTec.MapEditor.Plugin.Properties.Resources.String_ModifyString;
                    break;
                case PntOperType.FindAndReplaceAnnText:
                    strType = RalteTec.MapEditor.Plugin.Properties.Resources.String_StringFindReplace;
                    break;
                case PntOperType.ModifyAnnAtt:
                    strType = RalteTec.MapEditor.Plugin.Properties.Resources.String_ModifyAnnAtt;
                    break;
                case PntOperType.ModifyAnnParam:
                    strType = RalteTec.MapEditor.Plugin.Properties.Resources.String_ModifyAnnParm;
                    break;
                case PntOperType.AnnoToAttr:
                    strType = RalteTec.MapEditor.Plugin.Properties.Resources.String_AnnAsAttr;
                    break;
                case PntOperType.AnnToLayer:
                    strType = RalteTec.MapEditor.Plugin.Properties.Resources.String_GeneratePointLayer;
                    break;
                case PntOperType.PntToAnn:
                    strType = RalteTec.MapEditor.Plugin.Properties.Resources.String_GenAnnByPntAtt;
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
        /// Only the right button has an effect: it restarts the step sequence. Left and other
        /// buttons are ignored by this overload, so left-click steps must come through the
        /// parameterless Process.
        /// </summary>
        public void Process(MouseButtons mb)
        {
            if (mb == MouseButtons.Right)
            {
                // Resetting to 0 before OutputKeyValue increments it means the right click itself
                // prints the step-1 prompt.
                mark = 0;
                OutputKeyValue();
            }
        }       
        /// <summary>
        /// 根据操作类型及当然操作步骤输出提示信息
        /// </summary>
        private void OutputKeyValue(bool bl = true)
        {
            // The increment comes first, so a new instance reports step 1 on its first call.
            mark++;
            string strType = TypeToString(operType);
            string strOper = "";
            switch (operType)
            {
                case PntOperType.ModifyPntParam:
                    strOper = ModifyPntParamOper();
                    break;
                case PntOperType.ModifyPntAttribute:
                    strOper = ModifyPntAttributeOper();
                    break;
                case PntOperType.DeletePnt:
                    strOper = DeletePntOper();
                    break;
                case PntOperType.MovePnt:
                    strOper = MovePntOper();
                    break;
                case PntOperType.CopyPnt:
                    strOper = CopyPntOper();
                    break;
                case PntOperType.AlignLeft:
                case PntOperType.AlignRight:
                case PntOperType.AlignTop:
                case PntOperType.AlignBottom:
                    strOper = AlignOper();
                    break;
                case PntOperType.RoatePnt:
                    strOper = RoatePntOper();
                    break;
                case PntOperType.ClearReptPnt:
                    strOper = ClearReptPntOper();
                    break;
                case PntOperType.CutString:
                    strOper = CutStringOper();
                    break;
                case PntOperType.LinkString:
                    strOper = LinkStringOper();
                    break;
                case PntOperType.ModifyString:
                    strOper = ModifyStringOper();
                    break;
                case PntOperType.FindAndReplaceAnnText:
                    strOper = FindAndReplaceAnnTextOper();
                    break;
                case PntOperType.ModifyAnnAtt:
                    strOper = ModifyAnnAttOper();
                    break;
                case PntOperType.ModifyAnnParam:
                    strOper = ModifyAnnParamOper();
                    break;
                case PntOperType.AnnoToAttr:
                    strOper = AnnoToAttrOper();
                    break;
                case PntOperType.AnnToLayer:
                    strOper = AnnToLayerOper();
                    break;
                case PntOperType.PntToAnn:
                    strOper = PntToAnnOper();
                    break;
                default:
                    break;
            }
            // Helpers signal "nothing to show at this step" with an empty string. In that case
            // SetKeyValue is skipped entirely, rather than receiving a bare line break.
            if (strOper != "")
            {
                // The heading from TypeToString is passed as the key, and the step text, ending in
                // CRLF, as the value.
                InitPlugin.SetKeyValue(strType, strOper + "\r\n");
            }
        }
        /// <summary>
        /// 修改点符号参数
        /// </summary>
        private string ModifyPntParamOper()
        {
            string strTip = "";
            // A single-step prompt: only step 1 gives text. Later calls return "" until a right
            // click resets mark.
            if (mark == 1)
            {
                strTip = RalteTec.MapEditor.Plugin.Properties.Resources.String_ClickToModSinglePnt + "，" + RalteTec.MapEditor.Plugin.Properties.Resources.String_LugToBatchModify;
            }
            return strTip;
        }
        /// <summary>
        /// 修改点符号属性
        /// </summary>
        private string ModifyPntAttributeOper()
        {
            string strTip = "";
            if (mark == 1)
            {
                strTip = RalteTec.MapEditor.Plugin.Properties.Resources.String_ClickToModSinglePnt + "，" + RalteTec.MapEditor.Plugin.Properties.Resources.String_LugToBatchModify;
            }
            return strTip;
        }
        /// <summary>
        /// 删除点
        /// </summary>
        private string DeletePntOper()
        {
            string strTip = "";
            if (mark == 1)
            {
                strTip = RalteTec.MapEditor.Plugin.Properties.Resources.String_DelSingleOrMultiPnts + "，" + RalteTec.MapEditor.Plugin.Properties.Resources.String_BatchedDelete;
            }
            return strTip;
        }
        /// <summary>
        /// 移动点
        /// </summary>
        private string MovePntOper()
        {
            string strTip = "";
            // Step 1 asks for a selection, step 2 asks for the move target, and step 3 asks to
            // continue or finish.
            if (mark == 1)
            {
                strTip = RalteTec.MapEditor.Plugin.Properties.Resources.String_SelPointToMove;
            }
            else if (mark == 2)
            {
                strTip = RalteTec.MapEditor.Plugin.Properties.Resources.String_MoveOnClick + "[" + RalteTec.MapEditor.Plugin.Properties.Resources.String_PinpointLocate + "（A）]，" + RalteTec.MapEditor.Plugin.Properties.Resources.String_OrCancel + "（ESC）";
            }
            else if (mark == 3)
            {                
                strTip = RalteTec.MapEditor.Plugin.Properties.Resources.String_MoveContinue + "[" + RalteTec.MapEditor.Plugin.Properties.Resources.String_PinpointLocate + "（A）]，" + RalteTec.MapEditor.Plugin.Properties.Resources.String_OrFinish + "/" + RalteTec.MapEditor.Plugin.Properties.Resources.String_Cancel + "（ESC）"; 
                // Rewinding to 2 makes the next call increment to 3 again. Calls 4, 5 and so on
                // therefore keep showing the continue prompt instead of falling silent.
                mark = 2;
            }
            return strTip;
        }
        /// <summary>
        /// 复制点
        /// </summary>
        private string CopyPntOper()
        {
            string strTip = "";
            if (mark == 1)
            {
                strTip = RalteTec.MapEditor.Plugin.Properties.Resources.String_SelPntsToCopy;
            }
            else if (mark == 2)
            {
                strTip = RalteTec.MapEditor.Plugin.Properties.Resources.String_DragToCopyPnts + "[" + RalteTec.MapEditor.Plugin.Properties.Resources.String_PinpointLocate + "（A）]，" + RalteTec.MapEditor.Plugin.Properties.Resources.String_OrCancel + "（ESC）"; 
            }
            else if (mark == 3)
            {
                strTip = RalteTec.MapEditor.Plugin.Properties.Resources.String_DragToDestLocContinue + "[" + RalteTec.MapEditor.Plugin.Properties.Resources.String_PinpointLocate + "（A）]，" + RalteTec.MapEditor.Plugin.Properties.Resources.String_OrFinish + "/" + RalteTec.MapEditor.Plugin.Properties.Resources.String_Cancel + "（ESC）"; 
                // Same loop as MovePntOper: the step-3 prompt repeats indefinitely until a right
                // click restarts at step 1.
                mark = 2;
            }
            return strTip;
        }
        /// <summary>
        /// 使左、右、上、下对齐
        /// </summary>
        private string AlignOper()
        {
            string strTip = "";
            if (mark == 1)
            {
                strTip = RalteTec.MapEditor.Plugin.Properties.Resources.String_SelPntsToAlign;
            }
            else if (mark == 2)
            {
                strTip = RalteTec.MapEditor.Plugin.Properties.Resources.String_SelAlignType; 
                // Rewinding to 1 means every later call increments back to 2. After the first
                // selection prompt, the align-type prompt is shown on each call.
                mark = 1;
            }            
            return strTip;
        }
        /// <summary>
        /// 旋转点
        /// </summary>
        private string RoatePntOper()
        {
            string strTip = "";
            if (mark == 1)
            {
                strTip = RalteTec.MapEditor.Plugin.Properties.Resources.String_SelPntsToMidifyAngle; 
            }
            else if (mark == 2)
            {
                strTip = RalteTec.MapEditor.Plugin.Properties.Resources.String_RotatePointTip; 
                // Like AlignOper, after step 1 the angle prompt repeats on every call, because
                // mark is reset to 1 and incremented back to 2.
                mark = 1;
            }
            return strTip;
        }
        /// <summary>
        /// 清除重复点
        /// </summary>
        private string ClearReptPntOper()
        {
            // Always empty, so OutputKeyValue sends nothing for this operation.
            return "";
        }
        /// <summary>
        /// 剖分字符串
        /// </summary>
        private string CutStringOper()
        {
            string strTip = "";
            if (mark == 1)
            {
                strTip = RalteTec.MapEditor.Plugin.Properties.Resources.String_ClickAtCutLocation; 
            }
            return strTip;
        }
        /// <summary>
        /// 连接字符串
        /// </summary>
        private string LinkStringOper()
        {
            string strTip = "";
            // Three prompts in order: the earlier string, the later string, then continue or
            // finish. Because mark is never rewound here, a fourth call returns "" and prints
            // nothing until a right click.
            if (mark == 1)
            {
                strTip = RalteTec.MapEditor.Plugin.Properties.Resources.String_SelPriorString; 
            }
            else if (mark == 2)
            {
                strTip = RalteTec.MapEditor.Plugin.Properties.Resources.String_SelPosteriorString; 
            }
            else if (mark == 3)
            {
                strTip = RalteTec.MapEditor.Plugin.Properties.Resources.String_ContinueToConnect + "，" + RalteTec.MapEditor.Plugin.Properties.Resources.String_OrFinish;
            }
            return strTip;
        }
        /// <summary>
        /// 修改字符串
        /// </summary>
        private string ModifyStringOper()
        {
            string strTip = "";
            if (mark == 1)
            {
                strTip = RalteTec.MapEditor.Plugin.Properties.Resources.String_ClickToModSingleAnn + "，" + RalteTec.MapEditor.Plugin.Properties.Resources.String_LugToBatchModify;
            }
            return strTip;
        }
        /// <summary>
        /// 字符串查找替换
        /// </summary>
        private string FindAndReplaceAnnTextOper()
        {
            // Always empty, so this operation never sends a tip.
            return "";
        }
        /// <summary>
        /// 修改注记属性
        /// </summary>
        private string ModifyAnnAttOper()
        {
            string strTip = "";
            // Shares its prompt text with ModifyStringOper and ModifyAnnParamOper. It appears only
            // at step 1.
            if (mark == 1)
            {
                strTip = RalteTec.MapEditor.Plugin.Properties.Resources.String_ClickToModSingleAnn + "，" + RalteTec.MapEditor.Plugin.Properties.Resources.String_LugToBatchModify;
            }
            return strTip; ;
        }
        /// <summary>
        /// 修改注记参数
        /// </summary>
        private string ModifyAnnParamOper()
        {
            string strTip = "";
            if (mark == 1)
            {
                strTip = RalteTec.MapEditor.Plugin.Properties.Resources.String_ClickToModSingleAnn + "，" + RalteTec.MapEditor.Plugin.Properties.Resources.String_LugToBatchModify;
            }
            return strTip;
        }
        /// <summary>
        /// 注记生成属性
        /// </summary>
        private string AnnoToAttrOper()
        {
            string strTip = "";
            // Only step 1 prompts. Later calls stay silent until mark is reset.
            if (mark == 1)
            {
                strTip = RalteTec.MapEditor.Plugin.Properties.Resources.String_AppendStringField;               
            }
            return strTip;
        }
        /// <summary>
        /// 注记生成点图层
        /// </summary>
        private string AnnToLayerOper()
        {
            // Always empty, as is PntToAnnOper below, so neither generation command produces step
            // tips.
            return "";
        }
        /// <summary>
        /// 点属性生成注记
        /// </summary>
        private string PntToAnnOper()
        {
            return "";
        }

    }
}
