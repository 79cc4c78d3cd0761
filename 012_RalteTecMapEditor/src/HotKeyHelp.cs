/*
 * Maps editor functions, each named by a group and a function name, to keyboard shortcuts, and
 * tests Windows Forms key events against them. HotKeyHelp owns a HotKeyMng. The manager is either
 * passed in or loaded from HotKeyConfig.xml beside the executing assembly, and the class builds
 * four nested group objects that each hold a reference back to it. Each group property calls
 * GetHotKey with its own group string; GetHotKey asks the manager first and, on a miss, builds a
 * built-in default in GetDefHotKey and appends it to the manager. IsHotKey re-reads a shortcut
 * from the manager and compares its key and modifier fields with a KeyEventArgs, while Update and
 * Save write changes back through the manager to the same XML path.
 */
using System;
using System.Reflection;

using RalteTec.GISControl;

namespace RalteTec.MapEditor
{
    //! Editor快捷键工具类
    public class HotKeyHelp
    {
        /// <summary>
        /// Store for all shortcuts. Every lookup, default append, update and save goes through it,
        /// and the four group objects reach it only through this class.
        /// </summary>
        private HotKeyMng hkm;

        /// <summary>
        /// Group accessors created once in CreateHKM and handed out by the group properties. They
        /// keep no key data of their own and ask this object on each read.
        /// </summary>
        UniversalEdit universalEdit;
        InputEdit inputEdit;
        SnapEdit snapEdit;
        MoveEdit moveEdit;

        /// <summary>
        ///  构造函数
        /// </summary>
        public HotKeyHelp()
        {
            // No manager was supplied, so CreateHKM loads one from the XML file before the groups
            // are built.
            CreateHKM();
        }

        /// <summary>
        ///  构造函数
        /// </summary>
        /// <param name="hkm">hkm</param>
        public HotKeyHelp(HotKeyMng hkm)
        {
            // The field must be set before CreateHKM runs, because CreateHKM only loads from file
            // while the field is still null. Passing null here therefore behaves like the
            // parameterless constructor.
            this.hkm = hkm;
            CreateHKM();
        }
		
		/// <summary>
		/// Makes sure a manager exists and then builds the group objects. The groups read keys
		/// lazily through GetHotKey, so no shortcut is looked up here.
		/// </summary>
		private void CreateHKM()
        {
            if (null == hkm)
            {
                hkm = new HotKeyMng();
                // The config path is the directory of the assembly containing this code plus
                // HotKeyConfig.xml. Save writes to the same path, so saved changes are picked up
                // on the next load.
                hkm.Load(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "HotKeyConfig.xml"));
            }

            // Each group receives this instance and resolves its keys through it, so the manager
            // must already be in place.
            universalEdit = new UniversalEdit(this);
            inputEdit = new InputEdit(this);
            snapEdit = new SnapEdit(this);
            moveEdit = new MoveEdit(this);
        }
        /// <summary>
        /// 获取热键
        /// </summary>
        /// <param name="group">组名</param>
        /// <param name="name">功能名</param>
        /// <returns>获取的热键对象</returns>
        public HotKey GetHotKey(string group, string name)
        {
            // A probe carrying only the group and function names; hkm.Get fills the remaining
            // fields through the ref parameter when it finds a match.
            HotKey hotkey = new HotKey();
            hotkey.GroupName = group;
            hotkey.FuncName = name;
            // On a miss the built-in default is used and appended, so later calls for the same
            // pair are answered by the manager and the default is included in what Save writes.
            // Example: on an empty config, asking for UniversalEdit/Undo returns Z with Control in
            // Modifiers1 and stores it.
            if (false == hkm.Get(ref hotkey))
            {
                hotkey = GetDefHotKey(group, name);
                if (null != hotkey) hkm.Append(hotkey);
            }
            // Returns what the manager or GetDefHotKey produced. For an unrecognised pair, that is
            // a HotKey with only its two names set.
            return hotkey;
        }

