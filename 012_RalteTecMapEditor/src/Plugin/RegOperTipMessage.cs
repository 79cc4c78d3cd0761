/*
 * Builds the step-by-step prompts shown while a region editing tool is in use. An instance gets a
 * tool's numeric type and a map control at construction; each call to Process() moves a shared
 * step counter, mark, forward by one, and OutputKeyValue then picks the prompt for that tool and
 * step. The prompt is keyed by the tool's display name from TypeToString and passed to
 * InitPlugin.SetKeyValue, but only when the step has a non-empty prompt. Process(MouseButtons)
 * restarts the sequence on a right-click so the first-step prompt is produced again, and some step
 * methods rewrite mark so that one prompt repeats.
 */
using System.Windows.Forms;
using RalteTec.GISControl;
using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 规则面要素编辑工具类
    /// </summary>
    public class RegOperTipMessage
    {
        /// <summary>
        /// Step counter for the current tool. It is 0 before the first prompt and is incremented
        /// before each prompt is chosen, so step methods see 1 on the first call. MoveRegOper
        /// rewrites it, and Process(MouseButtons) resets it on a right-click.
        /// </summary>
        private int mark;
        /// <summary>
        /// Fixed at construction. It selects both the prompt method used by OutputKeyValue and the
        /// key text from TypeToString.
        /// </summary>
        private RegOperType operType;
        private MapControl mapCtrl;

        /// <summary>
        /// 声明规则面要素枚举类型
        /// </summary>
        public enum RegOperType
        {
            /// <summary>
            /// Values are numbered 0 to 27 in declaration order, and the constructor's int is
            /// mapped by that order. For example, 3 gives MoveReg and 27 gives RegTopError.
            /// Inserting or reordering members changes which tool a caller's number selects.
            /// </summary>
            EditRegParam,
            EditRegAtt,
            DeleteReg,
            MoveReg,
            CopyReg,
            MovePointOnLine1,
            AddPointOnLine1,
            DeletePointOnLine1,
            AbstractLine1,
            SmoothLine1,
            WholeSparse,
            RegSplit,
            RegSplitByLin,
            RegUnion,
            RotateFeature,
            ZoomFeature,
            CollectionOfUnion,
            CollectionOfInter,
            OppCollOfInter,
            Wipe,
            WipeOutside,
            TopReg,
            AutoSearchChildReg,
            HandSearchChildReg,
            EditRegLabel,
            RegLabelCombine,
            ArcToLine,
            RegTopError,
        }

        /// <summary>
        /// RegOperTipMessage类的构造函数
        /// </summary>
        /// <param name="type"></param>
        /// <param name="mapCtrl"></param>
        public RegOperTipMessage(int type, MapControl mapCtrl)
        {
            // Starting at 0 means the first OutputKeyValue call raises mark to 1 and yields the
            // first-step prompt.
            this.mark = 0;
            // The cast is unchecked. An int outside 0 to 27 becomes an unnamed enum value, which
            // matches no case in OutputKeyValue, so no prompt is ever output. TypeToString then
            // falls back to its default key.
            this.operType = (RegOperType)type;
            this.mapCtrl = mapCtrl;
        }

        /// <summary>
        /// 规则面要素编辑工具操作步骤
        /// </summary>
        public void Process()
        {
            // Each call advances exactly one step, so the caller must call this once per completed
            // user action to keep prompts in step.
            OutputKeyValue();
        }

        /// <summary>
        /// 操作过程中单击右键处理
        /// </summary>
        /// <param name="mb"></param>
        public void Process(MouseButtons mb)
        {
            // Any other button leaves mark unchanged and produces no output.
            if (MouseButtons.Right == mb)
            {
                // Resetting to 0 before OutputKeyValue increments it gives mark 1, so the
                // first-step prompt is produced again. For example, MoveReg at mark 3 goes back to
                // the prompt asking to select a region.
                this.mark = 0;
                OutputKeyValue();
            }
        }

        /// <summary>
        /// 输出操作提示
        /// </summary>
        /// <param name="bl"></param>
        private void OutputKeyValue(bool bl = true)
        {
            // The increment comes before the prompt is chosen. A fresh instance therefore shows
            // the step 1 text on its first call, not step 0.
            this.mark++;
            // The key is computed on every call, even when the step has no prompt and nothing is
            // sent.
            string strKey = TypeToString(this.operType);
            string strValue = "";

            // Each handler reads mark and returns an empty string for steps it has no text for.
            // MoveRegOper also writes mark back to keep its repeating step.
            switch (operType)
            {
                case RegOperType.EditRegParam:
                    strValue = EditRegParamOper();
                    break;

                case RegOperType.EditRegAtt:
                    strValue = EditRegAttOper();
                    break;

                case RegOperType.DeleteReg:
                    strValue = DeleteRegOper();
                    break;

                case RegOperType.MoveReg:
                    strValue = MoveRegOper();
                    break;

                case RegOperType.CopyReg:
                    strValue = CopyRegOper();
                    break;

                case RegOperType.MovePointOnLine1:
                    strValue = MovePointOnLine1Oper();
                    break;

                case RegOperType.AddPointOnLine1:
                    strValue = AddPointOnLine1Oper();
                    break;

                case RegOperType.DeletePointOnLine1:
                    strValue = DeletePointOnLine1Oper();
                    break;

                case RegOperType.AbstractLine1:
                    strValue = AbstractLine1Oper();
                    break;

                case RegOperType.SmoothLine1:
                    strValue = SmoothLine1Oper();
                    break;

                case RegOperType.WholeSparse:
                    strValue = WholeSparseOper();
                    break;

                case RegOperType.RegSplit:
                    strValue = RegSplitOper();
                    break;

                case RegOperType.RegSplitByLin:
                    strValue = RegSplitByLinOper();
                    break;

                case RegOperType.RegUnion:
                    strValue = RegUnionOper();
                    break;

                case RegOperType.RotateFeature:
                    strValue = RotateFeatureOper();
                    break;

                case RegOperType.ZoomFeature:
                    strValue = ZoomFeatureOper();
                    break;

                case RegOperType.CollectionOfUnion:
                    strValue = CollectionOfUnionOper();
                    break;

                case RegOperType.CollectionOfInter:
                    strValue = CollectionOfInterOper();
                    break;

                case RegOperType.OppCollOfInter:
                    strValue = OppCollOfInterOper();
                    break;

                case RegOperType.Wipe:
                    strValue = WipeOper();
                    break;

                case RegOperType.WipeOutside:
                    strValue = WipeOutsideOper();
                    break;

                case RegOperType.TopReg:
                    strValue = TopRegOper();
                    break;

                case RegOperType.AutoSearchChildReg:
                    strValue = AutoSearchChildRegOper();
                    break;

                case RegOperType.HandSearchChildReg:
                    strValue = HandSearchChildRegOper();
                    break;

                case RegOperType.EditRegLabel:
                    strValue = EditRegLabelOper();
                    break;

                case RegOperType.RegLabelCombine:
                    strValue = RegLabelCombineOper();
                    break;

                case RegOperType.ArcToLine:
                    strValue = ArcToLineOper();
                    break;

                case RegOperType.RegTopError:
                    strValue = RegTopErrorOper();
                    break;
            }
            // An empty result means this tool has no prompt for the current step, so SetKeyValue
            // is not called at all.
            if (strValue != "")
            {
                // A carriage return and line feed are appended to every value sent under the
                // tool's key.
                InitPlugin.SetKeyValue(strKey, strValue+"\r\n");
            }
        }
        /// <summary>
        /// 修改规则面属性提示信息
        /// </summary>
        /// <returns></returns>
        private string EditRegParamOper()
        {
            string strValue = "";
            // Only step 1 has text: click one region, or drag to modify in batch. From step 2 on,
            // the result is empty and nothing is output until a right-click resets mark.
            if (mark == 1)
            {
                strValue = Resources.String_ClickModifySingleReg + "," + Resources.String_LugToBatchModify;
            }
            return strValue;
        }

        /// <summary>
        /// 修改规则面属性结构提示信息
        /// </summary>
        /// <returns></returns>
        private string EditRegAttOper()
        {
            // Returns the same step 1 text as EditRegParamOper, and is likewise silent after the
            // first step.
            string strValue = "";
            if (mark == 1)
            {
                strValue = Resources.String_ClickModifySingleReg + "," + Resources.String_LugToBatchModify;
            }
            return strValue;
        }

        /// <summary>
        /// 删除规则面提示信息
        /// </summary>
        /// <returns></returns>
        private string DeleteRegOper()
        {
            // Only step 1 prompts: click to delete one region, or batch delete. Later steps
            // produce no output.
            string strValue = "";
            if (mark == 1)
            {
                strValue = Resources.String_ClickDeleteSingleReg + "," + Resources.String_BatchedDelete;
            }
            return strValue;
        }

        /// <summary>
        /// 移动规则面提示信息
        /// </summary>
        /// <returns></returns>
        private string MoveRegOper()
        {
            // Three prompts in order: select the region, then click to move with an A key for
            // exact location or ESC to cancel, then a continue prompt that also offers finishing.
            string strValue = "";
            if (mark == 1)
            {
                strValue = Resources.String_SelectRegItemToMove;
            }
            else if (mark == 2)
            {
                strValue = Resources.String_MoveOnClick + "[" + Resources.String_PinpointLocate + "(A)]," + Resources.String_OrCancel + "(ESC)";
            }
            else if (mark == 3)
            {
                strValue = Resources.String_PressLButtonToMove + "[" + Resources.String_PinpointLocate + "(A)]," + Resources.String_OrFinish + "/" + Resources.String_Cancel + "(ESC)";
                // Setting mark back to 2 means the next call increments it to 3 again. The
                // sequence runs 1, 2, 3, 3, 3, …, so the continue prompt repeats for every further
                // move until a right-click restarts it.
                this.mark = 2;
            }

            return strValue;
        }

        /// <summary>
        /// 复制规则面提示信息
        /// </summary>
        /// <returns></returns>
        private string CopyRegOper()
        {
            // Same three prompts as moving, with copy wording. Mark is not rewritten here, so a
            // fourth or later call reaches mark 4 or more, matches no branch and outputs nothing
            // until a right-click resets it.
            string strValue = "";
            if (mark == 1)
            {
                strValue = Resources.String_SelectRegItemToCopy;
            }
            else if (mark == 2)
            {
                strValue = Resources.String_DragRegItemTo + "[" + Resources.String_PinpointLocate + "(A)]," + Resources.String_OrCancel + "(ESC)";
            }
            else if (mark == 3)
            {
                strValue = Resources.String_GoOnDragRegItem + "[" + Resources.String_PinpointLocate + "(A)]," + Resources.String_OrFinish + "/" + Resources.String_Cancel + "(ESC)";
            }
            return strValue;
        }

        /// <summary>
        /// 规则面边界节点移动提示信息
        /// </summary>
        /// <returns></returns>
        private string MovePointOnLine1Oper()
        {
            // Steps: pick a boundary or ESC, then drag a node with A for precise input, then a
            // continue prompt. The continue prompt is chosen for any mark of 3 or more, so it
            // repeats for each further node without touching mark.
            string strValue = "";
            if (mark == 1)
            {
                strValue = Resources.String_SelectRegBoundaryModifyNodeOrCancel + "(ESC)";
            }
            else if (mark == 2)
            {
                strValue = Resources.String_SelectANodeToDrag + "[" + Resources.String_PreciseInput + "(A)]," + Resources.String_OrCancel + "(ESC)";
            }
            else if (mark >= 3)
            {
                strValue = Resources.String_GoOnSelectNodeToDrag + "[" + Resources.String_PreciseInput + "(A)]," + Resources.String_OrFinish + "/" + Resources.String_Cancel + "(ESC)";
            }
            return strValue;
        }

        /// <summary>
        /// 规则面边界节点增加提示信息
        /// </summary>
        /// <returns></returns>
        private string AddPointOnLine1Oper()
        {
            // Same pattern as node moving. Step 1 picks the boundary, step 2 adds a node, and
            // every step from 3 on repeats the continue/finish prompt.
            string strValue = "";
            if (mark == 1)
            {
                strValue = Resources.String_SelectRegBoundaryAddNodeOrCancel + "(ESC)";
            }
            else if (mark == 2)
            {
                strValue = Resources.String_AddNodeToRegBoundary + "," + Resources.String_OrCancel + "(ESC)";
            }
            else if (mark >= 3)
            {
                strValue = Resources.String_GoOnAddNodeToRegBoundary + "," + Resources.String_OrFinish + "/" + Resources.String_Cancel + "(ESC)";
            }
            return strValue;
        }

        /// <summary>
        /// 规则面边界节点删除提示信息
        /// </summary>
        /// <returns></returns>
        private string DeletePointOnLine1Oper()
        {
            // Same pattern for node deletion. The mark >= 3 branch keeps the continue prompt for
            // any number of further deletions.
            string strValue = "";
            if (mark == 1)
            {
                strValue = Resources.String_SelectRegBoundaryDeleteNodeOrCancel + "(ESC)";
            }
            else if (mark == 2)
            {
                strValue = Resources.String_SelectANodeRegBoundaryDelete + "," + Resources.String_OrCancel + "(ESC)";
            }
            else if (mark >= 3)
            {
                strValue = Resources.String_GoOnSelectANodeRegBoundaryDelete + "," + Resources.String_OrFinish + "/" + Resources.String_Cancel + "(ESC)";
            }
            return strValue;
        }

        /// <summary>
        /// 规则面边界抽稀操作提示信息
        /// </summary>
        /// <returns></returns>
        private string AbstractLine1Oper()
        {
            string strValue = "";
            // Two steps: select one region, then set the rarefy factor and confirm. From step 3
            // on, the result is empty, so nothing is output.
            if (this.mark == 1)
            {
                strValue = Resources.String_SelectSingleRegRarefyBoundary;
            }
            else if (this.mark == 2)
            {
                strValue = Resources.String_SetRarefyFactorClickOK;
            }
            return strValue;
        }

        /// <summary>
        /// 规则面边界光滑操作提示信息
        /// </summary>
        /// <returns></returns>
        private string SmoothLine1Oper()
        {
            // Step 2 reuses the rarefy factor text, so the smoothing and rarefying tools show the
            // same second prompt. Later steps are silent.
            string strValue = "";
            if (this.mark == 1)
            {
                strValue = Resources.String_SelectRegionToSmoothBoundary;
            }
            else if (this.mark == 2)
            {
                strValue = Resources.String_SetRarefyFactorClickOK;
            }
            return strValue;
        }

        /// <summary>
        /// 规则面全面抽稀操作提示信息
        /// </summary>
        /// <returns></returns>
        private string WholeSparseOper()
        {
            // Like AbstractLine1Oper, but step 1 allows one or several regions. Step 2 shares the
            // factor prompt, and steps 3 and on are silent.
            string strValue = "";
            if (mark == 1)
            {
                strValue = Resources.String_SelectSingleSeveralRegRarefyBoundary;
            }
            else if (mark == 2)
            {
                strValue = Resources.String_SetRarefyFactorClickOK;
            }
            return strValue;
        }

        /// <summary>
        /// 规则面以线要素分割操作提示信息
        /// </summary>
        /// <returns></returns>
        private string RegSplitOper()
        {
            string strValue = "";
            // A single prompt to select the dividing line item. Every later step returns empty.
            if (mark == 1)
            {
                strValue = Resources.String_SelectLineItemToDivideReg;
            }
            return strValue;
        }

        /// <summary>
        /// 规则面以线型分割操作提示信息
        /// </summary>
        /// <returns></returns>
        private string RegSplitByLinOper()
        {
            string strValue = "";
            // Point entry for the drawn dividing line: the first point, then the second point with
            // ESC, then a next-point prompt with finish/cancel for every mark of 3 or more. A
            // offers precise coordinate input at each step.
            if (mark == 1)
            {
                strValue = Resources.String_InputFirstPnt + "[" + Resources.String_PreciseInput + "(A)]";
            }
            else if (mark == 2)
            {
                strValue = Resources.String_InputSecondPnt + "[" + Resources.String_PreciseInput + "(A)]," + Resources.String_OrCancel + "(ESC)";
            }
            else if (mark >= 3)
            {
                strValue = Resources.String_InputNextPnt + "[" + Resources.String_PreciseInput + "(A)]," + Resources.String_OrFinish + "/" + Resources.String_Cancel + "(ESC)";
            }
            return strValue;
        }

        /// <summary>
        /// 规则面合并操作提示信息
        /// </summary>
        /// <returns></returns>
        private string RegUnionOper()
        {
            // The reference region that survives the merge is chosen at step 1. Each later step
            // asks for another region to merge into it, and from step 3 on the finish/cancel
            // option is added.
            string strValue = "";
            if (mark == 1)
            {
                strValue = Resources.String_SelectRefRegAfterMerging;
            }
            else if (mark == 2)
            {
                strValue = Resources.String_SelectRegItemToMergeToRefReg;
            }
            else if (mark >= 3)
            {
                strValue = Resources.String_SelectRegItemToMergeToRefReg + "," + Resources.String_OrFinish + "/" + Resources.String_Cancel + "(ESC)";
            }
            return strValue;
        }

        /// <summary>
        /// 规则面旋转操作提示信息
        /// </summary>
        /// <returns></returns>
        private string RotateFeatureOper()
        {
            // Steps: select the region, then drag with the left button to rotate (A for precise
            // input, ESC to cancel), then a finished-or-cancel prompt.
            string strValue = "";
            if (mark == 1)
            {
                strValue = Resources.String_SelectRegItemToRotate;
            }
            else if (mark == 2)
            {
                strValue = Resources.String_LeftButtonDragToRotateReg + "[" + Resources.String_PreciseInput + "(A)]," + Resources.String_OrCancel + "(ESC)";
            }
            else if (mark == 3)
            {
                strValue = Resources.String_Finished + "," + Resources.String_OrCancel + "(ESC)";
                // Mark is already 3 here, so this assignment leaves it unchanged. The next call
                // raises it to 4, which matches no branch, so later steps produce no output until
                // a right-click.
                this.mark = 3;
            }
            return strValue;
        }

        /// <summary>
        /// 规则面缩放操作提示信息
        /// </summary>
        /// <returns></returns>
        private string ZoomFeatureOper()
        {
            // Steps: select the region, drag its four points with A for precise input (no ESC
            // option in this step), then a finished-or-cancel prompt.
            string strValue = "";
            if (mark == 1)
            {
                strValue = Resources.String_SelectRegItemTransform;
            }
            else if (mark == 2)
            {
                strValue = Resources.String_DragFourPntsForReg + "[" + Resources.String_PreciseInput + "(A)]";
            }
            else if (mark == 3)
            {
                strValue = Resources.String_Finished + "," + Resources.String_OrCancel + "(ESC)";
                // As in rotation, mark stays 3 and the next call reaches 4, which yields an empty
                // string and no output.
                this.mark = 3;
            }
            return strValue;
        }

        /// <summary>
        /// 构面并操作提示信息
        /// </summary>
        /// <returns></returns>
        private string CollectionOfUnionOper()
        {
            // Only step 1 prompts, asking which region holds the union result. Every later step is
            // silent.
            string strValue = "";
            if (mark == 1)
            {
                strValue = Resources.String_SelectRefRegAsMergeResult;
            }
            return strValue;
        }

        /// <summary>
        /// 构面交操作提示信息
        /// </summary>
        /// <returns></returns>
        private string CollectionOfInterOper()
        {
            // Only step 1 prompts, asking which region holds the intersection result.
            string strValue = "";
            if (mark == 1)
            {
                strValue = Resources.String_SelectRefRegAsIntersectionResult;
            }
            return strValue;
        }

        /// <summary>
        /// 构面异或操作提示信息
        /// </summary>
        /// <returns></returns>
        private string OppCollOfInterOper()
        {
            // Only step 1 prompts, asking which region holds the result of this operation.
            string strValue = "";
            if (mark == 1)
            {
                strValue = Resources.String_SelectRefRegAsOppCollOfInterResult;
            }
            return strValue;
        }

        /// <summary>
        /// 裁剪操作提示信息
        /// </summary>
        /// <returns></returns>
        private string WipeOper()
        {
            // Only step 1 prompts, asking which region is the reference for the wipe result.
            string strValue = "";
            if (mark == 1)
            {
                strValue = Resources.String_SelectRefRegAsWipeResult;
            }
            return strValue;
        }

        /// <summary>
        ///  擦除操作提示信息
        /// </summary>
        /// <returns></returns>
        private string WipeOutsideOper()
        {
            // Only step 1 prompts, asking which region is the reference for the outside-wipe
            // result.
            string strValue = "";
            if (mark == 1)
            {
                strValue = Resources.String_SelectRefRegAsWipeOutsideResult;
            }
            return strValue;
        }

        /// <summary>
        /// 拓扑重建操作提示信息
        /// </summary>
        /// <returns></returns>
        private string TopRegOper()
        {
            // Returns empty for every mark, so this tool never reaches SetKeyValue.
            string strValue = "";

            return strValue;
        }

        /// <summary>
        /// 自动搜索子规则区操作提示信息
        /// </summary>
        /// <returns></returns>
        private string AutoSearchChildRegOper()
        {
            // Returns empty for every mark, so no prompt is output for this tool at any step.
            string strValue = "";

            return strValue;
        }

        /// <summary>
        /// 手工搜索子规则区操作提示信息
        /// </summary>
        /// <returns></returns>
        private string HandSearchChildRegOper()
        {
            // Only step 1 prompts, asking for the parent region from which sub-regions are picked.
            // Later steps are silent.
            string strValue = "";
            if (mark == 1)
            {
                strValue = Resources.String_SelectMotherRegForPickSubReg;
            }

            return strValue;
        }

        /// <summary>
        /// 制作规则面点操作提示信息
        /// </summary>
        /// <returns></returns>
        private string EditRegLabelOper()
        {
            // Returns empty for every mark, so this tool never outputs a prompt.
            string strValue = "";

            return strValue;
        }

        /// <summary>
        /// 规则面标注点合并操作提示信息
        /// </summary>
        /// <returns></returns>
        private string RegLabelCombineOper()
        {
            // Returns empty for every mark, so no prompt is output.
            string strValue = "";

            return strValue;
        }

        /// <summary>
        /// 规则面边界转线提示信息
        /// </summary>
        /// <returns></returns>
        private string ArcToLineOper()
        {
            // Returns empty for every mark, so no prompt is output.
            string strValue = "";

            return strValue;
        }

        /// <summary>
        /// 规则面拓扑错误检查提示信息
        /// </summary>
        /// <returns></returns>
        private string RegTopErrorOper()
        {
            // Returns empty for every mark, so no prompt is output.
            string strValue = "";

            return strValue;
        }
        /// <summary>
        /// 规则面操作类型转换提示信息
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string TypeToString(RegOperType type)
        {
            // Public and static, so callers can get a tool's display name without an instance. The
            // initial value is the fallback for an enum value with no case, such as one cast from
            // an out-of-range int, which yields the same name as EditRegParam.
            string strValue = Resources.String_ModifyRegionParms;
            switch (type)
            {
                case RegOperType.EditRegParam:
                    strValue = Resources.String_ModifyRegionParms;
                    break;

                case RegOperType.EditRegAtt:
                    strValue = Resources.String_ModifyRegionAtt;
                    break;

                case RegOperType.DeleteReg:
                    strValue = Resources.String_DeleteRegion;
                    break;

                case RegOperType.MoveReg:
                    strValue = Resources.String_MoveRegion;
                    break;

                case RegOperType.CopyReg:
                    strValue = Resources.String_CopyRegion;
                    break;

                case RegOperType.MovePointOnLine1:
                    strValue = Resources.String_RegionBoundaryMovePoint;
                    break;

                case RegOperType.AddPointOnLine1:
                    strValue = Resources.String_RegionBoundaryAddPoint;
                    break;

                case RegOperType.DeletePointOnLine1:
                    strValue = Resources.String_RegionBoundaryDeletePoint;
                    break;

                case RegOperType.AbstractLine1:
                    strValue = Resources.String_RegionBoundarySimplify;
                    break;

                case RegOperType.SmoothLine1:
                    strValue = Resources.String_RegionBoundarySmooth;
                    break;

                case RegOperType.WholeSparse:
                    strValue = Resources.String_WholeRegRarefy;
                    break;

                case RegOperType.RegSplit:
                    strValue = Resources.String_DivideRegionbyLine;
                    break;

                case RegOperType.RegSplitByLin:
                    strValue = Resources.String_DivideRegionbyDrawingLine;
                    break;

                case RegOperType.RegUnion:
                    strValue = Resources.String_UnionRegion;
                    break;

                case RegOperType.RotateFeature:
                    strValue = Resources.String_RotatePolygon;
                    break;

                case RegOperType.ZoomFeature:
                    strValue = Resources.String_ZoomPolygon;
                    break;

                case RegOperType.CollectionOfUnion:
                    strValue = Resources.String_Union;
                    break;

                case RegOperType.CollectionOfInter:
                    strValue = Resources.String_Intersection;
                    break;

                case RegOperType.OppCollOfInter:
                    strValue = Resources.String_OppCollOfInter;
                    break;

                case RegOperType.Wipe:
                    strValue = Resources.String_Wipe;
                    break;

                case RegOperType.WipeOutside:
                    strValue = Resources.String_WipeOutside;
                    break;

                case RegOperType.TopReg:
                    strValue = Resources.String_TopologyRebuild;
                    break;

                case RegOperType.AutoSearchChildReg:
                    strValue = Resources.String_AutoSearchSubRegion;
                    break;

                case RegOperType.HandSearchChildReg:
                    strValue = Resources.String_ManualPickSubRegion;
                    break;

                case RegOperType.EditRegLabel:
                    strValue = Resources.String_CreateLabelPoint;
                    break;

                case RegOperType.RegLabelCombine:
                    strValue = Resources.String_LabelPointsMerge;
                    break;

                case RegOperType.ArcToLine:
                    strValue = Resources.String_RegionBoundarytoLine;
                    break;

                case RegOperType.RegTopError:
                    strValue = Resources.String_RegionTopologyErrorsChecking;
                    break;

            }
            // Each of the 28 named values has its own case, so the fallback is reached only by
            // unnamed values.
            return strValue;
        }

    }
}
