/*
 * Dialog that collects one legend-board item, new or edited: its name, integer code, legend class,
 * and a geometry kind (point, line, region or text annotation) with that kind's graphic parameters
 * and attribute record. The constructor fills the per-kind defaults and the class combo, and in
 * edit mode it also selects a kind and loads the item's values. The parameter, field-structure and
 * attribute buttons each open a child editor on whichever kind's default is selected, and the
 * results land in the matching m_Def field. The OK handler packs the current state into an
 * AddLegendItemInfo, which callers read through AddInfo.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.Desktop.UI.Controls;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Att;
using RalteTec.PlugUtility;
using RalteTec.GeoDataBase;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 图例板添加图例条目
    /// </summary>
    internal partial class AddLegendItemForm : XtraForm
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="defPntInfo">默认的点参数</param>
        /// <param name="defLinInfo">默认的线参数</param>
        /// <param name="defRegInfo">默认的区参数</param>
        /// <param name="defAnnInfo">默认的注记参数</param>
        /// <param name="defPntRecord">默认的点属性记录</param>
        /// <param name="defLinRecord">默认的线属性记录</param>
        /// <param name="defRegRecord">默认的区属性记录</param>
        /// <param name="defAnnRecord">默认的注记属性记录</param>
        /// <param name="info">指定的编辑对象</param>
        /// <param name="legendBoard">待编辑的图例板</param>
        /// <param name="sysLibGuid">编辑符号库Guid值</param>
        public AddLegendItemForm(PntInfo defPntInfo, LinInfo defLinInfo, RegInfo defRegInfo, TextAnnInfo defAnnInfo,
            Record defPntRecord, Record defLinRecord, Record defRegRecord, Record defAnnRecord, LegendBoardItemInfo info, LegendBoard legendBoard, Guid sysLibGuid)
        {
            // The defaults are taken from Clone() results, and only after that is the form built.
            // In edit mode the item's own geometry and record then replace the default for the
            // kind the item has; the defaults for the other three kinds stay as set here.
            m_DefPntInfo = defPntInfo.Clone() as PntInfo;
            m_DefLinInfo = defLinInfo.Clone() as LinInfo;
            m_DefRegInfo = defRegInfo.Clone() as RegInfo;
            m_DefAnnInfo = defAnnInfo.Clone() as TextAnnInfo;

            m_DefPntRecord = defPntRecord.Clone();
            m_DefLinRecord = defLinRecord.Clone();
            m_DefRegRecord = defRegRecord.Clone();
            m_DefAnnRecord = defAnnRecord.Clone();

            m_SysLibGuid = sysLibGuid;

            InitializeComponent();

            // A non-null info means edit mode: the matching radio, the text boxes and the class
            // combo are all loaded from the existing item. A null info means add mode.
            if (info != null)//表示修改图例对象，依据修改对象初始化界面
            {
                //几何图形参数
                GeomInfo geomInfo = info.GetGeomInfo();
                // The four kind radios share RadioGroupIndex 1, so checking one here unchecks the
                // others. A geometry that matches none of the four types leaves the radios as they
                // are.
                if (geomInfo is PntInfo)
                {
                    checkEdit1.Checked = true;
                    m_DefPntInfo = geomInfo as PntInfo;
                    m_DefPntRecord = info.LegendRecord;
                }
                else if (geomInfo is LinInfo)
                {
                    checkEdit2.Checked = true;
                    m_DefLinInfo = geomInfo as LinInfo;
                    m_DefLinRecord = info.LegendRecord;
                }
                else if (geomInfo is RegInfo)
                {
                    checkEdit3.Checked = true;
                    m_DefRegInfo = geomInfo as RegInfo;
                    m_DefRegRecord = info.LegendRecord;
                }
                else if (geomInfo is TextAnnInfo)
                {
                    checkEdit4.Checked = true;
                    m_DefAnnInfo = geomInfo as TextAnnInfo;
                    m_DefAnnRecord = info.LegendRecord;
                }

                //图例名称
                textEditLegendName.Text = info.LegendName;

                //图例码
                textEditLegendCode.Text = info.LegendCode.ToString();

                //图例描述
                textEditLegendDescribe.Text = info.LegendDescribe;
                
                //类型
                int selectedIndex = -1;
                // With a null legendBoard nothing is listed, and the fallback below leaves the
                // item's own class as the only entry.
                if (legendBoard != null)
                {
                    int nClsCount = legendBoard.GetLegendClassCount();
                    for (int i = 0; i < nClsCount; i++)
                    {
                        LegendClassInfo clsInfo = null;
                        // Indices whose class info can't be read or comes back null are skipped,
                        // so combo positions need not match board indices.
                        if (!legendBoard.GetLegendClassInfo(i, out clsInfo) || clsInfo == null)
                            continue;
                        int index = comboBoxEditLegendClasses.Properties.Items.Add(
                            new MyLegendClassID(clsInfo.LegendClassID,
                            string.Format("[{0}]{1}", clsInfo.LegendClassID, clsInfo.LegendClassName)));//添加类型
                        // The combo position is recorded here rather than the loop index i,
                        // because skipped classes shift the positions.
                        if (clsInfo.LegendClassID == info.LegendClassID)//保存选择图例类型
                            selectedIndex = index;
                    }
                }
                //如果类型不存在，追加类型
                if (selectedIndex == -1)
                {
                    // Example: the board has classes 1 and 2 and the item has class 5. No entry
                    // matches, so "[5]" is inserted at position 0 and selected, which keeps the
                    // item's class when OK is pressed.
                    comboBoxEditLegendClasses.Properties.Items.Insert(0, new MyLegendClassID(info.LegendClassID, string.Format("[{0}]", info.LegendClassID)));
                    selectedIndex = 0;
                }
                comboBoxEditLegendClasses.SelectedIndex = selectedIndex;//选择当前图例类型
            }
            else//表示添加图例对象，初始化时为添加做准备
            {
                //添加类型
                if (legendBoard != null)
                {
                    // In add mode the first entry is class ID -1 and is preselected. When
                    // legendBoard is null the combo stays empty with no selection.
                    comboBoxEditLegendClasses.Properties.Items.Add(new MyLegendClassID(-1, "[-1]"));
                    int nClsCount = legendBoard.GetLegendClassCount();
                    for (int i = 0; i < nClsCount; i++)
                    {
                        LegendClassInfo clsInfo = null;
                        if (!legendBoard.GetLegendClassInfo(i, out clsInfo) || clsInfo == null)
                            continue;
                        comboBoxEditLegendClasses.Properties.Items.Add(new MyLegendClassID(clsInfo.LegendClassID,
                            string.Format("[{0}]{1}", clsInfo.LegendClassID, clsInfo.LegendClassName)));//添加类型
                    }

                    comboBoxEditLegendClasses.SelectedIndex = 0;//选择当前图例类型
                }
            }
        }

        /// <summary>
        /// 获取用户添加的图例信息
        /// </summary>
        public AddLegendItemInfo AddInfo
        {
            // Null until the OK handler succeeds, so callers should read it only after the dialog
            // returns DialogResult.OK.
            get
            {
                return m_AddInfo;
            }
        }

        #region 成员变量定义
        PntInfo m_DefPntInfo;//默认的点参数
        LinInfo m_DefLinInfo;//默认的线参数
        RegInfo m_DefRegInfo;//默认的面参数
        TextAnnInfo m_DefAnnInfo;//默认的注记参数

        /// <summary>
        /// Field initializers run before the constructor body, so these new Records are replaced by
        /// the constructor's assignments.
        /// </summary>
        Record m_DefPntRecord = new Record();//默认的点属性记录
        Record m_DefLinRecord = new Record();//默认的线属性记录
        Record m_DefRegRecord = new Record();//默认的面属性记录
        Record m_DefAnnRecord = new Record();//默认的注记属性记录

        /// <summary>
        /// Built fresh on every accepted OK click.
        /// </summary>
        AddLegendItemInfo m_AddInfo;//添加的图例信息

        Guid m_SysLibGuid;//符号库Guid
        #endregion

        #region 事件响应
        /// <summary>
        /// 设置参数按钮单击事件
        /// </summary>
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            GeomInfo info = null;
            // Only the checked radio decides which default is edited. If no radio is checked, info
            // stays null and is passed on as null.
            if (checkEdit1.Checked)
                info = m_DefPntInfo;
            else if (checkEdit2.Checked)
                info = m_DefLinInfo;
            else if (checkEdit3.Checked)
                info = m_DefRegInfo;
            else if (checkEdit4.Checked)
                info = m_DefAnnInfo;

            // EditGraphParam gets the stored default object itself, and its dialog result is not
            // checked.
            var editForm = new EditGraphParam(m_SysLibGuid, info);
            editForm.ShowDialog();
            editForm.Dispose();
        }

        /// <summary>
        /// 字段结构设置按钮单击事件
        /// </summary>
        private void simpleButton4_Click(object sender, EventArgs e)
        {
            Fields orgFields = null;
            //获取原始字段数据
            if (checkEdit1.Checked)
                orgFields = m_DefPntRecord.Fields;
            else if (checkEdit2.Checked)
                orgFields = m_DefLinRecord.Fields;
            else if (checkEdit3.Checked)
                orgFields = m_DefRegRecord.Fields;
            else if (checkEdit4.Checked)
                orgFields = m_DefAnnRecord.Fields;

            //弹出属性结构编辑器
            var editForm = new FieldsStructureEditor(null, orgFields);
            // The new structure is applied only on OK; cancelling leaves the record's fields
            // untouched.
            if (editForm.ShowDialog() == DialogResult.OK)
            {
                // The modal dialog keeps the radios fixed, so this picks the same record that
                // supplied orgFields.
                if (checkEdit1.Checked)
                    SetRecordFields(m_DefPntRecord, editForm.ClassFields);
                else if (checkEdit2.Checked)
                    SetRecordFields(m_DefLinRecord, editForm.ClassFields);
                else if (checkEdit3.Checked)
                    SetRecordFields(m_DefRegRecord, editForm.ClassFields);
                else if (checkEdit4.Checked)
                    SetRecordFields(m_DefAnnRecord, editForm.ClassFields);
            }

            editForm.Dispose();
        }

        /// <summary>
        /// 设置属性按钮单击事件
        /// </summary>
        private void simpleButton5_Click(object sender, EventArgs e)
        {
            Record orgRecord = null;
            //获取原始字段数据
            if (checkEdit1.Checked)
                orgRecord = m_DefPntRecord;
            else if (checkEdit2.Checked)
                orgRecord = m_DefLinRecord;
            else if (checkEdit3.Checked)
                orgRecord = m_DefRegRecord;
            else if (checkEdit4.Checked)
                orgRecord = m_DefAnnRecord;

            // ModifyField receives the selected record, and on OK its Record replaces the stored
            // reference outright rather than being merged into it.
            var editForm = new ModifyField(orgRecord);
            editForm.StartPosition = FormStartPosition.CenterParent;
            if (editForm.ShowDialog() == DialogResult.OK)
            {
                if (checkEdit1.Checked)
                    m_DefPntRecord = editForm.Record;
                else if (checkEdit2.Checked)
                    m_DefLinRecord = editForm.Record;
                else if (checkEdit3.Checked)
                    m_DefRegRecord = editForm.Record;
                else if (checkEdit4.Checked)
                    m_DefAnnRecord = editForm.Record;
            }

            editForm.Dispose();
        }

        /// <summary>
        /// 确定按钮单击事件
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            int nLegendCode = 0;
            try
            {
                // Convert.ToInt32 turns a null EditValue into 0. Text that is not an integer, or
                // is out of Int32 range, throws; the handler then shows the message and returns,
                // leaving the dialog open with AddInfo unchanged.
                nLegendCode = System.Convert.ToInt32(textEditLegendCode.EditValue);
            }
            catch
            {
                XMessageBox.Information(RalteTec.MapEditor.Plugin.Properties.Resources.String_InputRightLayerNum);
                return;
            }

            //设置添加的图例信息
            m_AddInfo = new AddLegendItemInfo();
            m_AddInfo.LegendName = textEditLegendName.Text;
            m_AddInfo.LegendDescribe = textEditLegendDescribe.Text;
            // With no selected item, LegendClassID keeps whatever value a new AddLegendItemInfo
            // holds by default.
            if (comboBoxEditLegendClasses.SelectedItem is MyLegendClassID)
                m_AddInfo.LegendClassID = (comboBoxEditLegendClasses.SelectedItem as MyLegendClassID).ClassID;
            m_AddInfo.LegendCode = nLegendCode;

            // The item type, record and geometry all come from the same checked radio, so they
            // always describe a single kind.
            GeomInfo info = null;
            if (checkEdit1.Checked)
            {
                info = m_DefPntInfo;

                m_AddInfo.LegendItemType = LegendBoardItemType.DefPnt;
                m_AddInfo.LegendRecord = m_DefPntRecord;
            }
            else if (checkEdit2.Checked)
            {
                info = m_DefLinInfo;

                m_AddInfo.LegendItemType = LegendBoardItemType.DefLin;
                m_AddInfo.LegendRecord = m_DefLinRecord;
            }
            else if (checkEdit3.Checked)
            {
                info = m_DefRegInfo;

                m_AddInfo.LegendItemType = LegendBoardItemType.DefReg;
                m_AddInfo.LegendRecord = m_DefRegRecord;
            }
            else if (checkEdit4.Checked)
            {
                info = m_DefAnnInfo;

                m_AddInfo.LegendItemType = LegendBoardItemType.DefAnn;
                m_AddInfo.LegendRecord = m_DefAnnRecord;
            }
            m_AddInfo.LegendGeomInfo = info;

            // Setting DialogResult closes the modal dialog. This button is also the form's
            // AcceptButton, so Enter runs this same validation.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 取消按钮单击事件
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            // The designer already gives this button DialogResult.Cancel and makes it the
            // CancelButton, so Esc closes the dialog the same way.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 图例名称键盘按下事件
        /// </summary>
        private void textEditLegendName_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// 图例描述键盘按下事件
        /// </summary>
        private void textEditLegendDescribe_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// 控制输入字符的长度不超过128字节
        /// </summary>
        private void MaxTextByte(object sender, KeyPressEventArgs e)
        {
            // Backspace and Ctrl+C pass through unchecked, since neither adds text.
            if (e.KeyChar == (char)8 ||//退格 
                e.KeyChar == (char)3)//Ctrl+c
                return;

            TextEdit container = sender as TextEdit;
            string str = container.Text;
            int selstart = container.SelectionStart;
            // The selected text will be overwritten, so it is removed before measuring; only the
            // remaining text counts toward the limit.
            if (container.SelectionLength > 0)
            {
                str = str.Remove(selstart, container.SelectionLength);
            }
            // Length is measured in bytes of Encoding.Default, not in characters, so one
            // multi-byte character can use several bytes of the 128.
            int index = Encoding.Default.GetBytes(str).Length;
            if (index >= 128)
            {
                e.Handled = true;
                return;
            }
            // For a paste, the clipboard text is cut from the end, one character at a time, until
            // it fits the bytes that remain. Example: 126 bytes remain after removing the
            // selection and the clipboard holds "abcd" in single-byte characters; allowStringSize
            // is 2, so "ab" is inserted and the caret moves two places.
            if (e.KeyChar == (char)22)//Ctrl+V粘贴 
            {
                string strClip = Clipboard.GetText();
                string strAllow = strClip;
                int allowStringSize = 128 - index;
                while (Encoding.Default.GetBytes(strAllow).Length > allowStringSize)
                {
                    strAllow = strAllow.Remove(strAllow.Length - 1);
                }
                // When the whole clipboard text fits, the key is not handled and the control
                // pastes as usual. Only a truncated paste is done by hand.
                if (strAllow != strClip)
                {
                    e.Handled = true;
                    str = str.Insert(selstart, strAllow);
                    container.Text = str;
                    container.SelectionStart = selstart + strAllow.Length;
                    container.SelectionLength = 0;
                }
            }
        }
        #endregion

        #region 辅助方法
        /// <summary>
        /// 设置记录结构
        /// </summary>
        /// <param name="rcd">待处理记录</param>
        /// <param name="newFlds">新结构字段</param>
        private void SetRecordFields(Record rcd, Fields newFlds)
        {
            // A null record or a null new structure leaves the record unchanged.
            if (rcd == null || newFlds == null)
                return;

            Fields orgFlds = rcd.Fields;
            //缓存原始属性值
            Dictionary<string, object> dict = new Dictionary<string, object>();
            if (orgFlds != null)
            {
                for (int index = 0; index < orgFlds.Count; index++)
                {
                    Field fld = orgFlds[index];
                    if (fld == null)
                        continue;
                    // Values are cached by field name, using the old positions, before the
                    // structure is replaced, since the old positions stop being valid after the
                    // swap.
                    dict.Add(fld.FieldName, rcd.get_FldVal(index));
                }
            }

            //设置属性结构
            rcd.Fields = newFlds;

            //设置同名字段的原始属性值
            if (newFlds != null)
            {
                // Values are restored by name at the new positions. Example: old fields [A, B] and
                // new fields [B, C] give B its old value, leave C with whatever the record holds,
                // and drop A.
                for (int index = 0; index < newFlds.Count; index++)
                {
                    Field fld = newFlds[index];
                    if (fld == null)
                        continue;
                    string fldName = fld.FieldName;
                    if (dict.ContainsKey(fldName))
                    {
                        // When a cached value can't be set, for instance because the field's type
                        // changed, the exception is swallowed and that field keeps whatever the
                        // record holds.
                        try
                        {
                            rcd.set_FldVal(index, dict[fldName]);
                        }
                        catch { ;}
                    }
                }
            }
        }
        #endregion
    }
}
