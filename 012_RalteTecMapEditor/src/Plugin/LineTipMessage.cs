/*
 * Builds step-by-step prompt text for the line-drawing tools and writes it through
 * InitPlugin.SetKeyValue. The counter mark goes up by one on every Process() call and every left
 * click. A right click resets it to 0 and then raises it to 1, which shows the first-step prompt
 * again. OutputKeyValue picks a per-type builder from linType; each builder turns the current mark
 * into a string made from resource texts, and an empty result writes nothing. The keyboard
 * overload never touches mark. It only passes the key to HotKeyHelp for the accurate-input group.
 */
using System;
using RalteTec.GISControl;
using System.Windows.Forms;
using RalteTec.Desktop.UI.Controls;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 线编辑提示输出类
    /// </summary>
    public class LineTipMessage
    {
        #region 私有属性

        /// <summary>
        /// 操作步骤标记
        /// </summary>
        private int mark;

        /// <summary>
        /// 线编辑类型
        /// </summary>
        private LineInputType linType;
        /// <summary>
        /// Only the keyboard overload of Process uses this, to reach the map control's
        /// HotKeyManage.
        /// </summary>
        private MapControl mapCtrl;
        #endregion

        /// <summary>
        /// The integer is cast to LineInputType without a range check. A value outside 0–16 matches
        /// no case in OutputKeyValue, so it never prints a prompt, and TypeToString labels it as a
        /// polyline.
        /// </summary>
        public LineTipMessage(int type,MapControl mapCtrl)
        {
            // Starting at 0 means the first Process call or left click raises mark to 1, which
            // gets the first-step prompt.
            mark = 0;
            // The type is fixed for the object's lifetime; all later prompts are chosen from it.
            linType = (LineInputType)type;
			this.mapCtrl = mapCtrl;
        }

        #region 公有方法

        /// <summary>
        /// 根据绘制过程输出提示信息
        /// </summary>
        public void Process()
        {
            // Moves forward one step, the same as a left click.
            OutputKeyValue(true);
        }

		/// <summary>
		/// 当绘制精确输入时（需调用此函数）
		/// </summary>
		/// <param name="e"></param>
		public void Process(System.Windows.Forms.KeyEventArgs e)
		{
			// A new HotKeyHelp is built over the map control's hot key manager for every key
			// event.
			HotKeyHelp ahelp = new HotKeyHelp(mapCtrl.HotKeyManage);
			// Checks the key against the AccurateInput group. The step counter is not changed, so
			// the next mouse-driven prompt follows on from where it was.
			ahelp.IsHotKey(ahelp.InputEditGroup.AccurateInput, e);
		}
        /// <summary>
        /// Raises mark before building the text, so the builders see the new step number. For
        /// example, a fresh object prints the step-1 prompt on its first call.
        /// </summary>
        private void OutputKeyValue(bool bl = true)
        {
            // mark has no upper bound; builders treat every value at or above their last step
            // alike by using >=.
            mark++;

            // 线编辑类型
            string type = LineTipMessage.TypeToString(linType);

            // 步骤
            string value = "";

            // The case chosen here decides which builder reads mark. Random, Bezier, Double and
            // VerLine all share the polyline prompts in RandomInput.
            switch (linType)
            {
                /// 任意折线
                case LineInputType.Random:
                /// 平滑曲线
                case LineInputType.Bezier:
                /// 双线
                case LineInputType.Double:
                /// 分割线
                case LineInputType.VerLine:
                    {
                        value = RandomInput();
                        break;
                    }
                /// 圆弧(中心半径弧)
                case LineInputType.ArcCenter:
                    {
                        value = ArcCenterInput();
                        break;
                    }
                /// 圆弧（三点弧）
                case LineInputType.ArcThreePnt:
                    {
                        value = ArcThreePntInput();
                        break;
                    }
                /// 矩形
                case LineInputType.Rectangle:
                    {
                        value = RectangleInput();
                        break;
                    }
                /// 平行四边形
                case LineInputType.Paralle:
                    {
                        value = ParalleInput();
                        break;
                    }
                /// 圆(中心半径圆)
                case LineInputType.CircleCenter:
                    {
                        value = CircleCenterInput();
                        break;
                    }
                /// 圆（内接三角形圆）
                case LineInputType.InscribedCircle:
                    {
                        value = InscribedCircleInput();
                        break;
                    }
                /// 圆（外接三角形圆）
                case LineInputType.CircumCircle:
                    {
                        value = CircumCircleInput();
                        break;
                    }
                /// 椭圆
                case LineInputType.Ellipse:
                    {
                        value = EllipseInput();
                        break;
                    }
                /// 正交矩形
                case LineInputType.VertRectangle:
                    {
                        value = VertRectangleInput();
                        break;
                    }
                /// 点连线
                case LineInputType.LinkNode:
                    {
                        value = LinkNodeInput();
                        break;
                    }
                ///线合并
                case LineInputType.CombineInput:
                    {
                        value = CombLineInput();
                        break;
                    }
                /// 平行线编辑
                case LineInputType.ParalleLine:
                    {
                        value = ParallelLineInput();
                        break;
                    }
                /// 键盘输入
                case LineInputType.KeyBoardInput:
                    {
                        value = KeyBoardLineInput();
                        break;
                    }
            }
            // An empty string means the type has no prompt for this step. Examples are ParalleLine
            // after step 1, KeyBoardInput after step 1 and Ellipse from step 4 on; nothing is
            // written in those cases.
            if (value != "")
            {
                // The type label is the key and the prompt is the value, with CRLF added so that
                // successive prompts land on separate lines.
                InitPlugin.SetKeyValue(type, value + "\r\n");
            }
        }

        /// <summary>
        /// 当鼠标操作时（需调用此函数）
        /// </summary>
        /// <param name="mb"></param>
        public void Process(MouseButtons mb)
        {
            // 鼠标左键按下
            if (mb == MouseButtons.Left)
            {
                // A left click counts as one more input step.
                OutputKeyValue(true);
            }

            // 鼠标右键按下
            else if (mb == MouseButtons.Right)
            {
                // Resets the sequence. OutputKeyValue then raises mark from 0 to 1, so a right
                // click always shows the first-step prompt. Buttons other than left and right
                // change nothing.
                mark = 0;
                OutputKeyValue(true);
            }
        }

        #endregion

        #region 各种提示信息显示（输入）

        /// <summary>
        /// 任意折线/平滑曲线/双线/分割线
        /// </summary>
        /// <returns></returns>
        private string RandomInput()
        {
            // Prompt stages for the free-form line types. Step 1 asks for the first point and
            // offers precise input (A) and parameter input (D). Step 2 asks for the next point
            // with cancel. Step 3 adds finish. Step 4 and on also offer closing (Z).
            string value = "";

            if (mark == 1)
            {
                value = Properties.Resources.String_InputFirstPnt + "[" + Properties.Resources.String_PreciseInput + "(A)," + Properties.Resources.String_ParamsInput + "(D)]";
            }
            else if (mark == 2)
            {
                // From step 2 on, parameter input (D) is no longer offered; only precise input (A)
                // stays.
                value = Properties.Resources.String_InputNextPnt + "[" + Properties.Resources.String_PreciseInput + "(A)]," + Properties.Resources.String_OrCancel + "(ESC)";
            }
            else if (mark == 3)
            {
                value = Properties.Resources.String_InputNextPnt + "[" + Properties.Resources.String_PreciseInput + "(A)]," + Properties.Resources.String_OrFinish + "/" + Properties.Resources.String_Cancel + "(ESC)";
            }
            else if (mark >= 4)
            {
                // This prompt repeats for every later step, since the test is >= 4.
                value = Properties.Resources.String_InputNextPnt + "[" + Properties.Resources.String_PreciseInput + "(A)]," + Properties.Resources.String_OrFinish + "/" + Properties.Resources.String_Close + "(Z)/" + Properties.Resources.String_Cancel + "(ESC)";
            }

            // Stays empty only when mark is 0 or below, which OutputKeyValue never passes because
            // it increments first.
            return value;

        }

        /// <summary>
        /// 三点弧
        /// </summary>
        /// <returns></returns>
        private string ArcThreePntInput()
        {
            // A three-point arc asks for a point at steps 1 to 3, then reports finished from step
            // 4 on.
            string value = "";

            if (mark == 1)
            {
                value = Properties.Resources.String_InputFirstPnt + "[" + Properties.Resources.String_PreciseInput + "(A)," + Properties.Resources.String_ParamsInput + "(D)]";
            }
            else if (mark == 2)
            {
                value = Properties.Resources.String_InputNextPnt + "[" + Properties.Resources.String_PreciseInput + "(A)]," + Properties.Resources.String_OrCancel + "(ESC)";
            }
            else if (mark == 3)
            {
                // Steps 2 and 3 show identical text, because both ask for a further point.
                value = Properties.Resources.String_InputNextPnt + "[" + Properties.Resources.String_PreciseInput + "(A)]," + Properties.Resources.String_OrCancel + "(ESC)";
            }
            else if (mark >= 4)
            {
                // From step 4 on there are no more points to ask for; only the finished message
                // with a cancel option remains.
                value = Properties.Resources.String_Finished + "," + Properties.Resources.String_OrCancel + "(ESC)";
            }

            return value;
        }

        /// <summary>
        /// 中心半径弧
        /// </summary>
        /// <returns></returns>
        private string ArcCenterInput()
        {
            // Step 1 asks for the centre, step 2 for the radius, step 3 for the arc, and step 4 on
            // reports finished.
            string value = "";

            if (mark == 1)
            {
                value = Properties.Resources.String_InputTheCentreOfACircle + "[" + Properties.Resources.String_PreciseInput + "(A)," + Properties.Resources.String_ParamsInput + "(D)]";
            }
            else if (mark == 2)
            {
                // After the centre, the radius is asked for with precise input and cancel, but
                // without parameter input.
                value = Properties.Resources.String_InputRadius + "[" + Properties.Resources.String_PreciseInput + "(A)]," + Properties.Resources.String_OrCancel + "(ESC)";
            }
            else if (mark == 3)
            {
                value = Properties.Resources.String_InputArc + "[" + Properties.Resources.String_PreciseInput + "(A)]," + Properties.Resources.String_OrCancel + "(ESC)";
            }
            else if (mark >= 4)
            {
                // Every step past the third repeats the finished message.
                value = Properties.Resources.String_Finished + "," + Properties.Resources.String_OrCancel + "(ESC)";
            }

            return value;
        }

        /// <summary>
        /// 矩形
        /// </summary>
        /// <returns></returns>
        private string RectangleInput()
        {
            // Only two stages: the first corner, then the diagonal corner for every later step. No
            // finished text is ever shown.
            string value = "";

            if (mark == 1)
            {
                value = Properties.Resources.String_InputFirstPnt + "[" + Properties.Resources.String_PreciseInput + "(A)," + Properties.Resources.String_ParamsInput + "(D)]";
            }
            else if (mark >= 2)
            {
                // Because the test is >= 2, repeated clicks keep asking for the diagonal point.
                value = Properties.Resources.String_InputDiagonalPnt + "[" + Properties.Resources.String_PreciseInput + "(A)]," + Properties.Resources.String_OrCancel + "(ESC)";
            }

            return value;
        }

        /// <summary>
        /// 平行四边
        /// </summary>
        /// <returns></returns>
        private string ParalleInput()
        {
            // A parallelogram asks for three points in turn, then reports finished from step 4 on.
            string value = "";

            if (mark == 1)
            {
                value = Properties.Resources.String_InputFirstPnt + "[" + Properties.Resources.String_PreciseInput + "(A)," + Properties.Resources.String_ParamsInput + "(D)]";
            }
            else if (mark == 2)
            {
                value = Properties.Resources.String_InputSecondPnt + "[" + Properties.Resources.String_PreciseInput + "(A)]," + Properties.Resources.String_OrCancel + "(ESC)";
            }
            else if (mark == 3)
            {
                // The third point is the last input before the finished message.
                value = Properties.Resources.String_InputThirdPnt + "[" + Properties.Resources.String_PreciseInput + "(A)]," + Properties.Resources.String_OrCancel + "(ESC)";
            }
            else if (mark >= 4)
            {
                value = Properties.Resources.String_Finished + "," + Properties.Resources.String_OrCancel + "(ESC)";
            }

            return value;
        }

        /// <summary>
        /// 中心半径圆
        /// </summary>
        /// <returns></returns>
        private string CircleCenterInput()
        {
            // A centre-radius circle needs two inputs. Step 1 asks for the centre, step 2 for the
            // radius, and step 3 on reports finished.
            string value = "";

            if (mark == 1)
            {
                value = Properties.Resources.String_InputTheCentreOfACircle + "[" + Properties.Resources.String_PreciseInput + "(A)," + Properties.Resources.String_ParamsInput + "(D)]";
            }
            else if (mark == 2)
            {
                value = Properties.Resources.String_InputRadius + "[" + Properties.Resources.String_PreciseInput + "(A)]," + Properties.Resources.String_OrCancel + "(ESC)";
            }
            else if (mark >= 3)
            {
                // The finished stage starts one step earlier here than for the arc types, since no
                // arc extent is asked for.
                value = Properties.Resources.String_Finished + "," + Properties.Resources.String_OrCancel + "(ESC)";
            }

            return value;
        }

        /// <summary>
        /// 内接三角形圆
        /// </summary>
        /// <returns></returns>
        private string InscribedCircleInput()
        {
            // Uses the String_InputCircumscribedTriangle… resource texts for its three point
            // prompts, then reports finished from step 4 on.
            string value = "";

            if (mark == 1)
            {
                // Only the first point prompt offers parameter input (D).
                value = Properties.Resources.String_InputCircumscribedTriangleFirstPnt + "[" + Properties.Resources.String_PreciseInput + "(A)," + Properties.Resources.String_ParamsInput + "(D)]";
            }
            else if (mark == 2)
            {
                value = Properties.Resources.String_InputCircumscribedTriangleSecondPnt + "[" + Properties.Resources.String_PreciseInput + "(A)]," + Properties.Resources.String_OrCancel + "(ESC)";
            }
            else if (mark == 3)
            {
                value = Properties.Resources.String_InputCircumscribedTriangleThirdPnt + "[" + Properties.Resources.String_PreciseInput + "(A)]," + Properties.Resources.String_OrCancel + "(ESC)";
            }
            else if (mark >= 4)
            {
                value = Properties.Resources.String_Finished + "," + Properties.Resources.String_OrCancel + "(ESC)";
            }

            return value;
        }

        /// <summary>
        /// 外接三角形圆
        /// </summary>
        /// <returns></returns>
        private string CircumCircleInput()
        {
            // Uses the String_InputInscribedTriangle… resource texts for its three point prompts,
            // then reports finished from step 4 on.
            string value = "";

            if (mark == 1)
            {
                value = Properties.Resources.String_InputInscribedTriangleFirstPnt + "[" + Properties.Resources.String_PreciseInput + "(A)," + Properties.Resources.String_ParamsInput + "(D)]";
            }
            else if (mark == 2)
            {
                value = Properties.Resources.String_InputInscribedTriangleSecondPnt + "[" + Properties.Resources.String_PreciseInput + "(A)]," + Properties.Resources.String_OrCancel + "(ESC)";
            }
            else if (mark == 3)
            {
                // The third triangle point is the last input before the finished message.
                value = Properties.Resources.String_InputInscribedTriangleThirdPnt + "[" + Properties.Resources.String_PreciseInput + "(A)]," + Properties.Resources.String_OrCancel + "(ESC)";
            }
            else if (mark >= 4)
            {
                value = Properties.Resources.String_Finished + "," + Properties.Resources.String_OrCancel + "(ESC)";
            }

            return value;
        }

        /// <summary>
        /// 椭圆
        /// </summary>
        /// <returns></returns>
        private string EllipseInput()
        {
            // Defines only three stages: centre, then one axis by mouse movement, then size by
            // mouse movement. No branch covers step 4 or later, so the empty result makes
            // OutputKeyValue print nothing.
            string value = "";

            if (mark == 1)
            {
                value = Properties.Resources.String_InputEllipseCenter + "[" + Properties.Resources.String_PreciseInput + "(A)," + Properties.Resources.String_ParamsInput + "(D)]";
            }
            else if (mark == 2)
            {
                value = Properties.Resources.String_MoveMouseToSetAEllipseAxis + "[" + Properties.Resources.String_PreciseInput + "(A)]," + Properties.Resources.String_OrCancel + "(ESC)";
            }
            else if (mark == 3)
            {
                // The last defined ellipse prompt; later clicks leave the displayed prompts
                // unchanged.
                value = Properties.Resources.String_MoveMouseToSetEllipseSize + "[" + Properties.Resources.String_PreciseInput + "(A)]," + Properties.Resources.String_OrCancel + "(ESC)";
            }

            return value;
        }

        /// <summary>
        /// 正交矩形
        /// </summary>
        /// <returns></returns>
        private string VertRectangleInput()
        {
            // Prompts the same way as RectangleInput: the first corner, then the diagonal corner
            // for every later step.
            string value = "";

            if (mark == 1)
            {
                value = Properties.Resources.String_InputFirstPnt + "[" + Properties.Resources.String_PreciseInput + "(A)," + Properties.Resources.String_ParamsInput + "(D)]";
            }
            else if (mark >= 2)
            {
                value = Properties.Resources.String_InputDiagonalPnt + "[" + Properties.Resources.String_PreciseInput + "(A)]," + Properties.Resources.String_OrCancel + "(ESC)";
            }

            return value;
        }

        /// <summary>
        /// 点连线
        /// </summary>
        /// <returns></returns>
        private string LinkNodeInput()
        {
            // Each step asks for a point item to be picked with the left mouse button. The options
            // grow the way they do in RandomInput: cancel from step 2, finish from step 3, close
            // (Z) from step 4.
            string value = "";

            if (mark == 1)
            {
                // At the first step neither cancel nor precise input is offered, only the
                // selection request.
                value = Properties.Resources.String_MouseLeftSelectPntItem;
            }
            else if (mark == 2)
            {
                value = Properties.Resources.String_MouseLeftSelectPntItem + "," + Properties.Resources.String_OrCancel + "(ESC)";
            }
            else if (mark == 3)
            {
                value = Properties.Resources.String_MouseLeftSelectPntItem + "," + Properties.Resources.String_OrFinish + "/" + Properties.Resources.String_Cancel + "(ESC)";
            }
            else if (mark >= 4)
            {
                // From step 4 on the joined points can be closed with Z as well as finished or
                // cancelled.
                value = Properties.Resources.String_MouseLeftSelectPntItem + "," + Properties.Resources.String_OrFinish + "/" + Properties.Resources.String_Close + "(Z)/" + Properties.Resources.String_Cancel + "(ESC)";
            }

            return value;
        }

        /// <summary>
        /// 平行线编辑
        /// </summary>
        /// <returns></returns>
        private string ParallelLineInput()
        {
            // Only the first step has a prompt, asking for the source reference line. Every later
            // step returns empty, so nothing is printed.
            string value = "";

            if (mark == 1)
            {
                value = Properties.Resources.String_MouseSelectSourceRefLine;
            }

            return value;
        }

        /// <summary>
        /// 线合并
        /// </summary>
        /// <returns></returns>
        private string CombLineInput()
        {
            // Step 1 asks for the first point with precise and parameter input. Every later step
            // drops parameter input and offers a right click to set the combined line, or cancel.
            string value = "";

            if (mark == 1)
            {
                value = Properties.Resources.String_InputFirstPnt + "[" + Properties.Resources.String_PreciseInput + "(A)," + Properties.Resources.String_ParamsInput + "(D)]";
            }
            else if (mark >= 2)
            {
                // This text repeats for all steps from 2 on, because the test is >= 2.
                value = Properties.Resources.String_InputFirstPnt + "[" + Properties.Resources.String_PreciseInput + "(A)]," + Properties.Resources.String_OrClickMouseRightSetComLine + "/" + Properties.Resources.String_Cancel + "(ESC)";
            }

            return value;
        }

        /// <summary>
        /// 键盘输入线
        /// </summary>
        /// <returns></returns>
        private string KeyBoardLineInput()
        {
            // Only the first step prints the text asking for the line location; later steps return
            // empty and print nothing.
            string value = "";

            if (mark == 1)
            {
                value = Properties.Resources.String_SetLineLocationAsExample;
            }

            return value;
        }
        #endregion

        #region 线编辑类型
        /// <summary>
        /// 线编辑类型的枚举
        /// </summary>
        public enum LineInputType
        {
            /// <summary>
            /// 任意折线
            /// </summary>
            Random = 0,
            /// <summary>
            /// 平滑曲线
            /// </summary>
            Bezier = 1,
            /// <summary>
            /// 双线
            /// </summary>
            Double = 2,
            /// <summary>
            /// 圆弧(中心半径弧)
            /// </summary>
            ArcCenter = 3,
            /// <summary>
            /// 圆弧（三点弧）
            /// </summary>
            ArcThreePnt = 4,
            /// <summary>
            /// 矩形
            /// </summary>
            Rectangle = 5,
            /// <summary>
            /// 平行四边形
            /// </summary>
            Paralle = 6,
            /// <summary>
            /// 圆(中心半径圆)
            /// </summary>
            CircleCenter = 7,
            /// <summary>
            /// 圆（内接三角形圆）
            /// </summary>
            InscribedCircle = 8,
            /// <summary>
            /// 圆（外接三角形圆）
            /// </summary>
            CircumCircle = 9,
            /// <summary>
            /// 椭圆
            /// </summary>
            Ellipse = 10,
            /// <summary>
            /// 分割线
            /// </summary>
            VerLine = 11,
            /// <summary>
            /// 正交矩形
            /// </summary>
            VertRectangle = 12,
            /// <summary>
            /// 点连线
            /// </summary>
            LinkNode = 13,
            /// <summary>
            ///线合并
            /// </summary>
            CombineInput = 14,
            /// <summary>
            /// 平行线编辑
            /// </summary>
            ParalleLine = 15,
            /// <summary>
            /// 键盘输入
            /// </summary>
            KeyBoardInput = 16
        }

        /// <summary>
        /// 将线编辑类型转为字符串
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string TypeToString(LineInputType type)
        {
            // Starts from the polyline text, so any value not matched below, such as an
            // out-of-range cast from the constructor, is labelled as a polyline.
            string value = Properties.Resources.String_Polyline;

            switch (type)
            {
                /// 任意折线
                case LineInputType.Random:
                    value = Properties.Resources.String_Polyline;
                    break;
                /// 平滑曲线
                case LineInputType.Bezier:
                    value = Properties.Resources.String_SmoothCurve;
                    break;
                /// 双线
                case LineInputType.Double:
                    value = Properties.Resources.String_DoubleLine;
                    break;
                /// 圆弧(中心半径弧)
                case LineInputType.ArcCenter:
                    // Arc types combine two resource texts as "Arc(variant)". ArcCenter, for
                    // example, becomes String_Arc followed by String_CenterRadiusArc in brackets.
                    value = Properties.Resources.String_Arc + "(" + Properties.Resources.String_CenterRadiusArc + ")";
                    break;
                /// 圆弧（三点弧）
                case LineInputType.ArcThreePnt:
                    value = Properties.Resources.String_Arc + "(" + Properties.Resources.String_ThreePointArc + ")";
                    break;
                /// 矩形
                case LineInputType.Rectangle:
                    value = Properties.Resources.String_Rectangle;
                    break;
                /// 平行四边形
                case LineInputType.Paralle:
                    value = Properties.Resources.String_Parallelogram;
                    break;
                /// 圆(中心半径圆)
                case LineInputType.CircleCenter:
                    // Circle types follow the same "Circle(variant)" pattern, with the variant
                    // text chosen by the construction method.
                    value = Properties.Resources.String_Circle + "(" + Properties.Resources.String_CenterRadiusCircleLine + ")";
                    break;
                /// 圆（内接三角形圆）
                case LineInputType.InscribedCircle:
                    value = Properties.Resources.String_Circle + "(" + Properties.Resources.String_InscribedCircleLine + ")";
                    break;
                /// 圆（外接三角形圆）
                case LineInputType.CircumCircle:
                    value = Properties.Resources.String_Circle + "(" + Properties.Resources.String_ThreePointCircumcircleLine + ")";
                    break;
                /// 椭圆
                case LineInputType.Ellipse:
                    value = Properties.Resources.String_Ellipse;
                    break;
                /// 分割线
                case LineInputType.VerLine:
                    // VerLine is labelled with the orthogonal-line text, while its prompts come
                    // from RandomInput.
                    value = Properties.Resources.String_OrthogonalLine;
                    break;
                /// 正交矩形
                case LineInputType.VertRectangle:
                    value = Properties.Resources.String_OrthogonalRectangle;
                    break;
                /// 点连线
                case LineInputType.LinkNode:
                    value = Properties.Resources.String_PointconnectedLine;
                    break;
                /// 线合并
                case LineInputType.CombineInput:
                    // CombineInput is labelled with String_ParseCompositeLine.
                    value = Properties.Resources.String_ParseCompositeLine;
                    break;
                /// 平行线编辑
                case LineInputType.ParalleLine:
                    value = Properties.Resources.String_ParallelLines;
                    break;
                /// 键盘输入
                case LineInputType.KeyBoardInput:
                    value = Properties.Resources.String_KeyboardInputLine;
                    break;
            }

            // The result becomes the key passed to InitPlugin.SetKeyValue, so each line type
            // writes its prompts under its own label.
            return value;
        }
        #endregion
    }
}
