/*
 * Builds step-by-step prompt text for the region-drawing modes of a map editor and sends it, with
 * the mode's display name, to InitPlugin.SetKeyValue. A single counter, mark, records which input
 * step is current. OutputKeyValue raises it by one and then asks the builder method for the
 * current mode to turn that step number into a prompt made of resource strings.
 * Process(MouseButtons) and Process(bool) drive the counter: a left click moves on one step, while
 * a right click or a completion resets it to 0 before the next prompt, so the prompt starts again
 * at step 1. A part completion also sets holeRegOrNot, which only HoleRegInput reads.
 */
using System;
using RalteTec.GISControl;
using System.Windows.Forms;      //KeyEventArgs  MouseButtons  KeyEventArgs needed




namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// Holds the drawing mode, the step counter and the map control for one region-input session,
    /// and turns mouse, Enter and key events into prompt updates.
    /// </summary>
    public class RegTipMessage
    {
        /// <summary>
        /// The constructor casts an int to this enum, so member order fixes each mode's number:
        /// Random is 0, Bezier 1, and so on up to TopToReg at 16. An int outside 0 to 16 matches no
        /// case in OutputKeyValue, so nothing is sent, and TypeToString returns the polyline name.
        /// </summary>
        public enum RegInputType
        {
            Random, //随机多边形
            Bezier, //贝塞尔
            Double,  //平行双线
            ArcCenter, //圆心圆弧
            ArcThreePnt, //三点圆弧
            Rectangle,  //矩形
            Paralle,  //平行四边形
            CircleCenter,   //圆心半径
            InscribedCircle,  //外接圆
            CircumCircle,  //内接圆
            Ellipse,  //椭圆
            VerLine,  //正交线
            VertRectangle,  //正交矩形
            LinkNode,  //依次相连
            HoleReg,  //带孔洞
            TopoReg, //线拓扑成面
            TopToReg,  //手动拓扑面
        }

        /// <summary>
        /// Step counter. It is 0 before any prompt and is raised by OutputKeyValue before a builder
        /// reads it, so builders see 1 for the first prompt. HoleRegInput also writes it back to 3.
        /// </summary>
        int mark;
        /// <summary>
        /// Selects which set of prompts HoleRegInput uses: the first-ring prompts when false, and
        /// the in-larger-region prompts when true. Only Process(bool) sets it.
        /// </summary>
        private bool holeRegOrNot;
        /// <summary>
        /// Fixed for the life of the object. It chooses both the prompt builder and the display
        /// name.
        /// </summary>
        private RegInputType regType;
        /// <summary>
        /// Used only to reach its HotKeyManage when handling key events.
        /// </summary>
        private MapControl mapCtrl;     

        /// <summary>
        /// Starts with mark at 0 and holeRegOrNot false, so the first OutputKeyValue call produces
        /// the step-1 prompt of the given mode.
        /// </summary>
        public RegTipMessage(int type, MapControl mapCtrl)
        { 
            mark = 0;  
            regType = (RegInputType)type;
            holeRegOrNot = false;
            this.mapCtrl = mapCtrl;
        }

        /// <summary>
        /// Handles Enter. Both branches reset mark to 0 and output at once, so the prompt goes back
        /// to step 1; they differ only in holeRegOrNot. For example, in HoleReg mode at any step,
        /// Process(true) sets the flag, mark becomes 1, and the first-point-in-large-region prompt
        /// is sent. Process(false) clears the flag again.
        /// </summary>
        public void Process(bool part = false)     //Enter
        {
            if (part == false) //完成
            {
                holeRegOrNot = false;
                mark = 0;
                OutputKeyValue(true);
            }
            else //部件完成
            {
                holeRegOrNot = true;
                mark = 0;
                OutputKeyValue(true);
            }
        }

        /// <summary>
        /// Handles keys by building a new HotKeyHelp from the map control's hot-key manager on each
        /// call and checking the event against the accurate-input entry of the input-edit group. It
        /// does not change mark or send a prompt.
        /// </summary>
        public void Process(KeyEventArgs e)        //快捷键
        {
            HotKeyHelp hotKeyHelp = new HotKeyHelp(mapCtrl.HotKeyManage);
            hotKeyHelp.IsHotKey(hotKeyHelp.InputEditGroup.AccurateInput, e);
        }

        /// <summary>
        /// Shared by every Process overload. It raises mark, builds the prompt for regType at the
        /// new step and, if the prompt is not empty, sends it with the mode's display name as the
        /// command.
        /// </summary>
        private void OutputKeyValue(bool bl = true)
        {
            // Must come before the builder call, because builders test the new value. After the
            // constructor, mark goes from 0 to 1 and the first-point prompt is chosen.
            mark++;
            // The command name depends only on regType, so it is the same for every step of a
            // session.
            string cmd = TypeToString(regType);
            string value = "";
            switch (regType)
            {
                case RegInputType.Random:  //随机多边形
                    {
                        value = RandomInput();
                        break;
                    }
                case RegInputType.Bezier:  //贝塞尔
                    {
                        value = BezierInput();
                        break;
                    }
                case RegInputType.ArcCenter:  //圆心圆弧
                    {
                        value = ArcCenterInput();
                        break;
                    }
                case RegInputType.ArcThreePnt:  //三点圆弧
                    {
                        value = ArcThreePntInput();
                        break;
                    }
                case RegInputType.Rectangle:  //矩形
                    {
                        value = RectangleInput();
                        break;
                    }
                case RegInputType.Paralle:  //平行四边形
                    {
                        value = ParalleInput();
                        break;
                    }
                case RegInputType.CircleCenter:  //圆心半径
                    {
                        value = CircleCenterInput();
                        break;
                    }
                case RegInputType.InscribedCircle:  //外接圆
                    {
                        value = InscribedCircleInput();
                        break;
                    }
                case RegInputType.CircumCircle:  //内接圆
                    {
                        value = CircumCircleInput();
                        break;
                    }
                case RegInputType.Ellipse:  //椭圆
                    {
                        value = EllipseInput();
                        break;
                    }
                case RegInputType.VerLine:  //正交线
                    {
                        value = VerLineInput();
                        break;
                    }
                case RegInputType.VertRectangle:  //正交矩形
                    {
                        value = VertRectangleInput();
                        break;
                    }
                case RegInputType.LinkNode:  //依次相连
                    {
                        value = LinkNodeInput();
                        break;
                    }
                case RegInputType.HoleReg:  //带孔洞
                    {
                        value = HoleRegInput();
                        break;
                    }
                case RegInputType.TopoReg:  //线拓扑成面
                    {
                        value = TopoRegInput();
                        break;
                    }
                case RegInputType.TopToReg:  //手动拓扑面
                    {
                        value = TopToRegInput();
                        break;
                    }
            }
            // An empty prompt means the builder has no text for this step, for example Rectangle
            // at step 4 or TopToReg after step 1. In that case nothing is sent; otherwise CRLF is
            // appended to the prompt.
            if(value != "")
                InitPlugin.SetKeyValue(cmd, value + "\r\n");
        }

        /// <summary>
        /// A left click advances one step without resetting. A right click resets mark to 0 and
        /// sends the step-1 prompt. Other buttons do nothing. Worked Rectangle trace: the counter
        /// moves 1 for the first point, 2 for the diagonal point, 3 for finished, then 4, which
        /// gives an empty prompt, so nothing is sent.
        /// </summary>
        public void Process(MouseButtons mb)     //MouseButtons
        {
            if (mb == MouseButtons.Left)  //Left MouseButtons
            {
                OutputKeyValue(true);
            }
            else if (mb == MouseButtons.Right)  //Right MouseButtons
            {
                mark = 0;
                OutputKeyValue(true);
            }
        }

        /// <summary>
        /// Step 1 offers precise input (A) and parameter input (D). Steps 2 and 3 ask for the next
        /// point with cancel. From step 4 on, the same next-point prompt also offers finish, and it
        /// repeats for every later click. It returns empty only when mark is below 1.
        /// </summary>
        private string RandomInput()  //随机多边形
        {
            string key = "";
            if (this.mark == 1)
            {
                key = Properties.Resources.String_InputFirstPnt + "[" + Properties.Resources.String_PreciseInput + "(A)," + Properties.Resources.String_ParamsInput + "(D)]";
            }
            else if (this.mark == 2)
            {
                key = Properties.Resources.String_InputNextPnt + "[" + Properties.Resources.String_PreciseInput + "(A)]," + Properties.Resources.String_OrCancel + "(ESC)";
            }
            else if (this.mark == 3)
            {
                key = Properties.Resources.String_InputNextPnt + "[" + Properties.Resources.String_PreciseInput + "(A)]," + Properties.Resources.String_OrCancel + "(ESC)";
            }
            else if (this.mark >= 4)
            {
                key = Properties.Resources.String_InputNextPnt + "[" + Properties.Resources.String_PreciseInput + "(A)]," + Properties.Resources.String_OrFinish + "/" + Properties.Resources.String_Cancel + "(ESC)";
            }
            return key;
        }

        /// <summary>
        /// Uses the same step layout and strings as RandomInput, so the two modes prompt the same
        /// way and differ only in their display name.
        /// </summary>
        private string BezierInput()   //贝塞尔
        {
            string key = "";
            if (this.mark == 1)
            {
                key = Properties.Resources.String_InputFirstPnt + "[" + Properties.Resources.String_PreciseInput + "(A)," + Properties.Resources.String_ParamsInput + "(D)]";
            }
            else if (this.mark == 2)
            {
                key = Properties.Resources.String_InputNextPnt + "[" + Properties.Resources.String_PreciseInput + "(A)]," + Properties.Resources.String_OrCancel + "(ESC)";
            }
            else if (this.mark == 3)
            {
                key = Properties.Resources.String_InputNextPnt + "[" + Properties.Resources.String_PreciseInput + "(A)]," + Properties.Resources.String_OrCancel + "(ESC)";
            }
            else if (this.mark >= 4)
            {
                key = Properties.Resources.String_InputNextPnt + "[" + Properties.Resources.String_PreciseInput + "(A)]," + Properties.Resources.String_OrFinish + "/" + Properties.Resources.String_Cancel +  "(ESC)";
            }
            return key;
        }


        /// <summary>
        /// Returns an empty prompt for every step, so nothing would be sent through OutputKeyValue.
        /// </summary>
        private string DoubleInput()  //平行双线
        {
            return "";
        }

        /// <summary>
        /// Four steps: centre, radius, arc, then finished. Past step 4 the prompt is empty and
        /// nothing is sent until mark is reset.
        /// </summary>
        private string ArcCenterInput()  //圆心圆弧
        {
            string key = "";
            if (this.mark == 1)
            {
                key = Properties.Resources.String_InputTheCentreOfACircle + "[" + Properties.Resources.String_PreciseInput + "(A)," + Properties.Resources.String_ParamsInput + "(D)]";
            }
            else if (this.mark == 2)
            {
                key = Properties.Resources.String_InputRadius + "[" + Properties.Resources.String_PreciseInput + "(A)]," + Properties.Resources.String_OrCancel + "(ESC)";
            }
            else if (this.mark == 3)
            {
                key = Properties.Resources.String_InputArc + "[" + Properties.Resources.String_PreciseInput + "(A)]," + Properties.Resources.String_OrCancel + "(ESC)";
            }
            else if (this.mark == 4)
            {
                key = Properties.Resources.String_Finished + "," + Properties.Resources.String_OrCancel + "(ESC)";
            }
            return key;
        }

        /// <summary>
        /// Asks for three points, reusing the first-point and next-point strings, and reports
        /// finished at step 4. Later steps are empty.
        /// </summary>
        private string ArcThreePntInput()  //三点圆弧
        {
            string key = "";
            if (this.mark == 1)
            {
                key = Properties.Resources.String_InputFirstPnt + "[" + Properties.Resources.String_PreciseInput + "(A)," + Properties.Resources.String_ParamsInput + "(D)]";
            }
            else if (this.mark == 2)
            {
                key = Properties.Resources.String_InputNextPnt + "[" + Properties.Resources.String_PreciseInput + "(A)]," + Properties.Resources.String_OrCancel + "(ESC)";
            }
            else if (this.mark == 3)
            {
                key = Properties.Resources.String_InputNextPnt + "[" + Properties.Resources.String_PreciseInput + "(A)]," + Properties.Resources.String_OrCancel + "(ESC)";
            }
            else if (this.mark == 4)
            {
                key = Properties.Resources.String_Finished + "," + Properties.Resources.String_OrCancel + "(ESC)";
            }
            return key;
        }

        /// <summary>
        /// Only two points are asked for, the first corner and the diagonal corner, so finished
        /// comes at step 3. Step 4 and later give no prompt.
        /// </summary>
        private string RectangleInput()  //矩形
        {
            string key = "";
            if (this.mark == 1)
            {
                key = Properties.Resources.String_InputFirstPnt + "[" + Properties.Resources.String_PreciseInput + "(A)," + Properties.Resources.String_ParamsInput + "(D)]";
            }
            else if (this.mark == 2)
            {
                key = Properties.Resources.String_InputDiagonalPnt + "[" + Properties.Resources.String_PreciseInput + "(A)]，" + Properties.Resources.String_OrCancel + "(ESC)";
            }
            else if (this.mark == 3)
            {
                key = Properties.Resources.String_Finished + "," + Properties.Resources.String_OrCancel + "(ESC)";
            }
            return key;
        }

        /// <summary>
        /// Asks for three points with distinct first, second and third strings, then finished at
        /// step 4.
        /// </summary>
        private string ParalleInput()  //平行四边形
        {
            string key = "";
            if (this.mark == 1)
            {
                key = Properties.Resources.String_InputFirstPnt + "[" + Properties.Resources.String_PreciseInput + "(A)," + Properties.Resources.String_ParamsInput + "(D)]";
            }
            else if (this.mark == 2)
            {
                key = Properties.Resources.String_InputSecondPnt + "[" + Properties.Resources.String_PreciseInput + "(A)]," + Properties.Resources.String_OrCancel + "(ESC)";
            }
            else if (this.mark == 3)
            {
                key = Properties.Resources.String_InputThirdPnt + "[" + Properties.Resources.String_PreciseInput + "(A)]," + Properties.Resources.String_OrCancel + "(ESC)";
            }
            else if (this.mark == 4)
            {
                key = Properties.Resources.String_Finished + "," + Properties.Resources.String_OrCancel + "(ESC)";
            }
            return key;
        }

        /// <summary>
        /// Two inputs, centre then radius, then finished at step 3. This is shorter than
        /// ArcCenterInput, which also asks for the arc.
        /// </summary>
        private string CircleCenterInput()  //圆心半径
        {
            string key = "";
            if (this.mark == 1)
            {
                key = Properties.Resources.String_InputTheCentreOfACircle + "[" +Properties.Resources.String_PreciseInput + "(A)," + Properties.Resources.String_ParamsInput + "(D)]";
            }
            else if (this.mark == 2)
            {
                key = Properties.Resources.String_InputRadius + "[" + Properties.Resources.String_PreciseInput + "(A)]," + Properties.Resources.String_OrCancel + "(ESC)";
            }
            else if (this.mark == 3)
            {
                key = Properties.Resources.String_Finished + "," + Properties.Resources.String_OrCancel + "(ESC)";
            }
            return key;
        }

        /// <summary>
        /// Uses the circumscribed-triangle point strings for steps 1 to 3 and finished at step 4.
        /// </summary>
        private string InscribedCircleInput()  //外接圆
        {
            string key = "";
            if (this.mark == 1)
            {
                key = Properties.Resources.String_InputCircumscribedTriangleFirstPnt + "[" + Properties.Resources.String_PreciseInput + "(A)," + Properties.Resources.String_ParamsInput + "(D)]";
            }
            else if (this.mark == 2)
            {
                key = Properties.Resources.String_InputCircumscribedTriangleSecondPnt + "[" + Properties.Resources.String_PreciseInput + "(A)]," + Properties.Resources.String_OrCancel + "(ESC)";
            }
            else if (this.mark == 3)
            {
                key = Properties.Resources.String_InputCircumscribedTriangleThirdPnt + "[" + Properties.Resources.String_PreciseInput + "(A)]," + Properties.Resources.String_OrCancel + "(ESC)";
            }
            else if (this.mark == 4)
            {
                key = Properties.Resources.String_Finished + "," + Properties.Resources.String_OrCancel + "(ESC)";
            }
            return key;
        }

        /// <summary>
        /// Uses the inscribed-triangle point strings for steps 1 to 3 and finished at step 4.
        /// </summary>
        private string CircumCircleInput() //内接圆
        {
            string key = "";
            if (this.mark == 1)
            {
                key = Properties.Resources.String_InputInscribedTriangleFirstPnt + "[" + Properties.Resources.String_PreciseInput + "(A)," + Properties.Resources.String_ParamsInput + "(D)]";
            }
            else if (this.mark == 2)
            {
                key = Properties.Resources.String_InputInscribedTriangleSecondPnt + "[" + Properties.Resources.String_PreciseInput + "(A)]," + Properties.Resources.String_OrCancel + "(ESC)";
            }
            else if (this.mark == 3)
            {
                key = Properties.Resources.String_InputInscribedTriangleThirdPnt + "[" + Properties.Resources.String_PreciseInput + "(A)]," + Properties.Resources.String_OrCancel + "(ESC)";
            }
            else if (this.mark == 4)
            {
                key = Properties.Resources.String_Finished + "," + Properties.Resources.String_OrCancel + "(ESC)";
            }
            return key;
        }

        /// <summary>
        /// The centre is entered first. Steps 2 and 3 ask the user to move the mouse to set one
        /// axis and then the size. Finished comes at step 4.
        /// </summary>
        private string EllipseInput()  //椭圆
        {
            string key = "";
            if (this.mark == 1)
            {
                key = Properties.Resources.String_InputEllipseCenter + "[" + Properties.Resources.String_PreciseInput + "(A)," + Properties.Resources.String_ParamsInput + "(D)]";
            }
            else if (this.mark == 2)
            {
                key = Properties.Resources.String_MoveMouseToSetAEllipseAxis + "[" + Properties.Resources.String_PreciseInput + "(A)]," + Properties.Resources.String_OrCancel + "(ESC)";
            }
            else if (this.mark == 3)
            {
                key = Properties.Resources.String_MoveMouseToSetEllipseSize + "[" + Properties.Resources.String_PreciseInput + "(A)]," + Properties.Resources.String_OrCancel + "(ESC)";
            }
            else if (this.mark == 4)
            {
                key = Properties.Resources.String_Finished + "," + Properties.Resources.String_OrCancel + "(ESC)";
            }
            return key;
        }

        /// <summary>
        /// No step offers precise input (A); only step 1 offers parameter input (D). Like
        /// RandomInput, it repeats the next-point prompt with a finish option for every click from
        /// step 4 on.
        /// </summary>
        private string VerLineInput()  //正交线
        {
            string key = "";
            if (this.mark == 1)
            {
                key = Properties.Resources.String_InputFirstPnt + "[" + Properties.Resources.String_ParamsInput + "(D)]";
            }
            else if (this.mark == 2)
            {
                key = Properties.Resources.String_InputNextPnt + "," + Properties.Resources.String_OrCancel + "(ESC)";
            }
            else if (this.mark == 3)
            {
                key = Properties.Resources.String_InputNextPnt + "," + Properties.Resources.String_OrCancel + "(ESC)";
            }
            else if (this.mark >= 4)
            {
                key = Properties.Resources.String_InputNextPnt + "," + Properties.Resources.String_OrFinish + "/" + Properties.Resources.String_Cancel + "(ESC)";
            }
            return key;
        }

        /// <summary>
        /// Same prompt sequence as ParalleInput: three points, then finished at step 4.
        /// </summary>
        private string VertRectangleInput()  //正交矩形
        {
            string key = "";
            if (this.mark == 1)
            {
                key = Properties.Resources.String_InputFirstPnt + "[" + Properties.Resources.String_PreciseInput + "(A)," + Properties.Resources.String_ParamsInput + "(D)]";
            }
            else if (this.mark == 2)
            {
                key = Properties.Resources.String_InputSecondPnt + "[" + Properties.Resources.String_PreciseInput + "(A)]," + Properties.Resources.String_OrCancel + "(ESC)";
            }
            else if (this.mark == 3)
            {
                key = Properties.Resources.String_InputThirdPnt + "[" + Properties.Resources.String_PreciseInput + "(A)]," + Properties.Resources.String_OrCancel + "(ESC)";
            }
            else if (this.mark == 4)
            {
                key = Properties.Resources.String_Finished + "," + Properties.Resources.String_OrCancel + "(ESC)";
            }
            return key;
        }

        /// <summary>
        /// Like VerLineInput, it has no A option. From step 4 onward it shows the fourth-point
        /// string for every further click, together with finish or cancel.
        /// </summary>
        private string LinkNodeInput()  //依次相连
        {
            string key = "";
            if (this.mark == 1)
            {
                key = Properties.Resources.String_InputFirstPnt + "[" + Properties.Resources.String_ParamsInput + "(D)]";
            }
            else if (this.mark == 2)
            {
                key = Properties.Resources.String_InputSecondPnt + "," + Properties.Resources.String_OrCancel + "(ESC)";
            }
            else if (this.mark == 3)
            {
                key = Properties.Resources.String_InputThirdPnt + "," + Properties.Resources.String_OrCancel + "(ESC)";
            }
            else if (this.mark >= 4)
            {
                key = Properties.Resources.String_InputFourthPoint + "," + Properties.Resources.String_OrFinish + "/" + Properties.Resources.String_Cancel + "(ESC)";
            }
            return key;
        }

        /// <summary>
        /// The step-4 prompt offers finish, part finish and cancel, and then sets mark back to 3.
        /// The next left click therefore raises it to 4 again, so the counter cycles 4, 3, 4 and
        /// the same prompt repeats for each extra point. A right click resets mark but leaves
        /// holeRegOrNot as it is, so it restarts whichever prompt set is active.
        /// </summary>
        private string HoleRegInput()  //带孔洞
        {
            string key = "";
            if (holeRegOrNot == false)
            {
                if (this.mark == 1)
                {
                    // Only the first step of each ring mentions the right button, here as the way
                    // to choose the region type instead of entering a point.
                    key = Properties.Resources.String_InputFirstPnt + "[" + Properties.Resources.String_PreciseInput + "(A)," + Properties.Resources.String_ParamsInput + "(D)]," + Properties.Resources.String_OrSelectRegTypeRightButton;
                }
                else if (this.mark == 2)
                {
                    key = Properties.Resources.String_InputSecondPnt + "[" + Properties.Resources.String_PreciseInput + "(A)]," + Properties.Resources.String_OrCancel + "(ESC)";
                }
                else if (this.mark == 3)
                {
                    key = Properties.Resources.String_InputThirdPnt + "[" + Properties.Resources.String_PreciseInput + "(A)]," + Properties.Resources.String_OrCancel + "(ESC)";
                }
                else if (this.mark == 4)
                {
                    key = Properties.Resources.String_InputNextPnt + "[" + Properties.Resources.String_PreciseInput + "(A)]," + Properties.Resources.String_OrFinishRightButtnFinish + "/" + Properties.Resources.String_PartFinishRightButtonPartFinish + "/" + Properties.Resources.String_Cancel + "(ESC)";
                    // Lowering the counter here keeps this mode from ever reaching step 5, which
                    // has no prompt. Any number of points can be entered while the finish prompt
                    // stays visible.
                    this.mark = 3;
                }
            }
            else
            {
                // After a part completion, the same four-step pattern is used with the
                // in-larger-region strings, and it loops at step 4 in the same way.
                if (this.mark == 1)
                {
                    key = Properties.Resources.String_InputFirstPntInLargeRegion + "[" + Properties.Resources.String_PreciseInput + "(A)]," + Properties.Resources.String_OrSelectRegTypeRightButton;
                }
                else if (this.mark == 2)
                {
                    key = Properties.Resources.String_InputSecondPntInLargeRegion + "[" + Properties.Resources.String_PreciseInput + "(A)]," + Properties.Resources.String_OrCancel + "(ESC)";
                }
                else if (this.mark == 3)
                {
                    key = Properties.Resources.String_InputThirdPntInLargeRegion + "[" + Properties.Resources.String_PreciseInput + "(A)]," + Properties.Resources.String_OrCancel + "(ESC)";
                }
                else if (this.mark == 4)
                {
                    key = Properties.Resources.String_InputNextPntInLargeRegion + "[" + Properties.Resources.String_PreciseInput + "(A)]," + Properties.Resources.String_OrFinishRightButtnFinish + "/" + Properties.Resources.String_PartFinishRightButtonPartFinish + "/" + Properties.Resources.String_Cancel + "(ESC)";
                    this.mark = 3;
                }
            }
            return key;
        }

        /// <summary>
        /// Same layout as RandomInput, except that step 1 offers only precise input (A) and no
        /// parameter input (D).
        /// </summary>
        private string TopoRegInput()   //线拓扑成面
        {
            string key = "";
            if (this.mark == 1)
            {
                key = Properties.Resources.String_InputFirstPnt + "[" + Properties.Resources.String_PreciseInput + "(A)]";
            }
            else if (this.mark == 2)
            {
                key = Properties.Resources.String_InputSecondPnt + "[" + Properties.Resources.String_PreciseInput + "(A)]," + Properties.Resources.String_OrCancel + "(ESC)";
            }
            else if (this.mark == 3)
            {
                key = Properties.Resources.String_InputThirdPnt + "[" + Properties.Resources.String_PreciseInput + "(A)]," + Properties.Resources.String_OrCancel + "(ESC)";
            }
            else if (this.mark >= 4)
            {
                key = Properties.Resources.String_InputNextPnt + "[" + Properties.Resources.String_PreciseInput + "(A)]," + Properties.Resources.String_OrFinish + "/" + Properties.Resources.String_Cancel + "(ESC)";
            }
            return key;
        }

        /// <summary>
        /// Only step 1 has text, asking for a closed-line position. Later clicks produce empty
        /// prompts, so nothing more is sent until a right click or Process(bool) sets mark back to
        /// 0.
        /// </summary>
        private string TopToRegInput()  //手动拓扑面
        {
            string key = "";
            if (this.mark == 1)
            {
                key = Properties.Resources.String_SelectClosedLinePosition;
            }
            return key;
        }

        /// <summary>
        /// Maps a mode to its display-name resource. OutputKeyValue uses it as the command sent
        /// with each prompt, and other code can call it because it is public and static.
        /// </summary>
        public static string TypeToString(RegInputType type)
        {
            // Set before the switch, so any mode without a case keeps the polyline region name.
            string value = Properties.Resources.String_PolylineRegion;
            switch (type)
            {
                case RegInputType.Random:  //随机多边形
                    {
                        value = Properties.Resources.String_PolylineRegion;
                        break;
                    }
                case RegInputType.Bezier:  //贝塞尔
                    {
                        value = Properties.Resources.String_SmoothCurveRegion;
                        break;
                    }
                case RegInputType.ArcCenter:  //圆心圆弧
                    {
                        value = Properties.Resources.String_CenterRadiusArcRegion;
                        break;
                    }
                case RegInputType.ArcThreePnt:  //三点圆弧
                    {
                        value = Properties.Resources.String_ThreePointArcRegion;
                        break;
                    }
                case RegInputType.Rectangle:  //矩形
                    {
                        value = Properties.Resources.String_RectangleRegion;
                        break;
                    }
                case RegInputType.Paralle:  //平行四边形
                    {
                        value = Properties.Resources.String_ParallelogramRegion;
                        break;
                    }
                case RegInputType.CircleCenter:  //圆心半径
                    {
                        value = Properties.Resources.String_CenterRadiusCircleRegion;
                        break;
                    }
                case RegInputType.InscribedCircle:  //外接圆
                    {
                        value = Properties.Resources.String_InputCircleInRegion; ;
                        break;
                    }
                case RegInputType.CircumCircle:  //内接圆
                    {
                        value = Properties.Resources.String_InputCircleOutRegion;
                        break;
                    }
                case RegInputType.Ellipse:  //椭圆
                    {
                        value = Properties.Resources.String_InputEllipseRegion;
                        break;
                    }
                case RegInputType.VerLine:  //正交线
                    {
                        value = Properties.Resources.String_OrthogonalLineRegion;
                        break;
                    }
                case RegInputType.VertRectangle:  //正交矩形
                    {
                        value = Properties.Resources.String_OrthogonalRectangularRegion;
                        break;
                    }
                case RegInputType.LinkNode:  //依次相连
                    {
                        value = Properties.Resources.String_PointConnectedLinesRegion;
                        break;
                    }
                case RegInputType.HoleReg:  //带孔洞
                    {
                        value = Properties.Resources.String_RegionWithHoles;
                        break;
                    }
                case RegInputType.TopoReg:  //线拓扑成面
                    {
                        value = Properties.Resources.String_InputLineTopoToReg;
                        break;
                    }
                case RegInputType.TopToReg:  //手动拓扑面
                    {
                        value = Properties.Resources.String_ManualTopologyRegion;
                        break;
                    }
            }
            return value;
        }
    }


}