        /// <summary>
        /// 判断是否设置了快捷键
        /// </summary>
        /// <param name="hk">快捷键</param>
        /// <param name="e">键盘事件</param>
        /// <returns>bool</returns>
        public bool IsHotKey(HotKey hk, System.Windows.Forms.KeyEventArgs e)
        {
            // Decides whether event e triggers hk. The modifiers the shortcut names and the
            // modifiers actually held must agree exactly, and only then is the key code compared.
            bool ret = false;
            if (null == hk || null == e) return ret;

            // hk is reloaded from the manager's current entry, so a HotKey object a caller kept
            // from earlier still reflects edits made through Update. A shortcut the manager does
            // not hold never matches.
            if (!hkm.Get(ref hk)) return ret;

            // First pass: every modifier the shortcut names, in Key or in either modifier slot,
            // must be held. A Ctrl+Z shortcut therefore fails when Z is pressed alone.
            if (hk.Key == System.Windows.Forms.Keys.Control || hk.Modifiers1 == System.Windows.Forms.Keys.Control || hk.Modifiers2 == System.Windows.Forms.Keys.Control)
            {
                if (false == e.Control) return false;
            }
            if (hk.Key == System.Windows.Forms.Keys.Shift || hk.Modifiers1 == System.Windows.Forms.Keys.Shift || hk.Modifiers2 == System.Windows.Forms.Keys.Shift)
            {
                if (false == e.Shift) return false;
            }
            if (hk.Key == System.Windows.Forms.Keys.Alt || hk.Modifiers1 == System.Windows.Forms.Keys.Alt || hk.Modifiers2 == System.Windows.Forms.Keys.Alt)
            {
                if (false == e.Alt) return false;
            }
            // Second pass: every modifier actually held must be named by the shortcut, so pressing
            // Ctrl+Shift+Z does not match a Ctrl+Z shortcut.
            if (e.Control)
            {
                if (hk.Key != System.Windows.Forms.Keys.Control && hk.Modifiers1 != System.Windows.Forms.Keys.Control && hk.Modifiers2 != System.Windows.Forms.Keys.Control)
                    return false;
            }
            if (e.Shift)
            {
                if (hk.Key != System.Windows.Forms.Keys.Shift && hk.Modifiers1 != System.Windows.Forms.Keys.Shift && hk.Modifiers2 != System.Windows.Forms.Keys.Shift)
                    return false;
            }
            if (e.Alt)
            {
                if (hk.Key != System.Windows.Forms.Keys.Alt && hk.Modifiers1 != System.Windows.Forms.Keys.Alt && hk.Modifiers2 != System.Windows.Forms.Keys.Alt)
                    return false;
            }
            // With no modifier held, only the key code is compared, for example Delete against
            // e.KeyCode Delete. Any shortcut that needs a modifier was already rejected by the
            // first pass.
            if (!e.Control && !e.Shift && !e.Alt)
            {
                if (hk.Key == e.KeyCode) return true;
            }
            else
            {
                // With modifiers held, every modifier bit must be present in e.KeyData and the key
                // code must equal e.KeyCode. Example: Ctrl+C gives Keys.C | Keys.Control, and that
                // whole value must be contained in KeyData.
                System.Windows.Forms.Keys keys = hk.Key | hk.Modifiers1 | hk.Modifiers2;
                // Keys.KeyCode masks off the modifier bits. For a modifier-only shortcut such as
                // MoveAlongX (Key = Control), code is None, so pressing Ctrl alone matches:
                // KeyData is ControlKey | Control, which contains Control, and the key code test
                // is skipped.
                System.Windows.Forms.Keys code = keys & System.Windows.Forms.Keys.KeyCode;
                if (keys == (keys & e.KeyData) && (code == System.Windows.Forms.Keys.None || code == e.KeyCode)) return true;
            }
            // Reached when no key code matched, including modifier-free presses of a different
            // key.
            return ret;
        }

