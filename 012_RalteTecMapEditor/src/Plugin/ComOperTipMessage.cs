/*
 * Builds the step-by-step tip text for one map operation and passes it to InitPlugin.SetKeyValue
 * under that operation's display name. An instance is bound to one operation type, given as an int
 * and cast to ComOperType. Each Process call advances the private step counter mark and then picks
 * the message for that step. A right-click resets the counter so the first prompt shows again. The
 * per-operation helpers read mark to choose their text, and two of them also write mark back to 1
 * so their sequence loops. TypeToString supplies the name used as the key.
 */
using System.Windows.Forms;
using RalteTec.GISControl;
using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor.Plugin
{
    public class ComOperTipMessage
    {
        #region 定义变量

        /// <summary>
        /// The explicit numbers matter because the constructor casts a plain int to this enum. An
        /// int outside 0–19 still casts without error, but it hits the default branches: no message
        /// is produced, and TypeToString falls back to the cut label.
        /// </summary>
        public enum ComOperType
        {
            Cut = 0,
            Copy = 1,
            Paste = 2,
            Delete = 3,
            ParamModify = 4,
            AttributeModify = 5,
            Move = 6,
            SequenCopy = 7,
            OriginMiirror = 8,
            SymmetryMirror = 9,
            FormatBrush = 10,
            CmdViewFieldValue = 11,
            MouseMapCov = 12,
            MultiPolygonCls = 13,
            DisMeasure = 14,
            MeasureAngle = 15,
            MeasureArea = 16,
            MeasureElement = 17,
            Combinate = 18,
            Decompose = 19
        }

        /// <summary>
        /// Set only in the constructor; it selects both the key name and which helper builds the
        /// message.
        /// </summary>
        private ComOperType operType;//对应操作类型
      
        private RalteTec.GISControl.MapControl mapCtrl;//对应地图

        /// <summary>
        /// Step counter that starts at 0. OutputKeyValue increments it before any helper reads it,
        /// so helpers see 1 on the first call, 2 on the second, and so on.
        /// </summary>
        private int mark = 0;//键值
        #endregion

        #region 构造函数

        /// <summary>
        /// No range check is made on type, so the caller must pass one of the enum's numeric
        /// values.
        /// </summary>
        public ComOperTipMessage(int type, RalteTec.GISControl.MapControl mapCtrl)
        {
            this.operType = (ComOperTipMessage.ComOperType)type;
            this.mapCtrl = mapCtrl;
        }

        #endregion
        #region 函数

        /// <summary>
        /// 执行计算
        /// </summary>
        public void Process()
        {
            // Advances one step. For example, for Move the first call takes mark from 0 to 1 and
            // shows the select prompt, and the second call takes it to 2 and shows the
            // click-to-move prompt.
            OutputKeyValue(true);
        }
        /// <summary>
        /// Only the right button does anything. Any other button leaves mark and the shown text
        /// unchanged.
        /// </summary>
        public void Process(MouseButtons mb)
        {
            if (mb == MouseButtons.Right)
            {
                // Resetting to 0 rather than 1 is needed because OutputKeyValue increments first.
                // The helpers therefore see mark 1 and repeat the operation's first prompt.
                mark = 0;
                OutputKeyValue(true);
            }
        }

        /// <summary>
        /// Increments mark, resolves the key name and the step message, and publishes the message
        /// only if it is non-empty.
        /// </summary>
        private void OutputKeyValue(bool bl = true)
        {
            // The increment must come before the switch, because every helper's step numbers
            // assume the post-increment value.
            mark++;
            string strTypeName = TypeToString(this.operType);//操作类型名

            string strMessage = "";//操作详细提示信息

            // Dispatches on the fixed operation type. Each helper returns "" for a step it has no
            // text for.
            switch (operType)
            {
                case ComOperType.Cut:    //剪切
                    strMessage = CutOper();
                    break;
                case ComOperType.Copy:
                    strMessage = CopyOper();
                    break;
                case ComOperType.Paste:
                    strMessage = PasteOper();
                    break;
                case ComOperType.Delete:
                    strMessage = DeleteOper();
                    break;
                case ComOperType.ParamModify:
                    strMessage = ParamModifyOper();
                    break;
                case ComOperType.AttributeModify:
                    strMessage = AttributeModifyOper();
                    break;
                case ComOperType.Move:      //移动
                    strMessage = MoveOper();
                    break;
                case ComOperType.SequenCopy: //顺序延图
                    strMessage = SequenCopyOper();
                    break;
                case ComOperType.OriginMiirror:  //原点镜像
                    strMessage = OriginMirrorOper();
                    break;
                case ComOperType.SymmetryMirror:	//对称轴镜像 
                    strMessage = SymmetryMirrorOper();
                    break;
                case ComOperType.FormatBrush: //格式刷
                    strMessage = FormatBrushOper();
                    break;
                case ComOperType.CmdViewFieldValue:					//弹出属性窗口
                    strMessage = CmdViewFieldValueOper();
                    break;
                case ComOperType.MouseMapCov:              //鼠标图形转化
                    strMessage = MouseMapCovOper();
                    break;
                case ComOperType.MultiPolygonCls:               //选取多边形裁剪
                    strMessage = MultiPolygonClsOper();
                    break;
                case ComOperType.DisMeasure:               //距离量测
                    strMessage = DisMeasureOper();
                    break;
                case ComOperType.MeasureAngle:               //角度量测
                    strMessage = MeasureAngleOper();
                    break;
                case ComOperType.MeasureArea:               //面积量测
                    strMessage = MeasureAreaOper();
                    break;
                case ComOperType.MeasureElement:               //图元量测
                    strMessage = MeasureElementOper();
                    break;
                case ComOperType.Combinate:               //图形组合
                    strMessage = CombinateOper();
                    break;
                case ComOperType.Decompose:               //图形分解
                    strMessage = DecomposeOper();
                    break;
                default:
                    break;
            }
            // An empty message skips the SetKeyValue call for this step. For example, a Cut
            // object's second Process call sees mark 2, CutOper returns "", and nothing is sent.
            if (strMessage != "")
            {
                // The key is the operation's localized name, and the value is the message followed
                // by a CRLF line break.
                InitPlugin.SetKeyValue(strTypeName, strMessage + "\r\n");
            }
        }

        //剪切
        private string CutOper()
        {
            string strMessage = "";
            // Single-step operation: only the first call after construction or a right-click
            // produces text. Later calls return "" until mark is reset.
            if (mark == 1)             //剪切成功后的键值
            {
                strMessage = Resources.String_CutSucceed;
            }
            return strMessage;
        }
        //复制
        private string CopyOper()
        {
            string strMessage = "";
            if (mark == 1)
            {
                strMessage = Resources.String_CopySucceed;
            }
            return strMessage;
        }
        //粘贴
        private string PasteOper()
        {
            string strMessage = "";
            if (mark == 1)
            {
                strMessage = Resources.String_PasteSucceed;
            }
            return strMessage;
        }
        //删除
        private string DeleteOper()
        {
            string strMessage = "";
            if (mark == 1)
            {
                // Two resource strings are joined with a full-width comma, the separator used for
                // every composite message in this class.
                strMessage = Resources.String_ClickToDelSingleItem + "，" + Resources.String_BatchedDelete;
            }
            return strMessage;
        }
        //参数修改
        private string ParamModifyOper()
        {
            string strMessage = "";
            if (mark == 1)
            {
                // ParamModify and AttributeModify build the identical message from the same two
                // resources.
                strMessage = Resources.String_ClickToModSingleItem + "，" + Resources.String_LugToBatchModify;
            }
            return strMessage;
        }
        //属性修改
        private string AttributeModifyOper()
        {
            string strMessage = "";
            if (mark == 1)
            {
                strMessage = Resources.String_ClickToModSingleItem + "，" + Resources.String_LugToBatchModify;
            }
            return strMessage;
        }
        //移动
        private string MoveOper()
        {
            string strMessage = "";
            // Three stages: mark 1 asks for a selection, and mark 2 asks for the move click. Every
            // call from mark 3 on repeats the third prompt, since the test is >= 3, until a
            // right-click resets the counter.
            if (mark == 1)             //移动
            {
                strMessage = Resources.String_SelectItemToMove;
            }
            else if (mark == 2)
            {
                // The bracketed "(A)" and the later "(ESC)" are appended as literal key hints next
                // to the resource text.
                strMessage =  Resources.String_MoveOnClick + "[" + Resources.String_PinpointLocate + "（A）]";
            }
            else if (mark >= 3)
            {
                strMessage =  Resources.String_PressLButtonToMove + "[" + Resources.String_PinpointLocate + "（A）]，" + Resources.String_OrFinish + "/" + Resources.String_Cancel + "（ESC）";
            }
            return strMessage;
        }

        //顺序延图
        private string SequenCopyOper()
        {
            // Same three-stage shape as Move: select, drag, then the repeating drag-or-finish
            // prompt for mark 3 and above.
            string strMessage = "";
            if (mark == 1)
            {
                strMessage = Resources.String_SelCopyingItems;
            }
            else if (mark == 2)
            {
                strMessage = Resources.String_DragItemToAppointedLoc;
            }
            else if (mark >= 3)
            {
                strMessage = Resources.String_PressLButtonToDrag + "，" + Resources.String_OrFinish + "/" + Resources.String_Cancel + "（ESC）";
            }
            return strMessage;
        }
        //原点镜像
        private string OriginMirrorOper()
        {
            // Uses an exact match on 3, unlike Move. At mark 4 and beyond this returns "", so
            // nothing is published until a right-click resets the counter.
            string strMessage = "";
            if (mark == 1)
            {
                strMessage = Resources.String_SelMirrorItems;
            }
            else if (mark == 2)
            {
                strMessage = Resources.String_ClickSelMirrorOrigin + "[" + Resources.String_PreciseInput + "（A）]，" + Resources.String_OrCancel + "（ESC）";
            }
            else if (mark == 3)
            {
                strMessage = Resources.String_Finished + "，" + Resources.String_OrCancel + "（ESC）";
            }
            return strMessage;
        }
        //对称轴镜像
        private string SymmetryMirrorOper()
        {
            // Same stages as the origin mirror, with the axis prompt at step 2. Calls past step 3
            // likewise publish nothing.
            string strMessage = "";
            if (mark == 1)
            {
                strMessage = Resources.String_SelMirrorItems;
            }
            else if (mark == 2)
            {
                strMessage = Resources.String_PressLBtnSymmetricalAxis + "[" + Resources.String_PreciseInput + "（A）]，" + Resources.String_OrCancel + "（ESC）";
            }
            else if (mark == 3)
            {
                strMessage = Resources.String_Finished + "，" + Resources.String_OrCancel + "（ESC）";
            }
            return strMessage;
        }
        //格式刷
        private string FormatBrushOper()
        {
            string strMessage = "";
            // Two-stage loop. For example, call 1 at mark 1 shows the select prompt. Call 2 at
            // mark 2 shows the finished text and sets mark to 1, so call 3 increments to 2 and
            // shows the finished text again.
            if (mark == 1)
            {
                strMessage = Resources.String_SelFormatBrushItems;
            }
            else if (mark >= 2)
            {
                strMessage = Resources.String_FinishedFormatBrush;
                // Writing mark back to 1 keeps the counter at 1 or 2 for this operation. The
                // select prompt only returns after a right-click sets mark to 0.
                mark = 1;
            }
            return strMessage;
        }
        //弹出属性窗口
        private string CmdViewFieldValueOper()
        {
            // Single-step: shown once, right after the property window command starts.
            string strMessage = "";
            if (mark == 1)
            {
                strMessage = Resources.String_PropertyWindowPopuped;	//弹出属性窗口
            }
            return strMessage;
        }
        //鼠标图形转化
        private string MouseMapCovOper()
        {
            // Single-step prompt. Later calls return "" and publish nothing.
            string strMessage = "";
            if (mark == 1)
            {
                strMessage = Resources.String_PressLBtnVaryParams;
            }
            return strMessage;
        }
        //选取多边形裁剪
        private string MultiPolygonClsOper()
        {
            string strMessage = "";
            if (mark == 1)
            {
                // The draw prompt and the finish hint are combined into one message because only
                // step 1 has text.
                strMessage = Resources.String_ClickToDrawClipPolygon + "，" + Resources.String_Finished;
            }
            return strMessage;
        }
        //距离量测
        private string DisMeasureOper()
        {
            // Loops like the format brush. Call 1 asks for the start point, and every later call
            // sees mark 2, shows the end-point prompt and sets mark back to 1.
            string strMessage = "";
            if (mark == 1)
            {
                strMessage = Resources.String_ClickToInputStartPoint;
            }
            else if (mark >= 2)
            {
                strMessage = Resources.String_ClickToInputEndPoint + "，" + Resources.String_Finished;
                // Without this reset, mark would keep growing. The >= 2 test would still match,
                // but the value would drift without bound.
                mark = 1;
            }
            return strMessage;
        }
        //角度量测
        private string MeasureAngleOper()
        {
            // Three exact steps: center, start angle point, end angle point. Step 4 and later
            // return "" until a right-click resets mark.
            string strMessage = "";
            if (mark == 1)
            {
                strMessage = Resources.String_ClickToInputCircleCenter;
            }
            else if (mark == 2)
            {
                strMessage = Resources.String_ClickToInputStartAngleDot;
            }
            else if (mark == 3)
            {
                strMessage = Resources.String_ClickToInputEndAngleDot + "，" + Resources.String_Finished;
            }
            return strMessage;
        }
        //面积量测
        private string MeasureAreaOper()
        {
            string strMessage = "";
            if (mark == 1)
            {
                // Reuses the clip-polygon drawing prompt from MultiPolygonClsOper as the
                // area-measure text.
                strMessage = Resources.String_ClickToDrawClipPolygon + "，" + Resources.String_Finished;
            }
            return strMessage;
        }
        //图元量测
        private string MeasureElementOper()
        {
            // Single-step: only the selection prompt at mark 1.
            string strMessage = "";
            if (mark == 1)
            {
                strMessage = Resources.String_SelItemsToMeasure;
            }
            return strMessage;
        }
        //图形组合
        private string CombinateOper()
        {
            // Single-step: only the selection prompt at mark 1.
            string strMessage = "";
            if (mark == 1)
            {
                strMessage = Resources.String_SelItemsToCompose;
            }
            return strMessage;
        }
        //图形分解
        private string DecomposeOper()
        {
            // Two steps: select, then the success text. From mark 3 on it returns "" and publishes
            // nothing.
            string strMessage = "";
            if (mark == 1)
            {
                strMessage = Resources.String_SelItemsToResolve;
            }
            else if (mark == 2)
            {
                strMessage = Resources.String_ResolveSucceed;
            }
            return strMessage;
        }

       
        /// <summary>
        /// 将操作类型枚举值 转成对应的中文操作类型
        /// </summary>
        /// <param name="type">操作类型枚举值</param>
        /// <returns>string</returns>
        public static string TypeToString(ComOperType type)
        {
            // Starts from the cut label, so an enum value with no case, such as one cast from an
            // int above 19, still returns a non-empty name. The method is static, so it works
            // without an instance.
            string strname = Resources.String_CutElement;
            switch (type)
            {
                case ComOperType.Cut:					//剪切图形
                    {
                        // The Cut case assigns the same string as the initial value; every other
                        // case replaces it with its own resource.
                        strname = Resources.String_CutElement;
                        break;
                    }
                case ComOperType.Copy:					//复制图形
                    {
                        strname = Resources.String_CopyElement;
                        break;
                    }
                case ComOperType.Paste:					//粘贴图形
                    {
                        strname = Resources.String_PastElement;
                        break;
                    }
                case ComOperType.Delete:					//删除图形
                    {
                        strname = Resources.String_DeleteElement;
                        break;
                    }
                case ComOperType.ParamModify:					//修改图形参数
                    {
                        strname = Resources.String_ModifyElementParms;
                        break;
                    }
                case ComOperType.AttributeModify:					//修改图形属性
                    {
                        strname = Resources.String_ModifyElementAttr;
                        break;
                    }
                case ComOperType.Move:					//平移图形
                    {
                        strname = Resources.String_MoveElement;
                        break;
                    }
                case ComOperType.SequenCopy:					//顺序延图
                    {
                        strname = Resources.String_EquenCopyElement;
                        break;
                    }
                case ComOperType.OriginMiirror:					//原点镜像
                    {
                        strname = Resources.String_OriginMirror;
                        break;
                    }
                case ComOperType.SymmetryMirror:					//对称轴镜像
                    {
                        strname = Resources.String_SymmetryAxisMirror;
                        break;
                    }
                case ComOperType.FormatBrush:					//格式刷
                    {
                        strname = Resources.String_FormatBrush;
                        break;
                    }
                case ComOperType.CmdViewFieldValue:					//查看图元属性
                    {
                        strname = Resources.String_ViewItemAttribute;
                        break;
                    }
                case ComOperType.MouseMapCov:					//鼠标图形转化
                    {
                        strname = Resources.String_ConvertMouse;
                        break;
                    }
                case ComOperType.MultiPolygonCls:					//选取多边形裁剪
                    {
                        strname = Resources.String_PolygonCut;
                        break;
                    }
                case ComOperType.DisMeasure:					//距离量测
                    {
                        strname = Resources.String_DistanceMeasure;
                        break;
                    }
                case ComOperType.MeasureAngle:					//角度量测
                    {
                        strname = Resources.String_AngleMeasure;
                        break;
                    }
                case ComOperType.MeasureArea:					//面积量测
                    {
                        strname = Resources.String_AreaMeasure;
                        break;
                    }
                case ComOperType.MeasureElement:					//图元量测
                    {
                        strname = Resources.String_ElementMeasure;
                        break;
                    }
                case ComOperType.Combinate:					//图元组合
                    {
                        strname = Resources.String_ConbineFeatures;
                        break;
                    }
                case ComOperType.Decompose:					//图元分解
                    {
                        strname = Resources.String_SeparateFeature;
                        break;
                    }
                // Reached only for values outside the declared members. The initial cut label is
                // then returned unchanged.
                default:
                    break;
            }
            return strname;
        }
        #endregion
    }

  
}
