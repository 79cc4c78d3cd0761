/*
 * Builds the step-by-step prompt text for a line-editing command and hands it, keyed by the
 * command's display label, to InitPlugin.SetKeyValue. Each instance is bound to one operation
 * type, chosen by an int at construction, and keeps a step counter. Every output call first raises
 * that counter, then dispatches to a per-operation method that reads it and returns the text for
 * that step or an empty string. Looping commands write the counter back so a follow-up prompt
 * repeats. A right mouse button press restarts the counter so the first prompt is shown again, and
 * empty results are never forwarded.
 */
namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// Each Process call moves the prompt one step forward. The counter is the only state that
    /// changes after construction, so starting the same command over needs either a new instance or
    /// a right-click reset through Process(MouseButtons).
    /// </summary>
    public class LineOperTipMessage
    {
        // 命令的操作类型
        public enum LineOperType
        {
            /// <summary>
            /// Members are numbered from 0 in declaration order, and the constructor maps its int
            /// argument by that position, so 4 selects MoveLine; inserting or reordering members
            /// changes which int means which command.
            /// </summary>
            ModifyLineParam = 0,    // 修改线参数
            ModifyLineAttribute,    // 修改线属性
            TakeArcFromLin,         // 线转弧段
            DeleteLine,             // 删除线
            MoveLine,               // 移动线
            CopyLine,               // 复制线
            CutLine,                // 切割线
            CutLineAdv,             // 切割直线  
            CutLineRatio,           // 按比例切割线
            JoinLine,               // 连接线段
            AddPointOnLine,         // 线上加点
            DeletePointOnLine,      // 线上删点
            MovePointOnLine,        // 线上移点
            ProlongOrShorten,       // 缩短或延长线
            NearLineDef,            // 靠线动态
            NearLineAPnt,           // 靠线动加点
            ChangeDirection,        // 改变线方向
            AbstractLine,           // 抽稀线
            SmoothLine,             // 光滑线
            BluntLineAngle,         // 线倒角
            BluntAngle,             // 倒角
            NodeConcent,            // 节点平差
            CutIntsectLine,         // 交点切割选择
            CutIntsectLineRM,       // 交点切割不选
            CutIntsectLineAuto,     // 全图自动切割
            ChangeLine,             // 线变换
            RotateLine,             // 旋转线
            LineTopError,           // 线拓扑错误检查
            ClearShortLine,         // 清除短线头
            ClearOverlayLine,       // 清除重叠线
            ClearSelfCross,         // 清除自相交
            ClearCutByMouse,        // 清除切割超度
            /// <summary>
            /// Last member, value 32; ints from 0 through 32 name a member, and any other int cast
            /// to this enum is an undefined value that no switch here matches.
            /// </summary>
            LineToReg,              // 线转面
        }




        /// <summary>
        /// Step counter: 0 after construction or a right-click reset, and raised before each prompt
        /// is built, so the per-operation methods see 1 on the first step. Several of them assign
        /// it a lower value to make one step repeat.
        /// </summary>
        private int mark;
        /// <summary>
        /// Fixed for the object's lifetime; it selects both the key, through TypeToString, and
        /// which prompt method OutputKeyValue calls.
        /// </summary>
        private LineOperType operType;
        private GISControl.MapControl mapCtrl;

        // 构造命令提示消息对应的系统参数对象
        public LineOperTipMessage(int type, GISControl.MapControl mapCtrl)
        {
            // Starting at 0 means the increment in OutputKeyValue makes the first prompt step 1.
            mark = 0;
            // The cast has no range check: with type 99, OutputKeyValue matches no case and sends
            // nothing, and TypeToString falls back to its default label.
            operType = (LineOperType)type;
            this.mapCtrl = mapCtrl;
        }


        public void Process()
        {
            // Advances one step regardless of which input occurred; the overload below is the one
            // that filters by mouse button.
            OutputKeyValue();
        }

        public void Process(System.Windows.Forms.MouseButtons mb)
        {
            // Only the right button acts here; left or middle presses leave the counter unchanged
            // and produce no output.
            if (mb == System.Windows.Forms.MouseButtons.Right)
            {
                // Resetting to 0 lets the increment in OutputKeyValue bring the counter to 1, so
                // the first-step prompt is built again; for example MoveLine at step 3 goes back
                // to its selection prompt.
                mark = 0;
                OutputKeyValue();
            }
        }


        // 输出命令提示消息文本
        private void OutputKeyValue(bool bl = true)
        {
            // The increment happens before dispatch, so the prompt methods see the new value, and
            // any value they assign is what the next call increments from.
            mark++;

            // The key depends only on the operation type, so it is the same for every step of one
            // instance.
            string key = TypeToString(operType);
            // Stays empty when no case matches, which is how undefined operation types end up
            // sending nothing.
            string valueStr = "";
            switch (operType)
            {
                case LineOperType.ModifyLineParam:          // 修改线参数
                    valueStr = ModifyLineParamOper();
                    break;
                case LineOperType.ModifyLineAttribute:      //修改线属性
                    valueStr = ModifyLineAttributeOper();
                    break;
                case LineOperType.TakeArcFromLin:           //线转弧段
                    valueStr = TakeArcFromLinOper();
                    break;
                case LineOperType.DeleteLine:               //删除线
                    valueStr = DeleteLineOper();
                    break;
                case LineOperType.MoveLine:                 //移动线
                    valueStr = MoveLineOper();              
                    break;
                case LineOperType.CopyLine:                 //复制线
                    valueStr = CopyLineOper();
                    break;
                case LineOperType.CutLine:                  //切割线
                    valueStr = CutLineOper();
                    break;
                case LineOperType.CutLineAdv:               //切割直线
                    valueStr = CutLineAdvOper();
                    break;
                case LineOperType.CutLineRatio:             //按比例切割线
                    valueStr = CutLineRatioOper();
                    break;
                case LineOperType.JoinLine:                 //连接线
                    valueStr = JoinLineOper();
                    break;
                case LineOperType.AddPointOnLine:           //线上加点
                    valueStr = AddPointOnLineOper();
                    break;
                case LineOperType.DeletePointOnLine:        //线上删点
                    valueStr = DeletePointOnLineOper();
                    break;
                case LineOperType.MovePointOnLine:          //线上移点
                    valueStr = MovePointOnLineOper();
                    break;
                case LineOperType.ProlongOrShorten:         //延长或缩短线
                    valueStr = ProlongOrShortenOper();
                    break;
                case LineOperType.NearLineDef:               //靠线动态
                    valueStr = NearLineDefOper();
                    break;
                case LineOperType.NearLineAPnt:              //靠线动加点
                    valueStr = NearLineAPntOper();
                    break;
                case LineOperType.ChangeDirection:          // 改变方向
                    valueStr = ChangeDirectionOper();
                    break;
                case LineOperType.AbstractLine:             //抽稀线
                    valueStr = AbstractLineOper();
                    break;
                case LineOperType.SmoothLine:               //光滑线
                    valueStr = SmoothLineOper();                  
                    break;
                case LineOperType.BluntLineAngle:           //线倒角
                    valueStr = BluntLineAngleOper();
                    break;
                case LineOperType.BluntAngle:               //倒角
                    valueStr = BluntAngleOper();
                    break;
                case LineOperType.NodeConcent:              //节点平差
                    valueStr = NodeConcentOper();
                    break;
                case LineOperType.CutIntsectLine:           //交点切割
                    valueStr = CutIntsectLineOper();
                    break;
                case LineOperType.CutIntsectLineRM:
                    valueStr = CutIntsectLineRMOper();
                    break;
                case LineOperType.CutIntsectLineAuto:       //全图自动切割
                    valueStr = CutIntsectLineAutoOper();
                    break;
                case LineOperType.ChangeLine:               //线变换
                    valueStr = ChangeLineOper();
                    break;
                case LineOperType.RotateLine:               //旋转线
                    valueStr = RotateLineOper();
                    break;
                case LineOperType.LineTopError:             //线拓扑错误检查
                    valueStr = LineTopErrorOper();
                    break;
                case LineOperType.ClearShortLine:           //清除短线头
                    valueStr = ClearShortLineOper();
                    break;
                case LineOperType.ClearOverlayLine:         //清除重叠线
                    valueStr = ClearOverlayLineOper();
                    break;
                case LineOperType.ClearSelfCross:           //清除自相交
                    valueStr = ClearSelfCrossOper();
                    break;
                case LineOperType.ClearCutByMouse:          //清除切割超度
                    valueStr = ClearCutByMouseOper();
                    break;
                case LineOperType.LineToReg:                //线转面
                    valueStr = LineToRegOper();
                    break;
            }
            // An empty string means this step has no prompt, for example ModifyLineParam from its
            // second call on; in that case SetKeyValue is not called at all.
            if (valueStr != "")
            {
                // A CRLF is appended to every prompt that is sent; the key is the display label
                // from TypeToString.
                InitPlugin.SetKeyValue(key, valueStr + "\r\n");
            }
        }

        // 修改线参数
        private string ModifyLineParamOper()
        {
            string valueStr = "";
            // Only step 1 yields text; every later call returns empty until a right-click reset
            // sets the counter back.
            if (this.mark == 1)
            {
                // Two resource strings joined by a comma; ModifyLineAttributeOper builds exactly
                // the same text, so the two commands differ only in their key.
                valueStr = Properties.Resources.String_ClickModifySingleLine + "," + Properties.Resources.String_LugToBatchModify;
            }
            return valueStr;
        }

        //修改线属性
        private string ModifyLineAttributeOper()
        {
            string valueStr = "";
            if (this.mark == 1)
            {
                valueStr = Properties.Resources.String_ClickModifySingleLine + "," + Properties.Resources.String_LugToBatchModify;
            }
            return valueStr;
        }

        //线转弧段
        private string TakeArcFromLinOper()
        {
            string valueStr = "";
            if (this.mark == 1)
            {
                // Single-step command: one prompt on the first call, nothing afterwards.
                valueStr = Properties.Resources.String_SelectExtractionReg;              
            }
            return valueStr;
        }

        //删除线
        private string DeleteLineOper()
        {
            string valueStr = "";
            if (this.mark == 1)
            {
                // Same one-shot pattern: the two resource strings are sent only on step 1.
                valueStr = Properties.Resources.String_ClickDeleteSingleLine + "," + Properties.Resources.String_BatchedDelete;
            }
            return valueStr;            
        }

        //移动线
        private string MoveLineOper()
        {
            string valueStr = "";
            // Step 1: selection prompt. Steps 2 and 3 add the bracketed "(A)" hint and an Esc
            // hint.
            if (this.mark == 1)
            {
                valueStr = Properties.Resources.String_SelectLineItemToMove;
            }
            else if (this.mark == 2)
            {
                valueStr = Properties.Resources.String_MoveOnClick + "["
                            + Properties.Resources.String_PinpointLocate + "(A)]," 
                            + Properties.Resources.String_OrCancel + "(Esc)";
            }
            else if (this.mark == 3)
            {
                valueStr = Properties.Resources.String_GoOnPressLeftMouseMoveLine + "[" + Properties.Resources.String_PinpointLocate + "(A)]," 
                            + Properties.Resources.String_OrFinish + "/" + Properties.Resources.String_Cancel + "(ESC)";
                // Rewinding to 2 means the next increment lands on 3 again, so calls 1 to 5 show
                // the prompts for steps 1, 2, 3, 3, 3.
                this.mark = 2;
            }
            return valueStr;
                        
        }

        //复制线
        private string CopyLineOper()
        {
            string valueStr = "";
            if (this.mark == 1)
            {
                // Same three-step shape as MoveLineOper with copy-specific resource strings.
                valueStr = Properties.Resources.String_SelectLineItemToCopy;
            }
            else if (this.mark == 2)
            {
                valueStr = Properties.Resources.String_DragLineItemTo 
                            + "[" + Properties.Resources.String_PinpointLocate + "(A)]," 
                            + Properties.Resources.String_OrCancel + "(ESC)";

            }
            else if (this.mark == 3)
            {
                valueStr = Properties.Resources.String_GoOnDragLinItem 
                            + "[" + Properties.Resources.String_PinpointLocate + "(A)]," 
                            + Properties.Resources.String_OrFinish + "/" + Properties.Resources.String_Cancel + "(ESC)";
                // Rewinds to 2 so the step-3 prompt repeats on each further call until a
                // right-click reset.
                this.mark = 2;

            }
            return valueStr;
        }

        //切割线
        private string CutLineOper()
        {
            string valueStr = "";
            if (this.mark == 1)
            {
                // Step 1 prompt; this command has only two distinct prompts.
                valueStr = Properties.Resources.String_ClickLeftMouseToCutPnt;
            }
            else if (this.mark == 2)
            {
                valueStr = Properties.Resources.String_GoOnCutPntOnTgtLine + "," + Properties.Resources.String_OrFinish;
                // Rewinding to 1 makes every later call land on step 2 again, so the sequence is
                // step 1, then step 2 indefinitely.
                this.mark = 1;
            }
            return valueStr;
        }

        //切割直线
        private string CutLineAdvOper()
        {
            string valueStr = "";
            if (this.mark == 1)
            {
                // One-shot prompt on step 1 only.
                valueStr = Properties.Resources.String_MakeSureAtLeastTwoPnts;
            }
            return valueStr;
        }

        //按比例切割线
        private string CutLineRatioOper()
        {
            // Always empty, so CutLineRatio never sends a prompt whatever the counter is.
            return "";
        }

        //连接线
        private string JoinLineOper()
        {
            string valueStr = "";
            if (this.mark == 1)
            {
                // Step 1 picks the target line, step 2 the first line to join, step 3 each further
                // one.
                valueStr = Properties.Resources.String_SelectTrgItemToConnectLin;
            }
            else if (this.mark == 2)
            {
                valueStr = Properties.Resources.String_SelectOtherLneToConnect;
            }
            else if (this.mark == 3)
            {
                valueStr = Properties.Resources.String_GoOnSelectOtherLneToConnect + "," + Properties.Resources.String_OrFinish;
                // Rewind to 2 so the step-3 prompt repeats for every additional line.
                this.mark = 2;
            }
            return valueStr;
        }

        //线上加点
        private string AddPointOnLineOper()
        {
            string valueStr = "";
            if (this.mark == 1)
            {
                // Steps 1 and 2 have their own prompts. From step 3 on, the ">= 3" branch answers
                // without any rewind.
                valueStr = Properties.Resources.String_SelectLineItemToAddNode;
            }
            else if (this.mark == 2)
            {
                valueStr = Properties.Resources.String_AddNodeOnLine + "," + Properties.Resources.String_OrCancel + "(ESC)";
            }
            else if (this.mark >= 3)
            {
                // Because the counter is not rewound it keeps growing; the fifth call sees 5 and
                // gets this same text as the third.
                valueStr = Properties.Resources.String_GoOnAddNodeOnLine + "," 
                            + Properties.Resources.String_OrFinish + "/" 
                            + Properties.Resources.String_Cancel + "(ESC)";
            }
            return valueStr;
        }

        //线上删点
        private string DeletePointOnLineOper()
        {
            string valueStr = "";
            if (this.mark == 1)
            {
                // Same structure as AddPointOnLineOper: two fixed steps, then an open-ended ">= 3"
                // branch that repeats one prompt.
                valueStr = Properties.Resources.String_SelectLneItemToDelNode;
            }
            else if (this.mark == 2)
            {
                valueStr = Properties.Resources.String_SelectANodeOnLneToDel + "," + Properties.Resources.String_OrCancel + "(ESC)";
            }
            else if (this.mark >= 3)
            {
                // No rewind here either; every call after the second returns this text.
                valueStr = Properties.Resources.String_GoOnSelectANodeOnLneToDel + "," 
                            + Properties.Resources.String_OrFinish + "/" 
                            + Properties.Resources.String_Cancel + "(ESC)";
            }
            return valueStr;
        }

        //线上移点
        private string MovePointOnLineOper()
        {
            string valueStr = "";
            if (this.mark == 1)
            {
                // Same pattern as the other point-editing prompts, but steps 2 and 3 hint
                // String_PreciseInput rather than String_PinpointLocate.
                valueStr = Properties.Resources.String_SelectLneBoundaryToModify;

            }
            else if (this.mark == 2)
            {
                valueStr = Properties.Resources.String_SelectANodeToDrag 
                            + "[" + Properties.Resources.String_PreciseInput 
                            + "(A)]," + Properties.Resources.String_OrCancel + "(ESC)";
            }
            else if (this.mark >= 3)
            {
                // Covers every step from 3 onward without changing the counter.
                valueStr = Properties.Resources.String_GoOnSelectNodeToDrag 
                            + "[" + Properties.Resources.String_PreciseInput + "(A)]," 
                            + Properties.Resources.String_OrFinish + "/" 
                            + Properties.Resources.String_Cancel + "(ESC)";
            }
            return valueStr;
        }

        //延长或缩短线
        private string ProlongOrShortenOper()
        {
            string valueStr = "";
            if (this.mark == 1)
            {
                // Step 1 selects the line to change.
                valueStr = Properties.Resources.String_SelectLineItemToExtShrt;
                
            }
            else if (this.mark == 2)
            {
                // Step 2 is the only one that mentions the F9 resource string; it is not repeated
                // in later steps.
                valueStr = Properties.Resources.String_InputPnt + "[" + Properties.Resources.String_PreciseInput + "(A)]," + Properties.Resources.String_OrPressF9ToShortenLine;
            }
            else if (this.mark >= 3)
            {
                // Every call from step 3 on returns this text.
                valueStr = Properties.Resources.String_GoOnInputPnt + "," + Properties.Resources.String_OrFinish;
            }
            return valueStr;
        }

        //靠线动态
        private string NearLineDefOper()
        {
            string valueStr = "";
            if (this.mark == 1)
            {
                // Step 1 selects the line to align to; step 2 selects the line that is extended.
                valueStr = Properties.Resources.String_SelectNearGeneratrixItem;
            }
            else if (this.mark == 2)
            {
                valueStr = Properties.Resources.String_SelectExtSubLinToCrossGeneratrix;
                // Rewind to 1 so each later call shows the step-2 prompt again.
                this.mark = 1;

            }
            return valueStr;
        }

        //靠线动加点
        private string NearLineAPntOper()
        {
            string valueStr = "";
            if (this.mark == 1)
            {
                // Same step 1 text as NearLineDefOper; only the step-2 prompt and the key differ.
                valueStr = Properties.Resources.String_SelectNearGeneratrixItem;

            }
            else if (this.mark == 2)
            {
                // Rewind to 1 so this prompt repeats on each later call.
                valueStr = Properties.Resources.String_SelectExtSubAddNode;
                this.mark = 1;

            }
            return valueStr;
        }
        //改变线方向
        private string ChangeDirectionOper()
        {
            string valueStr = "";
            if (this.mark == 1)
            {
                // Step 1 prompt. The ">= 2" branch answers every later step with one prompt, with
                // no rewind.
                valueStr = Properties.Resources.String_SelectLinItemToChangeDir;
               
            }
            else if (this.mark >= 2)
            {
                valueStr = Properties.Resources.String_LeftMouseClickLinItem + "," + Properties.Resources.String_OrFinish;
            }
            return valueStr;
        }

        //抽稀线
        private string AbstractLineOper()
        {
            string valueStr = "";
            if (this.mark == 1)
            {
                // Two steps only: from the third call on this returns empty and nothing is sent.
                valueStr = Properties.Resources.String_SetRarefyFactorClickOK;
                
            }
            else if (this.mark == 2)
            {
                valueStr = Properties.Resources.String_SetRarefyLinAutoRarefy;
            }
            return valueStr;
        }

        //光滑线
        private string SmoothLineOper()
        {
            string valueStr = "";
            if (this.mark == 1)
            {
                // Same two-step shape as AbstractLineOper; the third and later calls send nothing.
                valueStr = Properties.Resources.String_SetSmoothType;

            }
            else if (this.mark == 2)
            {
                valueStr = Properties.Resources.String_SetRarefyLinAutoSmooth;
            }
            return valueStr;
        }

        // 线倒角
        private string BluntLineAngleOper()
        {
            string valueStr = "";
            if (this.mark == 1)
            {
                // Three fixed prompts for steps 1 to 3. There is no rewind, so from the fourth
                // call on the result is empty.
                valueStr = Properties.Resources.String_ClickLinItemSetFirstEndpoint;

            }
            else if (this.mark == 2)
            {
                valueStr = Properties.Resources.String_ClickLinItemSetSecondEndpoint;
            }
            else if (this.mark == 3)
            {
                valueStr = Properties.Resources.String_MoveMouseSelectBluntAngle;
            }
            return valueStr;
        }

        // 倒角
        private string BluntAngleOper()
        {
            string valueStr = "";
            if (this.mark == 1)
            {
                // Two fixed prompts; calls after the second return empty.
                valueStr = Properties.Resources.String_SetChamferRadiusClickOK;

            }
            else if (this.mark == 2)
            {
                valueStr = Properties.Resources.String_SelectLinItemToBlunt;
            }
            return valueStr;
        }

        //节点平差
        private string NodeConcentOper()
        {
            string valueStr = "";
            if (this.mark == 1)
            {
                // One-shot prompt on step 1 only.
                valueStr = Properties.Resources.String_DrawCenterRadiusManually;
            }
            return valueStr;
        }

        //交点切割选择
        private string CutIntsectLineOper()
        {
            string valueStr = "";
            if (this.mark == 1)
            {
                // Builds exactly the same text as CutIntsectLineRMOper, so the two commands differ
                // only in their key. The third and later calls return empty.
                valueStr = Properties.Resources.String_SelectALineToBeGeneratrix;

            }
            else if (this.mark == 2)
            {
                valueStr = Properties.Resources.String_SelectALineToBeSubline;
            }
            return valueStr;
        }

        //交点切割不选
        private string CutIntsectLineRMOper()
        {
            string valueStr = "";
            if (this.mark == 1)
            {
                valueStr = Properties.Resources.String_SelectALineToBeGeneratrix;

            }
            else if (this.mark == 2)
            {
                valueStr = Properties.Resources.String_SelectALineToBeSubline;
            }
            return valueStr;
        }
        
        //全图自动切割
        private string CutIntsectLineAutoOper()
        {
            // Always empty, so CutIntsectLineAuto never sends a prompt.
            return "";
        }

        //线变换
        private string ChangeLineOper()
        {
            string valueStr = "";
            if (this.mark == 1)
            {
                // Step 1 selects the line. Step 2 carries only the precise-input hint, with no Esc
                // hint.
                valueStr = Properties.Resources.String_SelectLineItemTransform;

            }
            else if (this.mark == 2)
            {
                valueStr = Properties.Resources.String_DragFourPnts  
                            + "[" + Properties.Resources.String_PreciseInput + "(A)]";
            }
            else if (this.mark == 3)
            {
                valueStr = Properties.Resources.String_OverRight + "," 
                            + Properties.Resources.String_OrCancel + "(ESC)";
                // Rewind to 2 so steps 3, 3, 3 follow; the call sequence shows the prompts for
                // steps 1, 2, 3, 3.
                this.mark = 2;
            }
            return valueStr;
        }

        //旋转线
        private string RotateLineOper()
        {
            string valueStr = "";
            if (this.mark == 1)
            {
                // Same three-step structure as ChangeLineOper, with rotate-specific prompts for
                // steps 1 and 2.
                valueStr = Properties.Resources.String_SelectLineItemToRotate;

            }
            else if (this.mark == 2)
            {
                valueStr = Properties.Resources.String_LeftMouseDragToRotateLine 
                            + "[" + Properties.Resources.String_PreciseInput + "(A)]," 
                            + Properties.Resources.String_OrCancel + "(Esc)";
            }
            else if (this.mark == 3)
            {
                valueStr = Properties.Resources.String_OverRight + "," 
                            + Properties.Resources.String_OrCancel + "(Esc)";
                // Rewind to 2 so the step-3 text repeats on each further call.
                this.mark = 2;
            }
            return valueStr;
        }

        //线拓扑错误检查
        private string LineTopErrorOper()
        {
            // Always empty, like ClearShortLineOper, ClearOverlayLineOper, ClearSelfCrossOper,
            // ClearCutByMouseOper and LineToRegOper below, so none of these commands ever sends a
            // prompt.
            return "";
        }

        //清除短线头
        private string ClearShortLineOper()
        {
            return "";
        }

        //清除重叠线
        private string ClearOverlayLineOper()
        {
            return "";
        }
        //清除自相交
        private string ClearSelfCrossOper()
        {
            return "";
        }

        //清除切割超度
        private string ClearCutByMouseOper()
        {
            return "";
        }
        
        //线转面
        private string LineToRegOper()
        {
            // Always empty: LineToReg has a label in TypeToString but never sends a prompt.
            return "";
        }

        /// <summary>
        /// Public and static, so a caller can get a command's label without creating an instance;
        /// OutputKeyValue uses the result as the key. Variants that share a prefix resource get a
        /// parenthesised qualifier, which keeps their labels distinct.
        /// </summary>
        public static string TypeToString(LineOperType type)
        {
            // The ModifyLineParam label is the fallback: an undefined enum value matches no case
            // and returns it, so an out-of-range type reads as ModifyLineParam.
            string sRet = Properties.Resources.String_ModifyLineParameters;
            switch (type)
            {
                case LineOperType.ModifyLineParam:
                    sRet = Properties.Resources.String_ModifyLineParameters;
                    break;
                case LineOperType.ModifyLineAttribute:
                    sRet = Properties.Resources.String_ModifyLineAttribute;
                    break;
                case LineOperType.TakeArcFromLin:
                    sRet = Properties.Resources.String_LineFromArc;
                    break;
                case LineOperType.DeleteLine:
                    sRet = Properties.Resources.String_DeleteLine;
                    break;
                case LineOperType.MoveLine:
                    sRet = Properties.Resources.String_MoveLine;
                    break;
                case LineOperType.CopyLine:
                    sRet = Properties.Resources.String_CopyLine;
                    break;
                case LineOperType.CutLine:
                    // The three cut variants all start with String_CutLine, and the qualifier in
                    // parentheses (String_Break, String_NoBreak, String_CutALine) is what
                    // separates them.
                    sRet = Properties.Resources.String_CutLine + "(" + Properties.Resources.String_Break + ")";
                    break;
                case LineOperType.CutLineAdv:
                    sRet = Properties.Resources.String_CutLine + "(" + Properties.Resources.String_NoBreak + ")";
                    break;
                case LineOperType.CutLineRatio:
                    sRet = Properties.Resources.String_CutLine + "(" + Properties.Resources.String_CutALine + ")";
                    break;
                case LineOperType.JoinLine:
                    sRet = Properties.Resources.String_LinkLines;
                    break;
                case LineOperType.AddPointOnLine:
                    sRet = Properties.Resources.String_AddPointToLine;
                    break;
                case LineOperType.DeletePointOnLine:
                    sRet = Properties.Resources.String_DeletePointOnLine;
                    break;
                case LineOperType.MovePointOnLine:
                    sRet = Properties.Resources.String_MovePointOnLine;
                    break;
                case LineOperType.ProlongOrShorten:
                    // ProlongOrShorten, NearLineDef and NearLineAPnt share the
                    // String_LengthenShortenLine prefix and differ only in their bracketed
                    // qualifier.
                    sRet = Properties.Resources.String_LengthenShortenLine +"("+ Properties.Resources.String_ExtendLine +")";
                    break;
                case LineOperType.NearLineDef:
                    sRet = Properties.Resources.String_LengthenShortenLine + "(" + Properties.Resources.String_NearLine +")";
                    break;
                case LineOperType.NearLineAPnt:
                    sRet = Properties.Resources.String_LengthenShortenLine + "(" + Properties.Resources.String_AddPointToGeneratrix + ")";
                    break;
                case LineOperType.ChangeDirection:
                    sRet = Properties.Resources.String_ChangeLineDirection;
                    break;
                case LineOperType.AbstractLine:
                    sRet = Properties.Resources.String_RarefyLine;
                    break;
                case LineOperType.SmoothLine:
                    sRet = Properties.Resources.String_SmoothLin;
                    break;
                case LineOperType.BluntLineAngle:
                    sRet = Properties.Resources.String_BluntingLineChamfer;
                    break;
                case LineOperType.BluntAngle:
                    sRet = Properties.Resources.String_BluntingCorner;
                    break;
                case LineOperType.NodeConcent:
                    sRet = Properties.Resources.String_LineNodeAdjustment;
                    break;
                case LineOperType.CutIntsectLine:
                    // Both the selective and the non-selective intersection cut share
                    // String_IntersectionCut. Their prompt texts are identical, so this qualifier
                    // is the only thing that tells them apart.
                    sRet = Properties.Resources.String_IntersectionCut + "(" + Properties.Resources.String_CutGeneratrix + ")";
                    break;
                case LineOperType.CutIntsectLineRM:
                    sRet = Properties.Resources.String_IntersectionCut + "(" + Properties.Resources.String_UncutGeneratrix + ")";
                    break;
                case LineOperType.CutIntsectLineAuto:
                    sRet = Properties.Resources.String_IntersectionCut + "(" + Properties.Resources.String_EntireMapAutocut + ")";
                    break;
                case LineOperType.ChangeLine:
                    sRet = Properties.Resources.String_TransformLine;
                    break;
                case LineOperType.RotateLine:
                    sRet = Properties.Resources.String_RevolveLine;
                    break;
                case LineOperType.LineTopError:
                    // Five topology commands, from LineTopError through ClearCutByMouse, share
                    // String_LineTopologyProcess and are told apart by their qualifier.
                    sRet = Properties.Resources.String_LineTopologyProcess + "(" + Properties.Resources.String_LineTopologyCheck + ")";
                    break;
                case LineOperType.ClearShortLine:
                    sRet = Properties.Resources.String_LineTopologyProcess + "(" + Properties.Resources.String_RemoveMicroShortLine + ")";
                    break;
                case LineOperType.ClearOverlayLine:
                    sRet = Properties.Resources.String_LineTopologyProcess + "(" + Properties.Resources.String_RemoveOverlayLine + ")";
                    break;
                case LineOperType.ClearSelfCross:
                    sRet = Properties.Resources.String_LineTopologyProcess + "(" + Properties.Resources.String_RemoveOverlayCorSelfcross + ")";
                    break;
                case LineOperType.ClearCutByMouse:
                    sRet = Properties.Resources.String_LineTopologyProcess + "(" + Properties.Resources.String_RemoveOverlayCorSelfcrossMouse + ")";
                    break;
                case LineOperType.LineToReg:
                    // Last case. It uses a single resource string, with no prefix and qualifier.
                    sRet = Properties.Resources.String_LineToArcPolygon;
                    break;
            }
            return sRet;
        }
        
    }
}