        /// <summary>
        /// 更新快捷键
        /// </summary>
        /// <param name="hotkey">快捷键</param>
        /// <returns>bool,更新成功返回true,否则返回false</returns>
        public bool Update(HotKey hotkey)
        {
            bool ret = false;
            // A null argument is refused without calling the manager.
            if (null == hotkey) return ret;
            // Success means the manager's Update returned a count above zero.
            ret = (hkm.Update(hotkey) > 0);
            return ret;
        }

        /// <summary>
        /// 保存快捷键
        /// </summary>
        /// <returns>bool,保存成功返回true,否则返回false</returns>
        public bool Save()
        {
            // Writes the manager's current entries, including defaults appended by GetHotKey, to
            // the same file CreateHKM loads.
            return (hkm.Save(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "HotKeyConfig.xml")));
        }

        /// <summary>
        /// 获取默认的快捷键
        /// </summary>
        private HotKey GetDefHotKey(string group, string name)
        {
            // Result for every path: a HotKey carrying the requested names. Key fields are filled
            // only for a known group and function; an empty name, an unknown group or an unknown
            // function leaves them as created.
            HotKey hk = new HotKey();
            hk.GroupName = group;
            hk.FuncName = name;
            if (!string.IsNullOrEmpty(group) && !string.IsNullOrEmpty(name))
            {
                // Matching is case-insensitive through ToLower. The lowercase literals below must
                // stay in step with the group strings in the nested classes and the function names
                // their properties pass.
                switch (group.ToLower())
                {
                    #region
                    case "universaledit":
                        switch (name.ToLower())
                        {
                            // Ctrl shortcuts set only Modifiers1, and Modifiers2 keeps its initial
                            // value.
                            case "copyfunc":
                                {
                                    hk.Key = System.Windows.Forms.Keys.C;
                                    hk.Modifiers1 = System.Windows.Forms.Keys.Control;
                                    break;
                                }
                            case "pastefunc":
                                {
                                    hk.Key = System.Windows.Forms.Keys.P;
                                    hk.Modifiers1 = System.Windows.Forms.Keys.Control;
                                    break;
                                }
                            case "cutfunc":
                                {
                                    hk.Key = System.Windows.Forms.Keys.X;
                                    hk.Modifiers1 = System.Windows.Forms.Keys.Control;
                                    break;
                                }
                            case "undo":
                                {
                                    hk.Key = System.Windows.Forms.Keys.Z;
                                    hk.Modifiers1 = System.Windows.Forms.Keys.Control;
                                    break;
                                }
                            case "redo":
                                {
                                    hk.Key = System.Windows.Forms.Keys.Y;
                                    hk.Modifiers1 = System.Windows.Forms.Keys.Control;
                                    break;
                                }
                            case "delete":
                                {
                                    hk.Key = System.Windows.Forms.Keys.Delete;
                                    break;
                                }
                            case "zoomin":
                                {
                                    hk.Key = System.Windows.Forms.Keys.F5;
                                    break;
                                }
                            case "zoomout":
                                {
                                    hk.Key = System.Windows.Forms.Keys.F7;
                                    break;
                                }
                            case "move":
                                {
                                    hk.Key = System.Windows.Forms.Keys.F6;
                                    break;
                                }
                            // Cancel also appears under inputedit with the same Escape default.
                            // Lookups are keyed by group as well as name, so the two bindings can
                            // be changed independently.
                            case "cancel":
                                {
                                    hk.Key = System.Windows.Forms.Keys.Escape;
                                    break;
                                }
                        }
                        break;
                    // Most defaults in this group are single keys with no modifier, so IsHotKey
                    // matches them only when no Ctrl, Shift or Alt is held.
                    case "inputedit":
                        switch (name.ToLower())
                        {
                            case "accurateinput":
                                {
                                    hk.Key = System.Windows.Forms.Keys.A;
                                    break;
                                }
                            case "alterparam":
                                {
                                    hk.Key = System.Windows.Forms.Keys.D;
                                    break;
                                }
                            case "finish":
                                {
                                    hk.Key = System.Windows.Forms.Keys.F;
                                    break;
                                }
                            case "seal":
                                {
                                    hk.Key = System.Windows.Forms.Keys.Z;
                                    break;
                                }
                            case "finishandquit":
                                {
                                    hk.Key = System.Windows.Forms.Keys.Q;
                                    break;
                                }
                            case "inverseinput":
                                {
                                    hk.Key = System.Windows.Forms.Keys.F11;
                                    break;
                                }
                            case "serialmovepnt":
                                {
                                    hk.Key = System.Windows.Forms.Keys.R;
                                    break;
                                }
                            case "addpnt":
                                {
                                    hk.Key = System.Windows.Forms.Keys.F8;
                                    break;
                                }
                            case "recedepnt":
                                {
                                    hk.Key = System.Windows.Forms.Keys.F9;
                                    break;
                                }
                            case "cancel":
                                {
                                    hk.Key = System.Windows.Forms.Keys.Escape;
                                    break;
                                }
                            case "exit":
                                {
                                    // Exit uses plain X, while CutFunc in the universal group is
                                    // Ctrl+X. IsHotKey's modifier checks keep the two from
                                    // matching the same key press.
                                    hk.Key = System.Windows.Forms.Keys.X;
                                    break;
                                }
                            case "dragrect":
                                {
                                    // Entries whose Key is a modifier value, such as Control here,
                                    // match whenever that modifier alone is held, because IsHotKey
                                    // treats it both as a required modifier and as key code None.
                                    hk.Key = System.Windows.Forms.Keys.Control;
                                    break;
                                }
                            case "input45":
                                {
                                    hk.Key = System.Windows.Forms.Keys.Control;
                                    break;
                                }
                        }
                        break;
                    // Snap defaults are plain letters plus F12, with no modifiers.
                    case "snapedit":
                        switch (name.ToLower())
                        {
                            case "vertical":
                                {
                                    hk.Key = System.Windows.Forms.Keys.V;
                                    break;
                                }
                            case "near":
                                {
                                    hk.Key = System.Windows.Forms.Keys.N;
                                    break;
                                }
                            case "middle":
                                {
                                    hk.Key = System.Windows.Forms.Keys.M;
                                    break;
                                }
                            case "terminate":
                                {
                                    hk.Key = System.Windows.Forms.Keys.T;
                                    break;
                                }
                            case "head":
                                {
                                    hk.Key = System.Windows.Forms.Keys.H;
                                    break;
                                }
                            case "intersection":
                                {
                                    hk.Key = System.Windows.Forms.Keys.I;
                                    break;
                                }
                            case "existpnt":
                                {
                                    hk.Key = System.Windows.Forms.Keys.E;
                                    break;
                                }
                            case "option":
                                {
                                    hk.Key = System.Windows.Forms.Keys.F12;
                                    break;
                                }
                        }
                        break;
                    case "moveedit":
                        switch (name.ToLower())
                        {
                            case "movealongx":
                                {
                                    // MoveAlongX matches while Ctrl alone is held, and MoveAlongY
                                    // while Shift alone is held. Holding both matches neither,
                                    // because each held modifier must be named by the shortcut.
                                    hk.Key = System.Windows.Forms.Keys.Control;
                                    break;
                                }
                            case "movealongy":
                                {
                                    hk.Key = System.Windows.Forms.Keys.Shift;
                                    break;
                                }
                            case "stepmovel":
                                {
                                    // Arrow-key defaults carry no modifier, so they match only
                                    // when no Ctrl, Shift or Alt is held.
                                    hk.Key = System.Windows.Forms.Keys.Left;
                                    break;
                                }
                            case "stepmoveu":
                                {
                                    hk.Key = System.Windows.Forms.Keys.Up;
                                    break;
                                }
                            case "stepmover":
                                {
                                    hk.Key = System.Windows.Forms.Keys.Right;
                                    break;
                                }
                            case "stepmoved":
                                {
                                    hk.Key = System.Windows.Forms.Keys.Down;
                                    break;
                                }
                        }
                        break;
                    #endregion
                    default:
                        break;
                }
            }
            return hk;
        }

        /// <summary>
        /// Universal Edit的热键
        /// </summary>
        public UniversalEdit UniversalEditGroup
        {
            // Returns the instance made in CreateHKM; the same object is returned on every read.
            get { return this.universalEdit; }
        }
        /// <summary>
        /// 输入状态下的热键
        /// </summary>
        public InputEdit InputEditGroup
        {
            get { return this.inputEdit; }
        }
        /// <summary>
        /// 吸附状态下的热键
        /// </summary>
        public SnapEdit SnapEditGroup
        {
            get { return this.snapEdit; }
        }

        /// <summary>
        /// 移动状态下的热键
        /// </summary>
        public MoveEdit MoveEditGroup
        {
            get { return this.moveEdit; }
        }

        
        //! Universal Edit的热键
        public class UniversalEdit
        {
            /// <summary>
            /// Back-reference used by every property. Lookups and default creation happen in the
            /// owning HotKeyHelp.
            /// </summary>
            private HotKeyHelp hkh;
            /// <summary>
            /// Group key sent to GetHotKey; GetDefHotKey matches it after lowering it to
            /// universaledit.
            /// </summary>
            private string groupName = "UniversalEdit";
            internal UniversalEdit(HotKeyHelp hkh)
            {
                this.hkh = hkh;
            }
            public HotKeyHelp HKHelp
            {
                get { return hkh; }
            }

            /// <summary>
            /// Each read performs a fresh lookup, so after an Update the property returns the new
            /// binding. On the first read with no stored entry, it also appends the default to the
            /// manager.
            /// </summary>
            public HotKey CopyFunc
            {
                get
                {
                    return hkh.GetHotKey(groupName, "CopyFunc");
                }
            }

            public HotKey PasteFunc
            {
                get
                {
                    return hkh.GetHotKey(groupName, "PasteFunc");
                }
            }

            public HotKey CutFunc
            {
                get
                {
                    return hkh.GetHotKey(groupName, "CutFunc");
                }
            }

            public HotKey Undo
            {
                get
                {
                    return hkh.GetHotKey(groupName, "Undo");
                }
            }

            public HotKey Redo
            {
                get
                {
                    return hkh.GetHotKey(groupName, "Redo");
                }
            }

            public HotKey Delete
            {
                get
                {
                    return hkh.GetHotKey(groupName, "Delete");
                }
            }

            public HotKey ZoomIn
            {
                get
                {
                    return hkh.GetHotKey(groupName, "ZoomIn");
                }
            }

            public HotKey ZoomOut
            {
                get
                {
                    return hkh.GetHotKey(groupName, "ZoomOut");
                }
            }

            public HotKey Move
            {
                get
                {
                    return hkh.GetHotKey(groupName, "Move");
                }
            }

            public HotKey Cancel
            {
                get
                {
                    return hkh.GetHotKey(groupName, "Cancel");
                }
            }

        }

        //! 输入状态下的热键
        public class InputEdit
        {
            /// <summary>
            /// Same pattern as UniversalEdit: a back-reference plus a fixed group string passed to
            /// every lookup.
            /// </summary>
            private HotKeyHelp hkh;
            private string groupName = "InputEdit";
            internal InputEdit(HotKeyHelp hkh)
            {
                this.hkh = hkh;
            }
            public HotKeyHelp HKHelp
            {
                get { return hkh; }
            }

            /// <summary>
            /// DragRect and Input45 have defaults in GetDefHotKey but no property here. Reaching
            /// them takes a direct GetHotKey call with the InputEdit group name.
            /// </summary>
            public HotKey AccurateInput
            {
                get
                {
                    return hkh.GetHotKey(groupName, "AccurateInput");
                }
            }

            public HotKey AlterParam
            {
                get
                {
                    return hkh.GetHotKey(groupName, "AlterParam");
                }
            }

            public HotKey Finish
            {
                get
                {
                    return hkh.GetHotKey(groupName, "Finish");
                }
            }

            public HotKey Seal
            {
                get
                {
                    return hkh.GetHotKey(groupName, "Seal");
                }
            }

            public HotKey FinishAndQuit
            {
                get
                {
                    return hkh.GetHotKey(groupName, "FinishAndQuit");
                }
            }

            public HotKey InverseInput
            {
                get
                {
                    return hkh.GetHotKey(groupName, "InverseInput");
                }
            }

            public HotKey SerialMovePnt
            {
                get
                {
                    return hkh.GetHotKey(groupName, "SerialMovePnt");
                }
            }
            public HotKey AddPnt
            {
                get
                {
                    return hkh.GetHotKey(groupName, "AddPnt");
                }
            }

            public HotKey RecedePnt
            {
                get
                {
                    return hkh.GetHotKey(groupName, "RecedePnt");
                }
            }

            public HotKey Cancel
            {
                get
                {
                    return hkh.GetHotKey(groupName, "Cancel");
                }
            }

            public HotKey Exit
            {
                get
                {
                    return hkh.GetHotKey(groupName, "Exit");
                }
            }

        }

        //! 吸附状态下的热键
        public class SnapEdit
        {
            /// <summary>
            /// The group string must equal snapedit after lowering, or every lookup that misses the
            /// manager gets a HotKey with no key fields filled.
            /// </summary>
            private HotKeyHelp hkh;
            private string groupName = "SnapEdit";
            internal SnapEdit(HotKeyHelp hkh)
            {
                this.hkh = hkh;
            }
            public HotKeyHelp HKHelp
            {
                get { return hkh; }
            }

            public HotKey Vertical
            {
                get
                {
                    return hkh.GetHotKey(groupName, "Vertical");
                }
            }

            public HotKey Near
            {
                get
                {
                    return hkh.GetHotKey(groupName, "Near");
                }
            }

            public HotKey Middle
            {
                get
                {
                    return hkh.GetHotKey(groupName, "Middle");
                }
            }

            public HotKey Terminate
            {
                get
                {
                    return hkh.GetHotKey(groupName, "Terminate");
                }
            }

            public HotKey Head
            {
                get
                {
                    return hkh.GetHotKey(groupName, "Head");
                }
            }

            public HotKey Intersection
            {
                get
                {
                    return hkh.GetHotKey(groupName, "Intersection");
                }
            }

            public HotKey ExistPnt
            {
                get
                {
                    return hkh.GetHotKey(groupName, "ExistPnt");
                }
            }

            public HotKey Option
            {
                get
                {
                    return hkh.GetHotKey(groupName, "Option");
                }
            }

        }

        //! 移动状态下的热键
        public class MoveEdit
        {
            /// <summary>
            /// MoveAlongX and MoveAlongY have defaults in GetDefHotKey but no property in this
            /// class. Reaching them takes a direct GetHotKey call with the MoveEdit group name.
            /// </summary>
            private HotKeyHelp hkh;
            private string groupName = "MoveEdit";
            internal MoveEdit( HotKeyHelp hkh)
            {
                this.hkh = hkh;
            }
            public HotKeyHelp HKHelp
            {
                get { return hkh; }
            }

            /// <summary>
            /// Read through GetHotKey on every access, like the other groups; the default is the
            /// Left arrow.
            /// </summary>
            public HotKey StepMoveL
            {
                get
                {
                    return hkh.GetHotKey(groupName, "StepMoveL");
                }
            }

            public HotKey StepMoveU
            {
                get
                {
                    return hkh.GetHotKey(groupName, "StepMoveU");
                }
            }

            public HotKey StepMoveR
            {
                get
                {
                    return hkh.GetHotKey(groupName, "StepMoveR");
                }
            }

            public HotKey StepMoveD
            {
                get
                {
                    return hkh.GetHotKey(groupName, "StepMoveD");
                }
            }

        }
    }
}
