/*
 * Presents the map editor's hot key settings in a property grid. MyHotKey holds one HotKey and
 * turns it into text such as "Ctrl+Shift+5". Each of the four group classes takes one HotKeyHelp
 * group, wraps each of that group's HotKey members in a MyHotKey, and exposes some of them as
 * properties; the settable ones carry the HotKeyEdit editor. ZHRootEdit builds the four groups
 * from a single HotKeyHelp, and its Update has each group pass its current HotKey objects to that
 * group's HKHelp.Update. Save is a separate call that only forwards to HotKeyHelp.Save.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using RalteTec.GISControl;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// Grid-facing holder for one HotKey; the grid shows its ToString text as the row value.
    /// </summary>
    internal class MyHotKey
    {
        /// <summary>
        /// May be null, in which case ToString returns "none".
        /// </summary>
        private HotKey hk;

        public MyHotKey(HotKey hk)
        {
            this.hk = hk;
        }

        /// <summary>
        /// Keeps the raw HotKey out of the grid's property list, while Update in the group classes
        /// still reads it from here.
        /// </summary>
        [Browsable(false)]
        public HotKey HotKey
        {
            get { return hk; }
            set { hk = value; }
        }

        /// <summary>
        /// Builds the shown text as up to two modifier prefixes followed by the key name, with
        /// digit keys shortened to their digit. For example, Modifiers1 = Control, Modifiers2 =
        /// Shift and Key = D5 give "Ctrl+Shift+5".
        /// </summary>
        public override string ToString()
        {
            string toStr = "none";

            if (hk != null)
            {
                string keyStr = hk.Key.ToString();

                // Keys.D is excluded because trimming 'D' from its name "D" would leave nothing.
                if (hk.Key != Keys.D)
                {
                    // Only the top-row digits D0–D9 and the keypad digits NumPad0–NumPad9 are
                    // shortened; other keys keep their enum name, such as "F2".
                    if ((hk.Key >= Keys.D0 && hk.Key <= Keys.D9) ||
                        (hk.Key >= Keys.NumPad0 && hk.Key <= Keys.NumPad9))
                    {
                        // Trim removes any of these characters from both ends, not the prefix as a
                        // whole string, so "NumPad7" becomes "7".
                        char[] charStrNum = { 'N', 'u', 'm', 'P', 'a', 'd' };
                        char[] charStr = {'D'};
                        if (hk.Key >= Keys.D0 && hk.Key <= Keys.D9)
                        {
                            // "D5" loses its leading 'D' and becomes "5".
                            keyStr = keyStr.Trim(charStr);
                        }
                        else
                        {
                            keyStr = keyStr.Trim(charStrNum);
                        }
                    }
                }

                // Any nonzero Modifiers1 shows as Ctrl and Modifiers2 as Shift, except a place
                // that holds Alt, which shows as Alt.
                toStr = (hk.Modifiers1 == 0 ? "" : hk.Modifiers1 == Keys.Alt ? "Alt+" : "Ctrl+") +
                        (hk.Modifiers2 == 0 ? "" : hk.Modifiers2 == Keys.Alt ? "Alt+" : "Shift+") +
                        (hk.Key == 0 ? "" : keyStr);
            }

            // A null HotKey gives "none", but a HotKey whose modifiers and key are all zero gives
            // an empty string.
            return toStr;
        }
    }

    internal class HotKeyProperty
    {
        /// <summary>
        /// Root object that owns the four group editors built from one HotKeyHelp; its properties
        /// are hidden from the grid, so each group is shown on its own.
        /// </summary>
        public class ZHRootEdit
        {
            /// <summary>
            /// Kept only so that Save can forward to it; the groups are built from its group
            /// members in the constructor.
            /// </summary>
            private HotKeyHelp hkh;

            private ZHUnEdit zhUnEdit;
            [Browsable(false)]
            public ZHUnEdit ZHUnEdit
            {
                get {return zhUnEdit;}
                set { zhUnEdit = value;}
            }

            private ZHSnapEdit zhSnapEdit;
            [Browsable(false)]
            public ZHSnapEdit ZHSnapEdit
            {
                get { return zhSnapEdit; }
                set { zhSnapEdit = value; }
            }

            private ZHMoveEdit zhMoveEdit;
            [Browsable(false)]
            public ZHMoveEdit ZHMoveEdit
            {
                get { return zhMoveEdit; }
                set { zhMoveEdit = value; }
            }

            private ZHInputEdit zhInputEdit;
            [Browsable(false)]
            public ZHInputEdit ZHInputEdit
            {
                get { return zhInputEdit; }
                set { zhInputEdit = value; }
            }

            /// <summary>
            /// Each group editor reads its HotKey objects at construction, so a group sees the
            /// HotKeyHelp state as it was when this object was created.
            /// </summary>
            public ZHRootEdit(HotKeyHelp hkh)
            {
                this.hkh = hkh;
                zhUnEdit = new ZHUnEdit(hkh.UniversalEditGroup);
                zhSnapEdit = new ZHSnapEdit(hkh.SnapEditGroup);
                zhMoveEdit = new ZHMoveEdit(hkh.MoveEditGroup);
                zhInputEdit = new ZHInputEdit(hkh.InputEditGroup);
            }

            /// <summary>
            /// Forwards to every group's Update; none of them saves, so Save must be called
            /// separately to persist the result.
            /// </summary>
            public void Update()
            {
                zhUnEdit.Update();
                zhInputEdit.Update();
                zhSnapEdit.Update();
                zhMoveEdit.Update();
            }

            /// <summary>
            /// Returns whatever HotKeyHelp.Save reports; it does not call Update first.
            /// </summary>
            public bool Save()
            {
                return hkh.Save();
            }
        }

        /// <summary>
        /// Common editing keys. All ten wrappers go to Update, but only six are shown, all
        /// read-only.
        /// </summary>
        public class ZHUnEdit : XObject
        {
            /// <summary>
            /// Source of the wrapped HotKey objects; its HKHelp receives them again in Update.
            /// </summary>
            private HotKeyHelp.UniversalEdit unEdit;

            private MyHotKey copyFunc;

            private MyHotKey pasteFunc;

            private MyHotKey cutFunc;

            private MyHotKey undoFunc;

            private MyHotKey redoFunc;

            private MyHotKey deleteFunc;

            private MyHotKey zoominFunc;

            private MyHotKey zoomoutFunc;

            private MyHotKey moveFunc;

            private MyHotKey cancelFunc;

            /// <summary>
            /// Each wrapper holds the HotKey object the group returns at this moment.
            /// </summary>
            public ZHUnEdit(HotKeyHelp.UniversalEdit unEdit)
            {
                this.unEdit = unEdit;

                copyFunc = new MyHotKey(unEdit.CopyFunc);

                pasteFunc = new MyHotKey(unEdit.PasteFunc);

                cutFunc = new MyHotKey(unEdit.CutFunc);

                undoFunc = new MyHotKey(unEdit.Undo);

                redoFunc = new MyHotKey(unEdit.Redo);

                deleteFunc = new MyHotKey(unEdit.Delete);

                zoominFunc = new MyHotKey(unEdit.ZoomIn);

                zoomoutFunc = new MyHotKey(unEdit.ZoomOut);

                moveFunc = new MyHotKey(unEdit.Move);

                cancelFunc = new MyHotKey(unEdit.Cancel);
            }

            /// <summary>
            /// Read-only in the grid: there is no setter and no Editor attribute. The Description
            /// value is a resource name, which XPropertyDescriptor looks up when it describes the
            /// property.
            /// </summary>
            [Category("Common")]
            [Description("String_ShowUndo")]
            public MyHotKey String_Undo
            {
                get { return undoFunc; }
            }

            [Category("Common"),Description("String_ShowRedo")]
            public MyHotKey String_Redo
            {
                get { return redoFunc; }
            }

            [Category("Common"), Description("String_ShowZoomIn")]
            public MyHotKey String_ZoomIn
            {
                get { return zoominFunc; }
            }

            [Category("Common"), Description("String_ShowZoomOut")]
            public MyHotKey String_ZoomOut
            {
                get { return zoomoutFunc; }
            }

            [Category("Common"), Description("String_ShowMove")]
            public MyHotKey String_Move
            {
                get { return moveFunc; }
            }

            [Category("Common"), Description("String_ShowDelete")]
            public MyHotKey String_Delete
            {
               get { return deleteFunc; }
            }

            /// <summary>
            /// Passes the HotKey of every wrapper to HKHelp.Update, including copy, paste, cut and
            /// cancel, which have no grid property.
            /// </summary>
            public void Update()
            {
                unEdit.HKHelp.Update(copyFunc.HotKey);

                unEdit.HKHelp.Update(cutFunc.HotKey);

                unEdit.HKHelp.Update(undoFunc.HotKey);

                unEdit.HKHelp.Update(redoFunc.HotKey);

                unEdit.HKHelp.Update(moveFunc.HotKey);

                unEdit.HKHelp.Update(deleteFunc.HotKey);

                unEdit.HKHelp.Update(pasteFunc.HotKey);

                unEdit.HKHelp.Update(zoominFunc.HotKey);

                unEdit.HKHelp.Update(zoomoutFunc.HotKey);

                unEdit.HKHelp.Update(moveFunc.HotKey);

                unEdit.HKHelp.Update(cancelFunc.HotKey);
            }
        }

        /// <summary>
        /// Keys used while entering geometry. Seven properties are editable through HotKeyEdit, and
        /// four are shown read-only.
        /// </summary>
        public class ZHInputEdit : XObject
        {
            /// <summary>
            /// Group whose HotKey members are wrapped here and whose HKHelp receives them in
            /// Update.
            /// </summary>
            private HotKeyHelp.InputEdit inputEdit;

            private MyHotKey accurateInputFunc;

            private MyHotKey alterParamFunc;

            private MyHotKey finishFunc;

            private MyHotKey sealFunc;

            private MyHotKey finishAndQuitFunc;

            private MyHotKey inverseInputFunc;

            private MyHotKey serialMovePntFunc;

            private MyHotKey addPntFunc;

            private MyHotKey recedePntFunc;

            private MyHotKey cancelFunc;

            private MyHotKey exitFunc;

            /// <summary>
            /// Wraps the group's eleven HotKey members as they stand at construction.
            /// </summary>
            public ZHInputEdit(HotKeyHelp.InputEdit inputEdit)
            {
                this.inputEdit = inputEdit;

                accurateInputFunc = new MyHotKey(inputEdit.AccurateInput);

                alterParamFunc = new MyHotKey(inputEdit.AlterParam);

                finishFunc = new MyHotKey(inputEdit.Finish);

                finishAndQuitFunc = new MyHotKey(inputEdit.FinishAndQuit);

                sealFunc = new MyHotKey(inputEdit.Seal);

                inverseInputFunc = new MyHotKey(inputEdit.InverseInput);

                serialMovePntFunc = new MyHotKey(inputEdit.SerialMovePnt);

                addPntFunc = new MyHotKey(inputEdit.AddPnt);

                recedePntFunc = new MyHotKey(inputEdit.RecedePnt);

                cancelFunc = new MyHotKey(inputEdit.Cancel);

                exitFunc = new MyHotKey(inputEdit.Exit);
            }

            /// <summary>
            /// The Editor attribute makes the grid open HotKeyEdit for this row. A value it returns
            /// replaces the wrapper through the setter, and Update then reads the new wrapper's
            /// HotKey.
            /// </summary>
            [Category("Common"), 
            Editor(typeof(HotKeyEdit), typeof(UITypeEditor)), 
            Description("String_SetPreciseInput")]
            public MyHotKey String_PreciseInput
            {
                get { return accurateInputFunc; }
                set { accurateInputFunc = value; }
            }

            [Category("Common"),
             Editor(typeof(HotKeyEdit), typeof(UITypeEditor)),
             Description("String_SetModifyParam")]
            public MyHotKey String_ModifyParam
            {
                get { return alterParamFunc; }
                set { alterParamFunc = value; }
            }

            [Category("Common"), 
            Editor(typeof(HotKeyEdit), typeof(UITypeEditor)),
            Description("String_SetFinish")]
            public MyHotKey String_Finish
            {
                get { return finishFunc; }
                set { finishFunc = value; }
            }

            [Category("Common"), 
            Editor(typeof(HotKeyEdit), typeof(UITypeEditor)),
            Description("String_SetClose")]
            public MyHotKey String_Close
            {
                get { return sealFunc; }
                set { sealFunc = value; }
            }

            [Category("Common"),
             Editor(typeof(HotKeyEdit), typeof(UITypeEditor)),
             Description("String_SetFinishExit")]
            public MyHotKey String_FinishExit
            {
                get { return finishAndQuitFunc; }
                set { finishAndQuitFunc = value; }
            }

            /// <summary>
            /// No setter or Editor here, so the grid shows this key but cannot change it.
            /// </summary>
            [Category("Common"), Description("String_ShowReverseInput")]
            public MyHotKey String_ReverseInput
            {
                get { return inverseInputFunc; }
            }

            [Category("Common"), Description("String_ShowMovePointOneByOne")]
            public MyHotKey String_MovePointOneByOne
            {
                get { return serialMovePntFunc; }
            }

            [Category("Common"), Description("String_ShowAddPoint")]
            public MyHotKey String_AddPoint
            {
                get { return addPntFunc; }
            }

            [Category("Common"), Description("String_ShowRetreatPoint")]
            public MyHotKey String_RetreatPoint
            {
                get { return recedePntFunc; }
            }

            [Category("Common"),
             Editor(typeof(HotKeyEdit), typeof(UITypeEditor)),
             Description("String_SetCancel")]
            public MyHotKey String_Cancel
            {
                get { return cancelFunc; }
                set { cancelFunc = value; }
            }

            [Category("Common"), 
            Editor(typeof(HotKeyEdit), typeof(UITypeEditor)),
            Description("String_SetExit")]
            public MyHotKey String_Exit
            {
                get { return exitFunc; }
                set { exitFunc = value; }
            }

            /// <summary>
            /// Reads the HotKey from whatever wrapper each field holds now, so keys replaced
            /// through the setters reach HKHelp.Update.
            /// </summary>
            public void Update()
            {
                inputEdit.HKHelp.Update(accurateInputFunc.HotKey);

                inputEdit.HKHelp.Update(alterParamFunc.HotKey);

                inputEdit.HKHelp.Update(accurateInputFunc.HotKey);

                inputEdit.HKHelp.Update(finishFunc.HotKey);

                inputEdit.HKHelp.Update(finishAndQuitFunc.HotKey);

                inputEdit.HKHelp.Update(sealFunc.HotKey);

                inputEdit.HKHelp.Update(serialMovePntFunc.HotKey);

                inputEdit.HKHelp.Update(inverseInputFunc.HotKey);

                inputEdit.HKHelp.Update(addPntFunc.HotKey);

                inputEdit.HKHelp.Update(recedePntFunc.HotKey);

                inputEdit.HKHelp.Update(exitFunc.HotKey);

                inputEdit.HKHelp.Update(cancelFunc.HotKey);
            }
        }

        /// <summary>
        /// Snap-mode keys, all shown read-only. Eight wrappers are built, seven are exposed, and
        /// all eight go to Update.
        /// </summary>
        public class ZHSnapEdit : XObject
        {
            /// <summary>
            /// Group whose HotKey members are wrapped here and whose HKHelp receives them in
            /// Update.
            /// </summary>
            private HotKeyHelp.SnapEdit snpEdit;

            private MyHotKey verticalFunc;

            private MyHotKey nearFunc;

            private MyHotKey middleFunc;

            private MyHotKey terminateFunc;

            private MyHotKey headFunc;

            private MyHotKey intersectionFunc;

            private MyHotKey existPntFunc;

            /// <summary>
            /// Has no grid property, but Update still passes its HotKey on.
            /// </summary>
            private MyHotKey optinFunc;

            /// <summary>
            /// Wraps the group's eight HotKey members as they stand at construction.
            /// </summary>
            public ZHSnapEdit(HotKeyHelp.SnapEdit snpEdit)
            {
                this.snpEdit = snpEdit;

                verticalFunc = new MyHotKey(snpEdit.Vertical);

                nearFunc = new MyHotKey(snpEdit.Near);

                middleFunc = new MyHotKey(snpEdit.Middle);

                terminateFunc = new MyHotKey(snpEdit.Terminate);

                headFunc = new MyHotKey(snpEdit.Head);

                intersectionFunc = new MyHotKey(snpEdit.Intersection);

                existPntFunc = new MyHotKey(snpEdit.ExistPnt);

                optinFunc = new MyHotKey(snpEdit.Option);
            }

            [Category("Common"), Description("String_ShowSnapDroopPoint")]
            public MyHotKey String_SnapDroopPoint
            {
                get { return verticalFunc; }
            }

            [Category("Common"), Description("String_ShowSnapNearestPoint")]
            public MyHotKey String_SnapNearestPoint
            {
                get { return nearFunc; }
            }

            [Category("Common"), Description("String_ShowSnapMidPoint")]
            public MyHotKey String_SnapMidPoint
            {
                get { return middleFunc; }
            }

            [Category("Common"), Description("String_ShowSnapEndPoint")]
            public MyHotKey String_SnapEndPoint
            {
                get { return terminateFunc; }
            }

            [Category("Common"), Description("String_ShowSnapStartPoint")]
            public MyHotKey String_SnapStartPoint
            {
                get { return headFunc; }
            }

            [Category("Common"), Description("String_ShowSnapIntersectPoint")]
            public MyHotKey String_SnapIntersectPoint
            {
                get { return intersectionFunc; }
            }

            [Category("Common"), Description("String_ShowSnapPointOnLine")]
            public MyHotKey String_SnapPointOnLine
            {
                get { return existPntFunc; }
            }

            /// <summary>
            /// Passes all eight wrapped keys, including the option key, to HKHelp.Update.
            /// </summary>
            public void Update()
            {
                snpEdit.HKHelp.Update(verticalFunc.HotKey);

                snpEdit.HKHelp.Update(nearFunc.HotKey);

                snpEdit.HKHelp.Update(middleFunc.HotKey);

                snpEdit.HKHelp.Update(terminateFunc.HotKey);

                snpEdit.HKHelp.Update(headFunc.HotKey);

                snpEdit.HKHelp.Update(intersectionFunc.HotKey);

                snpEdit.HKHelp.Update(existPntFunc.HotKey);

                snpEdit.HKHelp.Update(optinFunc.HotKey);
            }
        }

        /// <summary>
        /// The four single-step move keys, all editable in the grid through HotKeyEdit.
        /// </summary>
        public class ZHMoveEdit : XObject
        {
            private HotKeyHelp.MoveEdit mvEdit;

            private MyHotKey stepMoveLFunc;

            private MyHotKey stepMoveRFunc;

            private MyHotKey stepMoveDFunc;

            private MyHotKey stepMoveUFunc;

            /// <summary>
            /// Each field is named by direction (L, R, D, U), and the property names below map them
            /// to left, right, down and up.
            /// </summary>
            public ZHMoveEdit(HotKeyHelp.MoveEdit mvEdit)
            {
                this.mvEdit = mvEdit;

                stepMoveLFunc = new MyHotKey(mvEdit.StepMoveL);

                stepMoveRFunc = new MyHotKey(mvEdit.StepMoveR);

                stepMoveDFunc = new MyHotKey(mvEdit.StepMoveD);

                stepMoveUFunc = new MyHotKey(mvEdit.StepMoveU); 
            }

            /// <summary>
            /// The setter replaces the wrapper, and Update then forwards the new wrapper's HotKey.
            /// </summary>
            [Category("Common"), 
            Editor(typeof(HotKeyEdit), typeof(UITypeEditor)),
            Description("String_SetShiftLeft")]
            public MyHotKey String_ShiftLeft
            {
                get { return stepMoveLFunc; }
                set { stepMoveLFunc = value; }
            }

            [Category("Common"), 
            Editor(typeof(HotKeyEdit), typeof(UITypeEditor)), 
            Description("String_SetShiftUp")]
            public MyHotKey String_ShiftUp
            {
                get { return stepMoveUFunc; }
                set { stepMoveUFunc = value; }
            }

            [Category("Common"), 
            Editor(typeof(HotKeyEdit), typeof(UITypeEditor)), 
            Description("String_SetShiftRight")]
            public MyHotKey String_ShiftRight
            {
                get { return stepMoveRFunc; }
                set { stepMoveRFunc = value; }
            }

            [Category("Common"), 
            Editor(typeof(HotKeyEdit), typeof(UITypeEditor)), 
            Description("String_SetShiftDown")]
            public MyHotKey String_ShiftDown
            {
                get { return stepMoveDFunc; }
                set { stepMoveDFunc = value; }
            }

            /// <summary>
            /// Reads each field at call time, so wrappers replaced through the setters are the ones
            /// passed on.
            /// </summary>
            public void Update()
            {
                mvEdit.HKHelp.Update(stepMoveDFunc.HotKey);

                mvEdit.HKHelp.Update(stepMoveRFunc.HotKey);

                mvEdit.HKHelp.Update(stepMoveLFunc.HotKey);

                mvEdit.HKHelp.Update(stepMoveUFunc.HotKey);
            }
        }
    }
}
