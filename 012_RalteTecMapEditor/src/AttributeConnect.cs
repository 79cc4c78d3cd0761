/*
 * Wizard form that joins attribute values from one vector class into another by matching key
 * fields. The user opens classes A and B, chooses the destination side and whether a new object
 * class receives the results, ticks fields in a grid and pairs key fields; two DataTables hold
 * this state for every handler. Finish splits the ticked fields into source and destination lists
 * and runs ConnectAttribute on a worker thread behind a modal wait form. The worker renames
 * clashing source fields, sorts source records by the first key, binary-searches each destination
 * record, writes the matches, and appends a summary to a log file.
 */
using System;
using System.Data;
using System.Text;
using System.IO;
using System.Reflection;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Att;
using RalteTec.UI.Controls;
using Config = RalteTec.GeoDataBase.Config;
using RalteTec.PlugUtility;
using Properties = RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// Holds both opened classes for the form's lifetime. They are closed when replaced by a new
    /// pick, at the end of ConnectAttribute, and in Dispose.
    /// </summary>
    public class AttributeConnect : XtraForm
    {
        #region 类定义

        /// <summary>
        /// Pairs a record's cursor position in the source RecordSet with its key value. Sorting by
        /// value then still yields the positions needed to move the cursor back to each record.
        /// </summary>
        private struct SortObject
        {
            public int Index;
            public Object Value;
            public SortObject(int index, Object val)
            {
                Index = index;
                Value = val;
            }
        }

        #endregion

        #region 字段

        /// <summary>
        /// Open class chosen as data A. Its fields occupy the first rows of dataTableFields, which
        /// lets a new A pick remove exactly its old rows from the front.
        /// </summary>
        private RalteTec.GeoDataBase.IVectorCls vClsA;                                        // 属性连接数据A
        /// <summary>
        /// Open class chosen as data B. Its fields are appended after A's, so a new B pick removes
        /// its old rows from the end.
        /// </summary>
        private RalteTec.GeoDataBase.IVectorCls vClsB;                                        // 属性连接数据B
        /// <summary>
        /// Created anew on each Finish before the worker starts. The worker thread reports progress
        /// to it and closes it, which ends the modal ShowDialog on the UI thread.
        /// </summary>
        private RalteTec.PlugUtility.WaitForm waitForm;                                       // 处理提示窗口

        /// <summary>
        /// Backs the field grid. Handlers read it by column index, so the column order set in the
        /// constructor (0 Selected, 1 FldName, 2 FldType, 3 OwnerData, 4 IsA, 5 IsResult) must stay
        /// fixed.
        /// </summary>
        private System.Data.DataTable dataTableFields;
        /// <summary>
        /// Backs the key-pair grid. Column 0 holds an A field name and column 1 the paired B field
        /// name, whichever side is the destination.
        /// </summary>
        private System.Data.DataTable dataTableKeyFields;

        /// <summary>
        /// Step list shown in panelControl1 that mirrors the wizard pages. The step and page change
        /// handlers keep its selection in sync in both directions.
        /// </summary>
        private RalteTec.Desktop.UI.Controls.WizardStepControl wizardStepControl;
        #endregion

        #region 构造
        
        /// <summary>
        /// 构造
        /// </summary>
        public AttributeConnect()
        {
            this.InitializeComponent();

            //设置分步向导
            this.wizardStepControl = new RalteTec.Desktop.UI.Controls.WizardStepControl(new DevExpress.XtraWizard.WizardPage[] { this.wizardPage_SelData, this.wizardPage_KeyFields, this.wizardPage_ConnSetting });
            this.wizardStepControl.Dock = DockStyle.Fill;
            // Clicking a step jumps the wizard to the page stored in that step's node Tag.
            this.wizardStepControl.WizardStepChanged += new Desktop.UI.Controls.WizardStepControl.WizardStepChangedEventHandler(wizardStepControl_WizardStepChanged);
            this.panelControl1.Controls.Add(this.wizardStepControl);

            //初始化字段表
            this.dataTableFields = new DataTable();
            // IsA tells which class a row came from. IsResult marks destination fields that are
            // locked on, because the destination is updated in place and keeps all its fields.
            this.dataTableFields.Columns.Add("Selected", typeof(bool));
            this.dataTableFields.Columns.Add("FldName");
            this.dataTableFields.Columns.Add("FldType");
            this.dataTableFields.Columns.Add("OwnerData");
            this.dataTableFields.Columns.Add("IsA", typeof(bool));
            this.dataTableFields.Columns.Add("IsResult", typeof(bool));
            this.gridControl_ConnectFlds.DataSource = this.dataTableFields;

            //初始化连接字段
            this.dataTableKeyFields = new DataTable();
            this.dataTableKeyFields.Columns.Add("AKeyField");
            this.dataTableKeyFields.Columns.Add("BKeyField");
            this.gridControl_KeyFlds.DataSource = this.dataTableKeyFields;

            // Row colouring: unlocked A rows are green and unlocked B rows are blue, while locked
            // destination rows keep the default look. This shows the user which fields can be
            // toggled.
            DevExpress.XtraGrid.StyleFormatCondition condition = new DevExpress.XtraGrid.StyleFormatCondition();
            condition.Appearance.BackColor = Color.PaleGreen;
            condition.Appearance.Options.UseBackColor = true;
            condition.ApplyToRow = true;
            condition.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            condition.Expression = "[IsA] And ![IsResult]";
            gridView_ConnectFlds.FormatConditions.Add(condition);
            condition = new DevExpress.XtraGrid.StyleFormatCondition();
            condition.Appearance.BackColor = Color.LightSkyBlue;
            condition.Appearance.Options.UseBackColor = true;
            condition.ApplyToRow = true;
            condition.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            condition.Expression = "![IsA] And ![IsResult]";
            gridView_ConnectFlds.FormatConditions.Add(condition);
        }
        #endregion

        #region 控件事件

        /// <summary>
        /// wizardStepControl改变WizardStep时的回调方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void wizardStepControl_WizardStepChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            // A step node without a node leaves the wizard unchanged; only a present node moves
            // the wizard to its page.
            if (e.Node != null)
            {
                wizardControl1.SelectedPage = e.Node.Tag as DevExpress.XtraWizard.WizardPage;
            }
        }

        /// <summary>
        /// Fills in a default log path the first time the user moves to the settings page. A path
        /// already chosen is left untouched.
        /// </summary>
        private void wizardControl1_SelectedPageChanging(object sender, DevExpress.XtraWizard.WizardPageChangingEventArgs e)
        {
            //当前往属性设置页时，自动生成日志文档路径
            if (e.Page == this.wizardPage_ConnSetting && string.IsNullOrEmpty(buttonEdit_Log.Text))
            {
                string strDir = "";
                RalteTec.GeoDataBase.Config.GisEnv env = RalteTec.GeoDataBase.Config.EnvConfig.GisEnv;
                if (env != null)
                {
                    // Uses the current workspace directory when a GIS environment is configured.
                    strDir = env.Cur;
                }
                else
                {
                    // Otherwise steps two folders up from the plugin assembly and uses its sample
                    // folder. For example, an assembly in C:\App\bin\plugins gives C:\App\bin,
                    // then C:\App, then C:\App\sample.
                    strDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                    strDir = strDir.Remove(strDir.LastIndexOf('\\'));
                    strDir = Path.Combine(strDir.Remove(strDir.LastIndexOf('\\')), "sample");
                }
                buttonEdit_Log.Text = Path.Combine(strDir, "属性连接.log");
            }
        }

        private void wizardControl1_SelectedPageChanged(object sender, DevExpress.XtraWizard.WizardPageChangedEventArgs e)
        {
            // This guard stops the two-way sync from re-locating a step that the step control
            // already shows.
            if (this.wizardStepControl.CurrentStep != e.Page)
            {
                this.wizardStepControl.LocateStep(e.Page as DevExpress.XtraWizard.WizardPage);
            }
        }

        /// <summary>
        /// Checks only on the way forward, so going back is never blocked. The first failing rule
        /// wins: both classes must be open, a path must be given for a new result class, and at
        /// least one ticked field must not be a locked destination field.
        /// </summary>
        private void wizardPage_SelData_PageValidating(object sender, DevExpress.XtraWizard.WizardPageValidatingEventArgs e)
        {
            if (e.Direction == DevExpress.XtraWizard.Direction.Forward)
            {
                string message = "";
                if (vClsA == null || vClsB == null)
                {
                    message = Properties.Resources.String_AttConnectDataCannotNull;
                }
                else
                {
                    if (checkEdit_NewDest.Checked && string.IsNullOrEmpty(buttonEdit_NewData.Text))
                    {
                        message = Properties.Resources.String_InputResultClsPath;
                    }
                    else
                    {
                        bool hasSelect = false;
                        foreach (DataRow row in dataTableFields.Rows)
                        {
                            // Locked rows are skipped because they are kept ticked, so they cannot
                            // count as the user's choice. Index 5 is IsResult and index 0 is
                            // Selected.
                            bool isResult = (bool)row[5];
                            if (!isResult && (bool)row[0])
                            {
                                hasSelect = true;
                                break;
                            }
                        }
                        if (!hasSelect)
                        {
                            message = Properties.Resources.String_AtLeastOneFieldToConnect;
                        }
                    }
                }
                if (message != "")
                {
                    // Blocking the move and re-selecting the first step keeps the step list on the
                    // page the message is about.
                    e.Valid = false;
                    this.wizardStepControl.LocateStep(wizardPage_SelData);
                    XMessageBox.Information(message);
                } 
            }
        }

        /// <summary>
        /// Splits ticked fields by which side is the destination. A ticked A row goes to
        /// destFldNames when A is the destination and to srcFldNames otherwise; B rows go the
        /// opposite way. Unticked rows join neither list.
        /// </summary>
        private void wizardControl1_FinishClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool isValid = true;
            List<string> srcFldNames = new List<string>();
            List<string> destFldNames = new List<string>();
            bool destAisA = comboBoxEdit_Dest.SelectedIndex == 0;
            foreach (DataRow row in dataTableFields.Rows)
            {
                if ((bool)row[0])
                {
                    string fldName = row[1] as string;
                    // The second condition is the exact complement of the first, so every ticked
                    // row lands in exactly one list.
                    if ((destAisA && (bool)row[4]) || (!destAisA && !(bool)row[4]))
                    {
                        destFldNames.Add(fldName);
                    }
                    else if ((destAisA && !(bool)row[4]) || (!destAisA && (bool)row[4]))
                    {
                        srcFldNames.Add(fldName);                         
                    }
                }
            }
            // Rename index 0 does no renaming, so a source name already among the destination
            // names would clash. The run is refused before anything is written.
            if (radioGroup_FldRename.SelectedIndex == 0)
            {
                foreach (string srcFld in srcFldNames)
                {
                    if (destFldNames.Contains(srcFld))
                    {
                        isValid = false;
                        break;
                    }
                }
            }
            if (!isValid)
            {
                XMessageBox.Information(Properties.Resources.String_ConnectFieldsSamenamed);
                return;
            }
            
            // The wait form must exist before the thread starts, because ConnectAttribute uses it
            // at once.
            waitForm = new WaitForm(false, false);
            Thread thread = new Thread(new ParameterizedThreadStart(ConnectAttribute));
            // The worker gets an STA apartment and this thread's UI culture, so the resource
            // strings it reads for progress and log text use the same language.
            thread.SetApartmentState(ApartmentState.STA);
            thread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
            // Both lists travel as one object array because ParameterizedThreadStart passes a
            // single argument. ConnectAttribute unpacks them in this order.
            object[] arry = { srcFldNames, destFldNames };
            thread.Start(arry);

            // Blocks here, owned by the main application window, until ConnectAttribute closes the
            // wait form.
            waitForm.ShowDialog(new Win32Window(XHelp.GetMainWindowHandle()));
        }
        #endregion

        #region 打开属性连接数据
        
        /// <summary>
        /// 打开属性连接数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonEdit_DataA_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Opens a class for A, checks it, and rebuilds A's rows and key choices. A pick that
            // fails any check is closed, and the previous A stays in place.
            using (GDBOpenFileDialog ofd = new GDBOpenFileDialog())
            {
                ofd.Filter = Properties.Resources.String_OpenVClsFilter + "|sfcls;acls;ocls";
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    string strErr = "";
                    IVectorCls vCls = null;
                    string path = ofd.FileName;
                    // The class type comes from the path. Any type other than the three handled
                    // leaves vCls null, which is reported as an open failure.
                    XClsType clsType = GDBURLHelp.GetXClsType(path);
                    switch (clsType)
                    {
                        case XClsType.SFCls:
                            vCls = new SFeatureCls();
                            break;
                        case XClsType.Annotation:
                            vCls = new AnnotationCls();
                            break;
                        case XClsType.Object:
                            vCls = new ObjectCls();
                            break;
                    }
                    if (vCls == null || !vCls.Open(path))
                    {
                        strErr = Properties.Resources.String_FailedOpenSelData;
                    }
                    else
                    {
                        //属性数据连接 必须为有记录且不空的数据
                        if (vCls.Count <= 0)
                        {
                            strErr = Properties.Resources.String_SelDataNoRecords;
                        }
                        else
                        {
                            Fields flds = vCls.Fields;
                            if (flds.Count <= 0)
                            {
                                strErr = Properties.Resources.String_SelDataNoFields;
                            }
                            else
                            {
                                // Only these eleven types can serve as key fields. A class with
                                // none of them is rejected, since its key combo would be empty.
                                bool hasValidKeyField = false;
                                for (int i = 0; i < flds.Count; i++)
                                {
                                    Field fld = flds.GetItem(i);

                                    switch (fld.FieldType)
                                    {
                                        case GeoObjects.Att.FieldType.Char:
                                        case GeoObjects.Att.FieldType.CharString:
                                        case GeoObjects.Att.FieldType.GUID:
                                        case GeoObjects.Att.FieldType.Int:
                                        case GeoObjects.Att.FieldType.Float:
                                        case GeoObjects.Att.FieldType.Double:
                                        case GeoObjects.Att.FieldType.Short:
                                        case GeoObjects.Att.FieldType.SmallInt:
                                        case GeoObjects.Att.FieldType.Date:
                                        case GeoObjects.Att.FieldType.Time:
                                        case GeoObjects.Att.FieldType.DateTime:
                                            hasValidKeyField = true;
                                            break;
                                    }
                                    if (hasValidKeyField)
                                    {
                                        break;
                                    }   
                                }
                                if (!hasValidKeyField)
                                {
                                    strErr = Properties.Resources.String_SelDataNoValidKeyFields;
                                }
                            }
                        }
                    }
                    if (strErr != "")
                    {
                        if (vCls != null)
                        {
                            vCls.Close();
                        }
                        XMessageBox.Information(strErr);
                        return;
                    }
                    // Replacing A: its rows are the first n of dataTableFields and are removed
                    // back to front. All key pairs are dropped because they name the old A's
                    // fields.
                    if (this.vClsA != null)
                    {
                        int n = vClsA.Fields.Count;
                        for (int i = n - 1; i >= 0; i--)
                            this.dataTableFields.Rows.RemoveAt(i);
                        this.imageComboBoxEdit_AKeyFld.Properties.Items.Clear();
                        this.dataTableKeyFields.Rows.Clear();
                        vClsA.Close();
                        vClsA = null;
                    }
                    (sender as ButtonEdit).Text = path;
                    vClsA = vCls;
                    // The owner label marks a side with * when its fields are optional, that is,
                    // when A is the source or a new result class is made.
                    bool destAisA = comboBoxEdit_Dest.SelectedIndex == 0;
                    bool destNew = this.checkEdit_NewDest.Checked;
                    string owner = Properties.Resources.String_Data + string.Format("A({0}{1})",
                        (destAisA ? Properties.Resources.String_DestinationCls : Properties.Resources.String_SourceCls),
                        (!destAisA || destNew ? "*" : ""));
                    Fields flds2 = vClsA.Fields;
                    for (int i = 0; i < flds2.Count; i++)
                    {
                        Field fld = flds2.GetItem(i);
                        DataRow row = dataTableFields.NewRow();
                        // New A rows start ticked. IsResult is true only when A is the destination
                        // updated in place, which locks the rows on.
                        row.ItemArray = new object[6] { true, fld.FieldName, LanguageConvert.FieldTypeConvert(fld.FieldType), owner, true, destAisA && !destNew };
                        // Inserting at i rather than appending keeps A's rows ahead of any B rows
                        // already in the table.
                        dataTableFields.Rows.InsertAt(row, i);

                        switch (fld.FieldType)
                        {
                            case GeoObjects.Att.FieldType.Char:
                            case GeoObjects.Att.FieldType.CharString:
                            case GeoObjects.Att.FieldType.GUID:
                            case GeoObjects.Att.FieldType.Int:
                            case GeoObjects.Att.FieldType.Float:
                            case GeoObjects.Att.FieldType.Double:
                            case GeoObjects.Att.FieldType.Short:
                            case GeoObjects.Att.FieldType.SmallInt:
                            case GeoObjects.Att.FieldType.Date:
                            case GeoObjects.Att.FieldType.Time:
                            case GeoObjects.Att.FieldType.DateTime:
                                // Each combo item carries the Field itself as its value; the
                                // key-pair check reads the field type from it.
                                this.imageComboBoxEdit_AKeyFld.Properties.Items.Add(
                                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(fld.FieldName, fld, -1));
                                break;
                        }
                    }
                    // Selecting the first eligible field fires the key check. At least one item
                    // exists because the type check above passed.
                    this.imageComboBoxEdit_AKeyFld.SelectedIndex = 0;
                }
            }   
        }

        /// <summary>
        /// B连接数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonEdit_DataB_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Applies the same open, record, field and key-type checks as for A, but to B.
            using (GDBOpenFileDialog ofd = new GDBOpenFileDialog())
            {
                ofd.Filter = Properties.Resources.String_OpenVClsFilter + "|sfcls;acls;ocls";
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    string strErr = "";
                    IVectorCls vCls = null;
                    string path = ofd.FileName;
                    XClsType clsType = GDBURLHelp.GetXClsType(path);
                    switch (clsType)
                    {
                        case XClsType.SFCls:
                            vCls = new SFeatureCls();
                            break;
                        case XClsType.Annotation:
                            vCls = new AnnotationCls();
                            break;
                        case XClsType.Object:
                            vCls = new ObjectCls();
                            break;
                    }
                    if (vCls == null || !vCls.Open(path))
                    {
                        strErr = Properties.Resources.String_FailedOpenSelData;
                    }
                    else
                    {
                        //属性数据连接 必须为有记录且不空的数据
                        if (vCls.Count <= 0)
                        {
                            strErr = Properties.Resources.String_SelDataNoRecords;
                        }
                        else
                        {
                            Fields flds = vCls.Fields;
                            if (flds.Count <= 0)
                            {
                                strErr = Properties.Resources.String_SelDataNoFields;
                            }
                            else
                            {
                                bool hasValidKeyField = false;
                                for (int i = 0; i < flds.Count; i++)
                                {
                                    Field fld = flds.GetItem(i);

                                    switch (fld.FieldType)
                                    {
                                        case GeoObjects.Att.FieldType.Char:
                                        case GeoObjects.Att.FieldType.CharString:
                                        case GeoObjects.Att.FieldType.GUID:
                                        case GeoObjects.Att.FieldType.Int:
                                        case GeoObjects.Att.FieldType.Float:
                                        case GeoObjects.Att.FieldType.Double:
                                        case GeoObjects.Att.FieldType.Short:
                                        case GeoObjects.Att.FieldType.SmallInt:
                                        case GeoObjects.Att.FieldType.Date:
                                        case GeoObjects.Att.FieldType.Time:
                                        case GeoObjects.Att.FieldType.DateTime:
                                            hasValidKeyField = true;
                                            break;
                                    }

                                    if (hasValidKeyField)
                                    {
                                        break;
                                    }
                                }
                                if (!hasValidKeyField)
                                {
                                    strErr = Properties.Resources.String_SelDataNoValidKeyFields;
                                }
                            }
                        }
                    }
                    if (strErr != "")
                    {
                        if (vCls != null)
                        {
                            vCls.Close();
                        }
                        XMessageBox.Information(strErr);
                        return;
                    }
                    // Replacing B: its rows are the last numFlds rows. For example, with 10 rows
                    // and 4 old B fields, indexes 9 down to 6 are removed.
                    if (this.vClsB != null)
                    {
                        int numFlds = vClsB.Fields.Count;
                        int rowsCount = this.dataTableFields.Rows.Count;
                        for (int i = rowsCount - 1; i >= rowsCount - numFlds; i--)
                            this.dataTableFields.Rows.RemoveAt(i);
                        this.imageComboBoxEdit_BKeyFld.Properties.Items.Clear();
                        this.dataTableKeyFields.Rows.Clear();
                        vClsB.Close();
                        vClsB = null;
                    }
                    (sender as ButtonEdit).Text = path;
                    vClsB = vCls;
                    // Here destAisA is true when B is the destination (index 1), so the label and
                    // lock logic below read the same as for A.
                    bool destAisA = comboBoxEdit_Dest.SelectedIndex == 1;
                    bool destNew = this.checkEdit_NewDest.Checked;
                    string owner = Properties.Resources.String_Data + string.Format("B({0}{1})",
                        (destAisA ? Properties.Resources.String_DestinationCls : Properties.Resources.String_SourceCls),
                        (!destAisA || destNew ? "*" : ""));
                    Fields flds2 = vClsB.Fields;
                    for (int i = 0; i < flds2.Count; i++)
                    {
                        Field fld = flds2.GetItem(i);
                        // B rows are appended at the end with IsA set to false.
                        dataTableFields.Rows.Add(new object[6] { true, fld.FieldName, LanguageConvert.FieldTypeConvert(fld.FieldType), owner, false, destAisA && !destNew });

                        switch (fld.FieldType)
                        {
                            case GeoObjects.Att.FieldType.Char:
                            case GeoObjects.Att.FieldType.CharString:
                            case GeoObjects.Att.FieldType.GUID:
                            case GeoObjects.Att.FieldType.Int:
                            case GeoObjects.Att.FieldType.Float:
                            case GeoObjects.Att.FieldType.Double:
                            case GeoObjects.Att.FieldType.Short:
                            case GeoObjects.Att.FieldType.SmallInt:
                            case GeoObjects.Att.FieldType.Date:
                            case GeoObjects.Att.FieldType.Time:
                            case GeoObjects.Att.FieldType.DateTime:
                                this.imageComboBoxEdit_BKeyFld.Properties.Items.Add(
                                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(fld.FieldName, fld, -1));
                                break;
                        }
                    }
                    this.imageComboBoxEdit_BKeyFld.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// 切换目标数据时更新此列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxEdit_Dest_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rewrites the owner labels and lock flags of every row after the destination side
            // changes. Destination rows lock and re-tick unless a new result class is chosen.
            // Source rows always unlock and get *. Unlocked rows keep their tick.
            int destIndex = this.comboBoxEdit_Dest.SelectedIndex;
            bool destNew = checkEdit_NewDest.Checked;
            if (destIndex == 0)
            {
                foreach (DataRow row in dataTableFields.Rows)
                {
                    if ((bool)row[4])//isA=true
                    {
                        row[3] = Properties.Resources.String_Data + "A(" + Properties.Resources.String_DestinationCls + (destNew ? "*" : "") + ")";
                        row[5] = !destNew;
                        if (!destNew)
                        {
                            row[0] = true;
                        }
                    }
                    else
                    {
                        row[3] = Properties.Resources.String_Data + "B(" + Properties.Resources.String_SourceCls + "*)";
                        row[5] = false;
                    }
                }
            }
            else
            {
                foreach (DataRow row in dataTableFields.Rows)
                {
                    if ((bool)row[4])//isA=true
                    {
                        row[3] = Properties.Resources.String_Data + "A(" + Properties.Resources.String_SourceCls + "*)";
                        row[5] = false;
                    }
                    else
                    {
                        row[3] = Properties.Resources.String_Data + "B(" + Properties.Resources.String_DestinationCls + (destNew ? "*" : "") + ")";
                        row[5] = !destNew;
                        if (!destNew)
                        {
                            row[0] = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 切换是否新建目标数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkEdit_NewDest_CheckedChanged(object sender, EventArgs e)
        {
            bool destNew = checkEdit_NewDest.Checked;
            // The path box is usable only while a new result class is wanted.
            this.buttonEdit_NewData.Enabled = destNew;
            int destIndex = this.comboBoxEdit_Dest.SelectedIndex;
            // Only destination rows change here; source rows are already unlocked and labelled
            // with *.
            if (destIndex == 0)
            {
                foreach (DataRow row in dataTableFields.Rows)
                {
                    if ((bool)row[4])//isA=true
                    {
                        row[3] = Properties.Resources.String_Data + "A(" + Properties.Resources.String_DestinationCls + (destNew ? "*" : "") + ")";
                        row[5] = !destNew;
                        if (!destNew)
                        {
                            row[0] = true;
                        }
                    }
                }
            }
            else
            {
                foreach (DataRow row in dataTableFields.Rows)
                {
                    if (!(bool)row[4])//isA=false
                    {
                        row[3] = Properties.Resources.String_Data + "B(" + Properties.Resources.String_DestinationCls + (destNew ? "*" : "") + ")";
                        row[5] = !destNew;
                        if (!destNew)
                        {
                            row[0] = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 打开新目标数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonEdit_NewData_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Offers only an object class path, matching the ObjectCls that ConnectAttribute
            // creates for a new result.
            using (GDBSaveFileDialog sfd = new GDBSaveFileDialog())
            {
                sfd.Filter = Properties.Resources.String_OCls + "|ocls";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    (sender as ButtonEdit).Text = sfd.FileName;
                }
            }
        }

        /// <summary>
        /// 只能切换待连接的字段
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void repositoryItemCheckEdit1_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Treats the focused row as the row being toggled. Locked destination rows refuse the
            // change, so they stay ticked.
            DataRow row = gridView_ConnectFlds.GetFocusedDataRow();
            if ((bool)row[5])//不可连接数据
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 全选/清空字段列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkEdit_CheckAll_CheckedChanged(object sender, EventArgs e)
        {
            // Locked rows are skipped, so clearing all still keeps every in-place destination
            // field.
            foreach (DataRow row in dataTableFields.Rows)
            {
                if (!(bool)row[5])
                {
                    row[0] = checkEdit_CheckAll.Checked;
                }
            }
        }
        #endregion

        #region 连接字段设置

        /// <summary>
        /// 关键字改变时，启用添加按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void imageComboBoxEdit_KeyFld_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Add is disabled first, so any failure below leaves it off. This handler runs for
            // either combo.
            this.simpleButton_Add.Enabled = false;
            if ((sender as ImageComboBoxEdit).SelectedIndex >= 0)
            {
                string fldNameA = this.imageComboBoxEdit_AKeyFld.Text;
                string fldNameB = this.imageComboBoxEdit_BKeyFld.Text;
                bool isValid = true;
                foreach (DataRow row in dataTableKeyFields.Rows)
                {
                    // An A/B pair already in the list is not offered again.
                    if (row[0] as string == fldNameA && row[1] as string == fldNameB)
                    {
                        isValid = false;
                        break;
                    }
                }
                if (isValid && imageComboBoxEdit_AKeyFld.EditValue is Field && imageComboBoxEdit_BKeyFld.EditValue is Field)
                {
                    FieldType ftA = (imageComboBoxEdit_AKeyFld.EditValue as Field).FieldType;
                    FieldType ftB = (imageComboBoxEdit_BKeyFld.EditValue as Field).FieldType;
                    // Numeric, string, GUID and Char types may pair with one another, for example
                    // Int with CharString. Date, Time and DateTime pair only with the identical
                    // type, so Date with DateTime is rejected.
                    switch (ftA)
                    {
                        case GeoObjects.Att.FieldType.Char:
                        case GeoObjects.Att.FieldType.CharString:
                        case GeoObjects.Att.FieldType.GUID:
                        case GeoObjects.Att.FieldType.Int:
                        case GeoObjects.Att.FieldType.Float:
                        case GeoObjects.Att.FieldType.Double:
                        case GeoObjects.Att.FieldType.Short:
                        case GeoObjects.Att.FieldType.SmallInt:
                            {
                                switch (ftB)
                                {
                                    case GeoObjects.Att.FieldType.Char:
                                    case GeoObjects.Att.FieldType.CharString:
                                    case GeoObjects.Att.FieldType.GUID:
                                    case GeoObjects.Att.FieldType.Int:
                                    case GeoObjects.Att.FieldType.Float:
                                    case GeoObjects.Att.FieldType.Double:
                                    case GeoObjects.Att.FieldType.Short:
                                    case GeoObjects.Att.FieldType.SmallInt:
                                        break;
                                    default:
                                        isValid = false;
                                        break;
                                }
                                break;
                            }
                        case GeoObjects.Att.FieldType.Date:
                        case GeoObjects.Att.FieldType.Time:
                        case GeoObjects.Att.FieldType.DateTime:
                            {
                                isValid = ftA == ftB;
                                break;
                            }
                        default:
                            isValid = false;
                            break;
                    }
                }
                this.simpleButton_Add.Enabled = isValid;
            }
        }

        /// <summary>
        /// 添加连接关键字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton_Add_Click(object sender, EventArgs e)
        {
            // Stores the combo texts, which are the field names. Add is then disabled until a
            // selection changes, so the same pair cannot be added twice in a row.
            dataTableKeyFields.Rows.Add(new object[] { this.imageComboBoxEdit_AKeyFld.Text, this.imageComboBoxEdit_BKeyFld.Text });
            this.simpleButton_Add.Enabled = false;
        }

        /// <summary>
        /// 为左侧连接列表添加数字标识序号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView_KeyFlds_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
            {
                // Row handles start at 0, so the first pair is shown as 1.
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
        }

        /// <summary>
        /// 右键菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView_KeyFlds_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The menu appears only when a row is focused, at the mouse point converted to screen
            // coordinates.
            if (this.gridView_KeyFlds.FocusedRowHandle >= 0)
            {
                this.popupMenu1.ShowPopup(this.gridControl_KeyFlds.PointToScreen(e.Location));
            }
        }

        /// <summary>
        /// 移除连接关键字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItem_Delete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DataRow row = this.gridView_KeyFlds.GetFocusedDataRow();
            if (row != null)
            {
                // Removing the row from the table also removes it from the grid bound to that
                // table.
                this.dataTableKeyFields.Rows.Remove(row);
            }
        }
        #endregion

        #region 连接设置

        /// <summary>
        /// 属性连接方式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioGroup_ConnectMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 shows the complete-join picture and any other index the matched-only one.
            // The label shows the selected item's value.
            pictureEdit1.Image = this.radioGroup_ConnectMode.SelectedIndex == 0 ? Properties.Resources.Png_ConnectCompletely_122_134 : Properties.Resources.Png_ConnectUnCompletely_122_134;
            this.labelControl_ConnectMode.Text = this.radioGroup_ConnectMode.EditValue as string;
        }

        /// <summary>
        /// 保存连接日志路径
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonEdit_Log_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            using (System.Windows.Forms.SaveFileDialog sfg = new System.Windows.Forms.SaveFileDialog())
            {
                // Starts the dialog from the current path. When that is empty, it builds the same
                // default the page change uses.
                string strDir = buttonEdit_Log.Text;
                if (string.IsNullOrEmpty(strDir))
                {
                    RalteTec.GeoDataBase.Config.GisEnv env = RalteTec.GeoDataBase.Config.EnvConfig.GisEnv;
                    if (env != null)
                    {
                        strDir = env.Cur;
                    }
                    else
                    {
                        strDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                        strDir = strDir.Remove(strDir.LastIndexOf('\\'));
                        strDir = Path.Combine(strDir.Remove(strDir.LastIndexOf('\\')), "sample");
                    }
                    strDir = Path.Combine(strDir, "属性连接.log");
                }
                sfg.Filter = Properties.Resources.String_LogFile + "(*.log)|*.log";
                sfg.FileName = strDir;
                if (System.Windows.Forms.DialogResult.OK == sfg.ShowDialog())
                {
                    buttonEdit_Log.Text = sfg.FileName;
                }
            }
        }
        #endregion

        #region 属性连接执行动作

        // 给来源文件中冲突的属性字段改名
        private string RenameSourceField(List<string> destFldNames, string fldName, string clsName = null)
        {
            // Returns fldName unchanged unless it is already in destFldNames. In that case rename
            // index 1 appends a counter and index 2 appends the class name. Index 0 leaves the
            // name as is, a case FinishClick refuses beforehand.
            string retName = fldName;
            if (destFldNames.Contains(fldName))
            {
                int renameMode = radioGroup_FldRename.SelectedIndex;
                if (renameMode == 1)
                {
                    // Mode 1 caps the base at 18 characters, then tries _1, _2 and so on. For
                    // example, POP in the list gives POP_1, or POP_2 if POP_1 is taken. A long
                    // name whose 18-character cut is free is returned without a suffix.
                    if (fldName.Length > 18)
                    {
                        fldName = fldName.Substring(0, 18);
                        retName = fldName;
                    }
                    int i = 1;
                    while (destFldNames.Contains(retName))
                    {
                        retName = fldName + "_" + (i++).ToString();
                    }
                }
                else if (renameMode == 2)
                {
                    // Mode 2 with no class name returns the name unchanged.
                    if (!string.IsNullOrEmpty(clsName))
                    {
                        // A name longer than 20 loses one trailing character at a time until it
                        // stops clashing or shrinks to 20 minus the class name and underscore.
                        // With class roads, that floor is 14.
                        if (retName.Length > 20)
                        {
                            int clsNameLen = clsName.Length + 1;
                            do
                            {
                                retName = retName.Substring(0, retName.Length - 1);
                            }
                            while (retName.Length > (20 - clsNameLen) && destFldNames.Contains(retName));
                        }
                        if (destFldNames.Contains(retName))
                        {
                            // For example, "NAME" with the class "roads" becomes "NAME_roads". The
                            // base is shortened so the result fits within 20 characters.
                            int baseLen = Math.Min(retName.Length, 20 - (clsName.Length + 1));
                            // If NAME_roads is also taken, the base is cut by one more character
                            // to give NAM_roads. This repeats until a free name is found or the
                            // base reaches one character.
                            if (baseLen > 0)
                            {
                                string baseName = retName;
                                do
                                {
                                    retName = baseName.Substring(0, baseLen--) + "_" + clsName;
                                }
                                while (baseLen > 0 && destFldNames.Contains(retName));
                            }
                            else
                            {
                                // When the class name alone leaves no room, the suffix is appended
                                // to the full name and the result may exceed 20 characters.
                                retName += "_" + clsName;
                            }
                        }
                        // A result that is still too long or still clashing goes through the same
                        // rules again with the new name.
                        if (retName.Length > 20 || destFldNames.Contains(retName))
                        {
                            retName = RenameSourceField(destFldNames, retName, clsName);
                        }
                    }
                }
            }
            return retName;
        }

        // 根据关键字排序，使RecordSet中属性对象按次顺序排列
        private List<int> SortAttByKeyField(RecordSet rcdSet, Fields flds, string keyFldName)
        {
            // Returns null when any input is missing or the key field is not found. Otherwise the
            // list holds every record position: first the null-key records in read order, then the
            // rest sorted ascending by key.
            List<int> retList = null;
            if (rcdSet != null && flds != null && !string.IsNullOrEmpty(keyFldName))
            {
                Field keyFld = flds.GetItem(keyFldName);
                if (keyFld != null)
                {
                    retList = new List<int>();
                    List<SortObject> objList = new List<SortObject>();
                    int index = 0;
                    // Positions count every record read, so setting CursorPos to one of them later
                    // returns to the same record. A null Att still advances the count but adds
                    // nothing to the list.
                    rcdSet.MoveFirst();
                    while (!rcdSet.IsEOF)
                    {
                        Record rcd = rcdSet.Att;
                        if (rcd != null)
                        {
                            // Null keys are kept out of the sort. CompareRecord also ranks null
                            // below any value, so placing null keys first keeps the list ordered
                            // for the binary search.
                            if (rcd.get_IsFldNULL(keyFldName))
                            {
                                retList.Add(index);
                            }
                            else
                            {
                                objList.Add(new SortObject(index, rcd.get_FldVal(keyFldName)));
                            }
                        }
                        index++;
                        rcdSet.MoveNext();
                    }
                    // The key type comes from the source field. CharString compares as strings,
                    // GUID by its text, Char and numeric types as doubles, Date by day only, Time
                    // by time of day only, and DateTime in full. Other types compare equal.
                    // List.Sort is unstable, so records with equal keys may come out in any order.
                    objList.Sort(
                        (x, y) =>
                        {
                            int value = 0;
                            switch (keyFld.FieldType)
                            {
                                case FieldType.CharString:
                                    value = string.Compare(x.Value as string, y.Value as string);
                                    break;
                                case FieldType.GUID:
                                    value = string.Compare(x.Value.ToString(), y.Value.ToString());
                                    break;
                                case FieldType.Char:
                                case FieldType.Int:
                                case FieldType.Float:
                                case FieldType.Double:
                                case FieldType.Short:
                                case FieldType.SmallInt:
                                    value = Convert.ToDouble(x.Value).CompareTo(Convert.ToDouble(y.Value));
                                    break;
                                case FieldType.Date:
                                    DateTime date = (DateTime)x.Value;
                                    value = date.Date.CompareTo(((DateTime)y.Value).Date);
                                    break;
                                case FieldType.DateTime:
                                    value = ((DateTime)x.Value).CompareTo((DateTime)y.Value);
                                    break;
                                case FieldType.Time:
                                    DateTime time = (DateTime)x.Value;
                                    value = time.TimeOfDay.CompareTo(((DateTime)y.Value).TimeOfDay);
                                    break;
                            }
                            return value;
                        });
                    foreach (SortObject sortObj in objList)
                    {
                        retList.Add(sortObj.Index);
                    }
                }
            }
            return retList;
        }

        // 比较两个属性对象
        private int CompareRecord(Record rcdA, Record rcdB, Field fldA, Field fldB)
        {
            // Compares source key fldA in rcdA with destination key fldB in rcdB; the binary
            // search steers by the sign. Any null argument yields 0, which callers read as equal.
            int value = 0;

            if (rcdA != null && rcdB != null && fldA != null && fldB != null)
            {
                string fieldNameA = fldA.FieldName;
                string fieldNameB = fldB.FieldName;
                object objA = null;
                object objB = null;
                if (!rcdA.get_IsFldNULL(fieldNameA))
                {
                    objA = rcdA.get_FldVal(fieldNameA);
                }
                if (!rcdB.get_IsFldNULL(fieldNameB))
                {
                    objB = rcdB.get_FldVal(fieldNameB);
                }
                // A null field value ranks below any value, and two nulls are equal. This matches
                // the null-first order from SortAttByKeyField.
                if (objA == null && objB == null)
                {
                    value = 0;
                }
                else if (objA == null && objB != null)
                {
                    value = -1;
                }
                else if (objA != null && objB == null)
                {
                    value = 1;
                }
                else
                {
                    // The source field type decides how both sides are compared.
                    switch (fldA.FieldType)
                    {
                        case FieldType.CharString:
                            {
                                string objBString = objB as string;
                                // A non-string destination key is converted to a number and
                                // formatted with F. For example, 12 becomes 12.00 where two
                                // decimal digits and a point are the number format, so it matches
                                // only the source text 12.00, not 12.
                                if (fldB.FieldType != FieldType.CharString)
                                {
                                    objBString = Convert.ToDouble(objB).ToString("F");
                                }
                                value = string.Compare(objA as string, objBString);
                            }
                            break;
                        case FieldType.GUID:
                            value = string.Compare(objA.ToString(), objB.ToString());
                            break;
                        case FieldType.Char:
                        case FieldType.Int:
                        case FieldType.Float:
                        case FieldType.Double:
                        case FieldType.Short:
                        case FieldType.SmallInt:
                            double valA = Convert.ToDouble(objA);
                            double valB;
                            // If the destination value cannot become a double, the source number
                            // is formatted with F and compared as text with the destination
                            // string.
                            try
                            {
                                valB = Convert.ToDouble(objB);
                                value = valA.CompareTo(valB);
                            }
                            catch (Exception)
                            {
                                value = string.Compare(valA.ToString("F"), objB as string);
                            }
                            break;
                        case FieldType.Date:
                            {
                                // Both values are cast to DateTime, so date-like types are
                                // expected on both sides, as the key-pair check requires.
                                DateTime date = (DateTime)objA;
                                value = date.Date.CompareTo(((DateTime)objB).Date);
                            }
                            break;
                        case FieldType.DateTime:
                            value = ((DateTime)objA).CompareTo((DateTime)objB);
                            break;
                        case FieldType.Time:
                            {
                                DateTime time = (DateTime)objA;
                                value = time.TimeOfDay.CompareTo(((DateTime)objB).TimeOfDay);
                            }
                            break;
                    }
                }
            }
            
            return value;
        }

        // 字段连接
        private void ConnectAttribute(Object obj)
        {
            // Runs on the worker thread started by FinishClick and reads the wizard's controls for
            // its settings. A null argument skips all the work but still closes the wait form.
            if (obj != null)
            {
                object[] arry = (object[])obj;
                List<string> srcFldNames = arry[0] as List<string>;
                List<string> destFldNames = arry[1] as List<string>;

                // The progress range starts at 0 to 100 and is reset to the destination record
                // count once the destination is known.
                waitForm.SetProgress(Properties.Resources.String_AttributeConnect, Properties.Resources.String_Connecting, 0, 100, false, false);
                int destIndex = comboBoxEdit_Dest.SelectedIndex;
                // Index 0 of the destination combo makes A the destination and B the source; any
                // other index swaps them.
                IVectorCls vClsSrc = destIndex == 0 ? vClsB : vClsA;
                IVectorCls vClsDest = destIndex == 0 ? vClsA : vClsB;
                bool destNew = checkEdit_NewDest.Checked;
                waitForm.SetProgress(Properties.Resources.String_AttributeConnect, Properties.Resources.String_Connecting, 0, vClsDest.Count, false, false);

                DateTime dt = System.DateTime.Now;
                // Builds the log header: the start time with milliseconds, both class URLs with
                // their types, the new result path when used, and the chosen join and rename
                // modes.
                string strconnect = Properties.Resources.String_StartTime + dt.ToString() + "." + dt.Millisecond.ToString() + "\r\n" +
                    Properties.Resources.String_SourceCls + Properties.Resources.String_Colon + "    " + vClsSrc.URL + string.Format("（{0}）", LanguageConvert.XClsTypeConvert(vClsSrc.ClsType)) + "\r\n" +
                    Properties.Resources.String_DestinationCls + Properties.Resources.String_Colon + "  " + vClsDest.URL + string.Format("（{0}）", LanguageConvert.XClsTypeConvert(vClsDest.ClsType)) + "\r\n";
                if (destNew)
                {
                    strconnect += Properties.Resources.String_NewResultCls + buttonEdit_NewData.Text + "\r\n";
                }
                strconnect += Properties.Resources.String_ConnectMode + radioGroup_ConnectMode.EditValue + "\r\n" +
                    Properties.Resources.String_FieldRenameMode + radioGroup_FldRename.EditValue + "\r\n";
                string strErr = "";

                //生成属性接边结果文件、属性接边数据
                IVectorCls vClsRes = null;
                if (!destNew)
                {
                    // In place, the destination itself is the result class.
                    vClsRes = vClsDest;
                }
                else
                {
                    string newPath = buttonEdit_NewData.Text;
                    int nCodepage = 0, nOptions = 0;
                    XClsType clsType = default(XClsType);
                    string clsName = null;
                    // Reads the database and class name for the new path. Codepage and type come
                    // back too, but only the options and class name are used.
                    DataBase db = UI.Controls.GDBURLHelp.GetXClsInfo(newPath, ref nCodepage, ref nOptions, ref clsType, ref clsName);
                    if (db != null)
                    {
                        // A new object class is created with the default layer field, and a return
                        // above 0 counts as success. The database handle is closed after the
                        // attempt whether or not creation succeeded.
                        ObjectCls oCls = new ObjectCls(db);
                        Fields flds = new Fields();
                        flds.AppendField(Desktop.UI.Controls.RalteTecDefaultValues.DefaultFieldLayer);
                        if (oCls.Create(clsName, nOptions, 1, flds) > 0)
                        {
                            vClsRes = oCls;
                        }
                        db.Close();
                    }
                    // Failure is recorded only in strErr. Everything below is skipped, but the log
                    // is still written.
                    if (vClsRes == null)
                    {
                        strErr = Properties.Resources.String_FailedCreateDestCls;
                    }
                }

                if (vClsRes != null)
                {
                    Fields flds1 = vClsDest.Fields;
                    Fields flds2 = vClsSrc.Fields;
                    // In place, the destination's own field list is extended. For a new result,
                    // only the selected destination fields are copied over.
                    Fields fldsRes = flds1;
                    if (destNew)
                    {
                        fldsRes = new Fields();
                        foreach (string fldName in destFldNames)
                        {
                            fldsRes.AppendField(flds1.GetItem(fldName));
                        }
                    }
                    //创建新字段的时候要考虑无非法字段字段名
                    Dictionary<string, string> changedFldNames = new Dictionary<string, string>();
                    // fldNames grows with each added source field, so later renames also avoid
                    // names given earlier in this loop.
                    List<string> fldNames = new List<string>(destFldNames);
                    foreach (string oldFldName in srcFldNames)
                    {
                        Field f = flds2.GetItem(oldFldName);
                        if (null != f)
                        {
                            // The source class name is the suffix that rename mode 2 uses.
                            string ret = RenameSourceField(fldNames, oldFldName, vClsSrc.ClsName);
                            f.FieldName = ret;
                            ExtField ext = f.GetExtField();
                            // Sets IsNull on the field's extended info when that info is present
                            // and not already set, then writes it back before the field is added.
                            if (ext != null && !ext.IsNull)
                            {
                                ext.IsNull = true;
                                f.SetExtField(ext);
                            }
                            // A return above 0 means the field was appended. The first failure
                            // stops the loop, and that field's name goes into the error message.
                            int ret2 = fldsRes.AppendField(f);
                            if (ret2 > 0)
                            {
                                fldNames.Add(ret);
                                // Maps each old source name to its result name; the copy step
                                // below looks up source values by the old name.
                                changedFldNames.Add(oldFldName, ret);
                            }
                            else
                            {
                                strErr = string.Format(Properties.Resources.String_FailedAddSourceField, oldFldName);
                                break;
                            }
                        }
                    }
                    if (strErr == "")
                    {
                        // Length and offset are computed once all fields are appended, just before
                        // the structure is applied to the result class. A return of 0 or less is
                        // turned into a message.
                        fldsRes.CalLengthOffset();
                        int ret = vClsRes.UpdateFields(fldsRes);
                        if (ret <= 0)
                        {
                            strErr = Desktop.UI.Controls.FieldsStructureEditor.GetErrorMessage(ret);
                        }
                    }
                    if (strErr == "")
                    {
                        //处理数据
                        List<string> matchSourceKeyFldNames = new List<string>();
                        List<string> matchDestKeyFldNames = new List<string>();
                        // If no key pair was added to the grid, the current selections of the two
                        // key combo boxes act as a single key pair. In every case, the A names are
                        // looked up in A and the B names in B, whichever side is the source.
                        if (dataTableKeyFields.Rows.Count == 0)
                        {
                            matchSourceKeyFldNames.Add(destIndex == 0 ? this.imageComboBoxEdit_BKeyFld.Text : this.imageComboBoxEdit_AKeyFld.Text);
                            matchDestKeyFldNames.Add(destIndex == 0 ? this.imageComboBoxEdit_AKeyFld.Text : this.imageComboBoxEdit_BKeyFld.Text);
                        }
                        else
                        {
                            foreach (DataRow row in dataTableKeyFields.Rows)
                            {
                                // Column 1 holds B names and column 0 holds A names, so with A as
                                // the destination the source names come from column 1.
                                matchSourceKeyFldNames.Add(row[destIndex == 0 ? 1 : 0] as string);
                                matchDestKeyFldNames.Add(row[destIndex == 0 ? 0 : 1] as string);
                            }
                        }
                        int numberOfSuccess = 0;

                        RecordSet rcdSetSrc = vClsSrc.Select(null);
                        if (null != rcdSetSrc)
                        {
                            // Only the first key pair orders the source; the remaining pairs are
                            // checked during the scan.
                            List<int> rcdIndexList = SortAttByKeyField(rcdSetSrc, flds2, matchSourceKeyFldNames[0]);
                            int pos = 0;
                            RecordSet rcdSetDest = vClsDest.Select(null);
                            if (null != rcdSetDest)
                            {
                                rcdSetDest.MoveFirst();
                                while (!rcdSetDest.IsEOF)
                                {
                                    // Progress advances by one for each destination record.
                                    waitForm.SetProgress(Properties.Resources.String_AttributeConnect, Properties.Resources.String_Connecting, pos++, vClsDest.Count, false, false);
                                    Record rcdres, rcdDest = rcdSetDest.Att;
                                    if (null != rcdDest)
                                    {
                                        if (destNew)
                                        {
                                            // For a new result, the record gets the result field
                                            // list and only the selected destination values. Null
                                            // values are left unset.
                                            rcdres = new Record();
                                            rcdres.Fields = fldsRes;

                                            foreach (string fldName in destFldNames)
                                            {
                                                if (!rcdDest.get_IsFldNULL(fldName))
                                                {
                                                    rcdres.set_FldVal(fldName, rcdDest.get_FldVal(fldName));
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // In place, the destination record itself is changed
                                            // and later written back by its ID.
                                            rcdres = rcdDest;
                                        }

                                        // Binary search on the first key over the sorted
                                        // positions. With source keys 1,2,2,2,5 and destination
                                        // key 2: lo is 0, hi is 4, and m is 2, which compares
                                        // equal, so matchIndex is 2. A negative result means the
                                        // source key is smaller, so the search moves right.
                                        int matchIndex = -1;
                                        Record rcdSource = null;
                                        int lo = 0;
                                        int hi = rcdIndexList.Count - 1;
                                        while (lo <= hi && matchIndex == -1)
                                        {
                                            int m = (lo + hi) / 2;
                                            rcdSetSrc.CursorPos = rcdIndexList[m];
                                            rcdSource = rcdSetSrc.Att;
                                            int value = CompareRecord(rcdSource, rcdDest, flds2.GetItem(matchSourceKeyFldNames[0]), flds1.GetItem(matchDestKeyFldNames[0]));
                                            if (value < 0)
                                            {
                                                lo = m + 1;
                                            }
                                            else if (value > 0)
                                            {
                                                hi = m - 1;
                                            }
                                            else
                                            {
                                                matchIndex = m;
                                            }
                                        }
                                        int matchKeys = matchSourceKeyFldNames.Count;
                                        // With one key pair, the binary-search hit is the match.
                                        bool matchConnect = matchIndex >= 0 && matchKeys == 1;

                                        // With more pairs, every record sharing the first key lies
                                        // between lo and hi, because the search only narrowed past
                                        // smaller and larger keys. The run is scanned leftward
                                        // from the hit, then rightward, for a record equal on all
                                        // keys.
                                        if (matchIndex >= 0 && matchKeys > 1)
                                        {
                                            for (int i = matchIndex; i >= lo; i--)
                                            {
                                                rcdSetSrc.CursorPos = rcdIndexList[i];
                                                rcdSource = rcdSetSrc.Att;
                                                // j counts how many leading key pairs are equal
                                                // before the first difference.
                                                int j = 0;
                                                for (; j < matchKeys; j++)
                                                {
                                                    int value = CompareRecord(rcdSource, rcdDest, flds2.GetItem(matchSourceKeyFldNames[j]), flds1.GetItem(matchDestKeyFldNames[j]));
                                                    if (0 != value)
                                                    {
                                                        break;
                                                    }
                                                }
                                                // A j of 0 means the first key differs, so the scan
                                                // has left the run of equal first keys and stops in
                                                // that direction. In the 1,2,2,2,5 example, the left
                                                // scan stops at position 0 and the right scan at
                                                // position 4.
                                                if (j == 0)
                                                {
                                                    break;
                                                }
                                                else if (j == matchKeys)
                                                {
                                                    matchConnect = true;
                                                    break;
                                                }
                                            }

                                            if (!matchConnect)
                                            {
                                                for (int i = matchIndex + 1; i <= hi; i++)
                                                {
                                                    rcdSetSrc.CursorPos = rcdIndexList[i];
                                                    rcdSource = rcdSetSrc.Att;
                                                    int j = 0;
                                                    for (; j < matchKeys; j++)
                                                    {
                                                        int value = CompareRecord(rcdSource, rcdDest, flds2.GetItem(matchSourceKeyFldNames[j]), flds1.GetItem(matchDestKeyFldNames[j]));
                                                        if (0 != value)
                                                        {
                                                            break;
                                                        }
                                                    }
                                                    if (j == 0)
                                                    {
                                                        break;
                                                    }
                                                    else if (j == matchKeys)
                                                    {
                                                        matchConnect = true;
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        // rcdSource is the record last read, which is the full
                                        // match found above. Only one source record is used per
                                        // destination record.
                                        if (matchConnect)
                                        {
                                            //复制连接
                                            for (int i = 0; i < flds2.Count; i++)
                                            {
                                                Field f = flds2.GetItem(i);
                                                string fldName = f.FieldName;

                                                // Only fields that were added to the result are
                                                // copied, under their new names. Null source values
                                                // are skipped.
                                                if (changedFldNames.ContainsKey(fldName) && !rcdSource.get_IsFldNULL(fldName))
                                                {
                                                    rcdres.set_FldVal(changedFldNames[fldName], rcdSource.get_FldVal(fldName));
                                                }
                                            }
                                            // A new result gets a fresh record. In place, the
                                            // changed record overwrites the destination record at
                                            // the cursor's ID.
                                            if (destNew)
                                            {
                                                vClsRes.Append(null, rcdres, null);
                                            }
                                            else
                                            {
                                                vClsRes.UpdateAtt(rcdSetDest.CurrentID, rcdres);
                                            }
                                            numberOfSuccess++;
                                        }
                                        else
                                        {
                                            // Index 1 keeps matched records only: in place, the
                                            // unmatched destination record is deleted, and for a
                                            // new result it is simply not added. Index 0 keeps all
                                            // records: a new result gets the unmatched record with
                                            // its destination values only, and in place the record
                                            // stays as it was.
                                            if (radioGroup_ConnectMode.SelectedIndex == 1)//只保留连接成功的属性数据
                                            {
                                                if (!destNew)//原地更新情况下删除不匹配的数据
                                                {
                                                    vClsRes.Delete(rcdSetDest.CurrentID);
                                                }
                                            }
                                            else
                                            {
                                                if (destNew)//完全连接：新建接边结果文件的情况下，直接加载不匹配的属性数据
                                                {
                                                    vClsRes.Append(null, rcdres, null);
                                                }
                                            }
                                        }

                                    }
                                    rcdSetDest.MoveNext();
                                }
                                rcdSetDest.Dispose();
                            }
                            rcdSetSrc.Dispose();
                        }
                        // strErr now carries the outcome for the log: either no match was found,
                        // or the count of joined records.
                        if (numberOfSuccess == 0)
                        {
                            strErr = Properties.Resources.String_FindNoConnectRecords;
                        }
                        else
                        {
                            strErr = string.Format(Properties.Resources.String_ConnectSucceed, numberOfSuccess);
                        }
                    }
                    // Only a newly created result class is closed here. In place, the result is A
                    // or B, which is closed just below.
                    if (destNew)
                    {
                        vClsRes.Close();
                    }
                }
                // Both inputs are closed after every run, whether or not the join succeeded.
                vClsA.Close();
                vClsB.Close();

                DateTime dttime = System.DateTime.Now;
                strconnect += Properties.Resources.String_ConnectResult + strErr + "\r\n" + Properties.Resources.String_EndTime + dttime.ToString() + "." + dttime.Millisecond.ToString() + "\r\n\r\n\r\n";

                // dir holds the full log file path, not a folder.
                string dir = buttonEdit_Log.Text;
                // The log is appended to the chosen file, which is created if it does not exist
                // yet, provided its folder exists.
                if (!string.IsNullOrEmpty(dir) && Directory.Exists(Path.GetDirectoryName(dir)))
                {
                    File.AppendAllText(dir, strconnect);
                    if (checkEdit_ShowLog.Checked)
                    {
                        // Opens the log in Notepad when the user asked to see it.
                        Process.Start("notepad", dir);
                    }
                }
            }
            // Closing the wait form ends the modal ShowDialog in FinishClick.
            waitForm.Close();
        }
        #endregion

        #region 代码生成
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // Also closes whichever of A and B is still held, so closing the form releases the
                // open classes.
                if (vClsA != null)
                {
                    vClsA.Close();
                    vClsA = null;
                }
                if (vClsB != null)
                {
                    vClsB.Close();
                    vClsB = null;
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RalteTec.MapEditor.AttributeConnect));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.wizardControl1 = new DevExpress.XtraWizard.WizardControl();
            this.wizardPage_SelData = new DevExpress.XtraWizard.WizardPage();
            this.checkEdit_NewDest = new DevExpress.XtraEditors.CheckEdit();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem_Delete = new DevExpress.XtraBars.BarButtonItem();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.checkEdit_CheckAll = new DevExpress.XtraEditors.CheckEdit();
            this.gridControl_ConnectFlds = new DevExpress.XtraGrid.GridControl();
            this.gridView_ConnectFlds = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Selected = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumn_FldName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_FldType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_OwnerData = new DevExpress.XtraGrid.Columns.GridColumn();
            this.buttonEdit_NewData = new DevExpress.XtraEditors.ButtonEdit();
            this.comboBoxEdit_Dest = new DevExpress.XtraEditors.ComboBoxEdit();
            this.buttonEdit_DataB = new DevExpress.XtraEditors.ButtonEdit();
            this.buttonEdit_DataA = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.wizardPage_ConnSetting = new DevExpress.XtraWizard.WizardPage();
            this.checkEdit_ShowLog = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl_ConnectMode = new DevExpress.XtraEditors.LabelControl();
            this.radioGroup_FldRename = new DevExpress.XtraEditors.RadioGroup();
            this.radioGroup_ConnectMode = new DevExpress.XtraEditors.RadioGroup();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.buttonEdit_Log = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.wizardPage_KeyFields = new DevExpress.XtraWizard.WizardPage();
            this.imageComboBoxEdit_BKeyFld = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.imageComboBoxEdit_AKeyFld = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.simpleButton_Add = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl_KeyFlds = new DevExpress.XtraGrid.GridControl();
            this.gridView_KeyFlds = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_AKeyField = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_BKeyField = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).BeginInit();
            this.wizardControl1.SuspendLayout();
            this.wizardPage_SelData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_NewDest.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_CheckAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_ConnectFlds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_ConnectFlds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_NewData.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Dest.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_DataB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_DataA.Properties)).BeginInit();
            this.wizardPage_ConnSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ShowLog.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_FldRename.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_ConnectMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Log.Properties)).BeginInit();
            this.wizardPage_KeyFields.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_BKeyFld.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_AKeyFld.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_KeyFlds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_KeyFlds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Name = "panelControl1";
            // 
            // wizardControl1
            // 
            resources.ApplyResources(this.wizardControl1, "wizardControl1");
            this.wizardControl1.Appearance.PageTitle.Font = ((System.Drawing.Font)(resources.GetObject("wizardControl1.Appearance.PageTitle.Font")));
            this.wizardControl1.Appearance.PageTitle.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("wizardControl1.Appearance.PageTitle.GradientMode")));
            this.wizardControl1.Appearance.PageTitle.Image = ((System.Drawing.Image)(resources.GetObject("wizardControl1.Appearance.PageTitle.Image")));
            this.wizardControl1.Appearance.PageTitle.Options.UseFont = true;
            this.wizardControl1.Controls.Add(this.wizardPage_SelData);
            this.wizardControl1.Controls.Add(this.wizardPage_ConnSetting);
            this.wizardControl1.Controls.Add(this.wizardPage_KeyFields);
            this.wizardControl1.Name = "wizardControl1";
            this.wizardControl1.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.wizardPage_SelData,
            this.wizardPage_KeyFields,
            this.wizardPage_ConnSetting});
            this.wizardControl1.SelectedPageChanged += new DevExpress.XtraWizard.WizardPageChangedEventHandler(this.wizardControl1_SelectedPageChanged);
            this.wizardControl1.SelectedPageChanging += new DevExpress.XtraWizard.WizardPageChangingEventHandler(this.wizardControl1_SelectedPageChanging);
            this.wizardControl1.FinishClick += new System.ComponentModel.CancelEventHandler(this.wizardControl1_FinishClick);
            // 
            // wizardPage_SelData
            // 
            resources.ApplyResources(this.wizardPage_SelData, "wizardPage_SelData");
            this.wizardPage_SelData.Controls.Add(this.checkEdit_NewDest);
            this.wizardPage_SelData.Controls.Add(this.groupControl1);
            this.wizardPage_SelData.Controls.Add(this.buttonEdit_NewData);
            this.wizardPage_SelData.Controls.Add(this.comboBoxEdit_Dest);
            this.wizardPage_SelData.Controls.Add(this.buttonEdit_DataB);
            this.wizardPage_SelData.Controls.Add(this.buttonEdit_DataA);
            this.wizardPage_SelData.Controls.Add(this.labelControl3);
            this.wizardPage_SelData.Controls.Add(this.labelControl2);
            this.wizardPage_SelData.Controls.Add(this.labelControl1);
            this.wizardPage_SelData.Name = "wizardPage_SelData";
            this.wizardPage_SelData.PageValidating += new DevExpress.XtraWizard.WizardPageValidatingEventHandler(this.wizardPage_SelData_PageValidating);
            // 
            // checkEdit_NewDest
            // 
            resources.ApplyResources(this.checkEdit_NewDest, "checkEdit_NewDest");
            this.checkEdit_NewDest.MenuManager = this.barManager1;
            this.checkEdit_NewDest.Name = "checkEdit_NewDest";
            this.checkEdit_NewDest.Properties.AccessibleDescription = resources.GetString("checkEdit_NewDest.Properties.AccessibleDescription");
            this.checkEdit_NewDest.Properties.AccessibleName = resources.GetString("checkEdit_NewDest.Properties.AccessibleName");
            this.checkEdit_NewDest.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_NewDest.Properties.AutoHeight")));
            this.checkEdit_NewDest.Properties.AutoWidth = true;
            this.checkEdit_NewDest.Properties.Caption = resources.GetString("checkEdit_NewDest.Properties.Caption");
            this.checkEdit_NewDest.Properties.DisplayValueChecked = resources.GetString("checkEdit_NewDest.Properties.DisplayValueChecked");
            this.checkEdit_NewDest.Properties.DisplayValueGrayed = resources.GetString("checkEdit_NewDest.Properties.DisplayValueGrayed");
            this.checkEdit_NewDest.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_NewDest.Properties.DisplayValueUnchecked");
            this.checkEdit_NewDest.ToolTip = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.checkEdit_NewDest.ToolTipTitle = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.checkEdit_NewDest.CheckedChanged += new System.EventHandler(this.checkEdit_NewDest_CheckedChanged);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem_Delete});
            this.barManager1.MaxItemId = 1;
            // 
            // barDockControlTop
            // 
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlTop.Appearance.GradientMode")));
            this.barDockControlTop.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlTop.Appearance.Image")));
            this.barDockControlTop.CausesValidation = false;
            // 
            // barDockControlBottom
            // 
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlBottom.Appearance.GradientMode")));
            this.barDockControlBottom.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlBottom.Appearance.Image")));
            this.barDockControlBottom.CausesValidation = false;
            // 
            // barDockControlLeft
            // 
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlLeft.Appearance.GradientMode")));
            this.barDockControlLeft.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlLeft.Appearance.Image")));
            this.barDockControlLeft.CausesValidation = false;
            // 
            // barDockControlRight
            // 
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlRight.Appearance.GradientMode")));
            this.barDockControlRight.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlRight.Appearance.Image")));
            this.barDockControlRight.CausesValidation = false;
            // 
            // barButtonItem_Delete
            // 
            resources.ApplyResources(this.barButtonItem_Delete, "barButtonItem_Delete");
            this.barButtonItem_Delete.Hint = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.barButtonItem_Delete.Id = 0;
            this.barButtonItem_Delete.Name = "barButtonItem_Delete";
            this.barButtonItem_Delete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Delete_ItemClick);
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.checkEdit_CheckAll);
            this.groupControl1.Controls.Add(this.gridControl_ConnectFlds);
            this.groupControl1.Name = "groupControl1";
            // 
            // checkEdit_CheckAll
            // 
            resources.ApplyResources(this.checkEdit_CheckAll, "checkEdit_CheckAll");
            this.checkEdit_CheckAll.Name = "checkEdit_CheckAll";
            this.checkEdit_CheckAll.Properties.AccessibleDescription = resources.GetString("checkEdit_CheckAll.Properties.AccessibleDescription");
            this.checkEdit_CheckAll.Properties.AccessibleName = resources.GetString("checkEdit_CheckAll.Properties.AccessibleName");
            this.checkEdit_CheckAll.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_CheckAll.Properties.AutoHeight")));
            this.checkEdit_CheckAll.Properties.AutoWidth = true;
            this.checkEdit_CheckAll.Properties.Caption = resources.GetString("checkEdit_CheckAll.Properties.Caption");
            this.checkEdit_CheckAll.Properties.DisplayValueChecked = resources.GetString("checkEdit_CheckAll.Properties.DisplayValueChecked");
            this.checkEdit_CheckAll.Properties.DisplayValueGrayed = resources.GetString("checkEdit_CheckAll.Properties.DisplayValueGrayed");
            this.checkEdit_CheckAll.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_CheckAll.Properties.DisplayValueUnchecked");
            this.checkEdit_CheckAll.ToolTip = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.checkEdit_CheckAll.ToolTipTitle = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.checkEdit_CheckAll.CheckedChanged += new System.EventHandler(this.checkEdit_CheckAll_CheckedChanged);
            // 
            // gridControl_ConnectFlds
            // 
            resources.ApplyResources(this.gridControl_ConnectFlds, "gridControl_ConnectFlds");
            this.gridControl_ConnectFlds.DataMember = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.gridControl_ConnectFlds.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridControl_ConnectFlds.EmbeddedNavigator.AccessibleDescription");
            this.gridControl_ConnectFlds.EmbeddedNavigator.AccessibleName = resources.GetString("gridControl_ConnectFlds.EmbeddedNavigator.AccessibleName");
            this.gridControl_ConnectFlds.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("gridControl_ConnectFlds.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.gridControl_ConnectFlds.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControl_ConnectFlds.EmbeddedNavigator.Anchor")));
            this.gridControl_ConnectFlds.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControl_ConnectFlds.EmbeddedNavigator.BackgroundImage")));
            this.gridControl_ConnectFlds.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("gridControl_ConnectFlds.EmbeddedNavigator.BackgroundImageLayout")));
            this.gridControl_ConnectFlds.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControl_ConnectFlds.EmbeddedNavigator.ImeMode")));
            this.gridControl_ConnectFlds.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControl_ConnectFlds.EmbeddedNavigator.TextLocation")));
            this.gridControl_ConnectFlds.EmbeddedNavigator.ToolTip = resources.GetString("gridControl_ConnectFlds.EmbeddedNavigator.ToolTip");
            this.gridControl_ConnectFlds.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridControl_ConnectFlds.EmbeddedNavigator.ToolTipIconType")));
            this.gridControl_ConnectFlds.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControl_ConnectFlds.EmbeddedNavigator.ToolTipTitle");
            this.gridControl_ConnectFlds.MainView = this.gridView_ConnectFlds;
            this.gridControl_ConnectFlds.Name = "gridControl_ConnectFlds";
            this.gridControl_ConnectFlds.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.gridControl_ConnectFlds.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_ConnectFlds});
            // 
            // gridView_ConnectFlds
            // 
            this.gridView_ConnectFlds.ChildGridLevelName = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.gridView_ConnectFlds.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Selected,
            this.gridColumn_FldName,
            this.gridColumn_FldType,
            this.gridColumn_OwnerData});
            this.gridView_ConnectFlds.GridControl = this.gridControl_ConnectFlds;
            resources.ApplyResources(this.gridView_ConnectFlds, "gridView_ConnectFlds");
            this.gridView_ConnectFlds.GroupPanelText = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.gridView_ConnectFlds.Name = "gridView_ConnectFlds";
            this.gridView_ConnectFlds.NewItemRowText = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.gridView_ConnectFlds.OptionsMenu.EnableColumnMenu = false;
            this.gridView_ConnectFlds.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView_ConnectFlds.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridView_ConnectFlds.OptionsView.ShowGroupPanel = false;
            this.gridView_ConnectFlds.OptionsView.ShowIndicator = false;
            this.gridView_ConnectFlds.ViewCaption = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            // 
            // gridColumn_Selected
            // 
            resources.ApplyResources(this.gridColumn_Selected, "gridColumn_Selected");
            this.gridColumn_Selected.ColumnEdit = this.repositoryItemCheckEdit1;
            this.gridColumn_Selected.CustomizationCaption = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.gridColumn_Selected.FieldName = "Selected";
            this.gridColumn_Selected.Name = "gridColumn_Selected";
            this.gridColumn_Selected.OptionsColumn.AllowMove = false;
            this.gridColumn_Selected.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn_Selected.OptionsColumn.FixedWidth = true;
            this.gridColumn_Selected.OptionsFilter.AllowFilter = false;
            this.gridColumn_Selected.ToolTip = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.DisplayValueChecked = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.repositoryItemCheckEdit1.DisplayValueGrayed = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.repositoryItemCheckEdit1.DisplayValueUnchecked = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repositoryItemCheckEdit1_EditValueChanging);
            // 
            // gridColumn_FldName
            // 
            resources.ApplyResources(this.gridColumn_FldName, "gridColumn_FldName");
            this.gridColumn_FldName.CustomizationCaption = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.gridColumn_FldName.FieldName = "FldName";
            this.gridColumn_FldName.Name = "gridColumn_FldName";
            this.gridColumn_FldName.OptionsColumn.AllowEdit = false;
            this.gridColumn_FldName.OptionsColumn.AllowMove = false;
            this.gridColumn_FldName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn_FldName.OptionsFilter.AllowFilter = false;
            this.gridColumn_FldName.ToolTip = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            // 
            // gridColumn_FldType
            // 
            resources.ApplyResources(this.gridColumn_FldType, "gridColumn_FldType");
            this.gridColumn_FldType.CustomizationCaption = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.gridColumn_FldType.FieldName = "FldType";
            this.gridColumn_FldType.Name = "gridColumn_FldType";
            this.gridColumn_FldType.OptionsColumn.AllowEdit = false;
            this.gridColumn_FldType.OptionsColumn.AllowMove = false;
            this.gridColumn_FldType.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn_FldType.OptionsFilter.AllowFilter = false;
            this.gridColumn_FldType.ToolTip = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            // 
            // gridColumn_OwnerData
            // 
            resources.ApplyResources(this.gridColumn_OwnerData, "gridColumn_OwnerData");
            this.gridColumn_OwnerData.CustomizationCaption = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.gridColumn_OwnerData.FieldName = "OwnerData";
            this.gridColumn_OwnerData.Name = "gridColumn_OwnerData";
            this.gridColumn_OwnerData.OptionsColumn.AllowEdit = false;
            this.gridColumn_OwnerData.OptionsColumn.AllowMove = false;
            this.gridColumn_OwnerData.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn_OwnerData.OptionsFilter.AllowFilter = false;
            this.gridColumn_OwnerData.ToolTip = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            // 
            // buttonEdit_NewData
            // 
            resources.ApplyResources(this.buttonEdit_NewData, "buttonEdit_NewData");
            this.buttonEdit_NewData.Name = "buttonEdit_NewData";
            this.buttonEdit_NewData.Properties.AccessibleDescription = resources.GetString("buttonEdit_NewData.Properties.AccessibleDescription");
            this.buttonEdit_NewData.Properties.AccessibleName = resources.GetString("buttonEdit_NewData.Properties.AccessibleName");
            this.buttonEdit_NewData.Properties.AutoHeight = ((bool)(resources.GetObject("buttonEdit_NewData.Properties.AutoHeight")));
            this.buttonEdit_NewData.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_NewData.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("buttonEdit_NewData.Properties.Mask.AutoComplete")));
            this.buttonEdit_NewData.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("buttonEdit_NewData.Properties.Mask.BeepOnError")));
            this.buttonEdit_NewData.Properties.Mask.EditMask = resources.GetString("buttonEdit_NewData.Properties.Mask.EditMask");
            this.buttonEdit_NewData.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("buttonEdit_NewData.Properties.Mask.IgnoreMaskBlank")));
            this.buttonEdit_NewData.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("buttonEdit_NewData.Properties.Mask.MaskType")));
            this.buttonEdit_NewData.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("buttonEdit_NewData.Properties.Mask.PlaceHolder")));
            this.buttonEdit_NewData.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("buttonEdit_NewData.Properties.Mask.SaveLiteral")));
            this.buttonEdit_NewData.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("buttonEdit_NewData.Properties.Mask.ShowPlaceHolders")));
            this.buttonEdit_NewData.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("buttonEdit_NewData.Properties.Mask.UseMaskAsDisplayFormat")));
            this.buttonEdit_NewData.Properties.NullValuePrompt = resources.GetString("buttonEdit_NewData.Properties.NullValuePrompt");
            this.buttonEdit_NewData.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("buttonEdit_NewData.Properties.NullValuePromptShowForEmptyValue")));
            this.buttonEdit_NewData.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.buttonEdit_NewData.ToolTip = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.buttonEdit_NewData.ToolTipTitle = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.buttonEdit_NewData.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_NewData_ButtonClick);
            // 
            // comboBoxEdit_Dest
            // 
            resources.ApplyResources(this.comboBoxEdit_Dest, "comboBoxEdit_Dest");
            this.comboBoxEdit_Dest.Name = "comboBoxEdit_Dest";
            this.comboBoxEdit_Dest.Properties.AccessibleDescription = resources.GetString("comboBoxEdit_Dest.Properties.AccessibleDescription");
            this.comboBoxEdit_Dest.Properties.AccessibleName = resources.GetString("comboBoxEdit_Dest.Properties.AccessibleName");
            this.comboBoxEdit_Dest.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit_Dest.Properties.AutoHeight")));
            this.comboBoxEdit_Dest.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_Dest.Properties.Buttons"))))});
            this.comboBoxEdit_Dest.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEdit_Dest.Properties.Items"),
            resources.GetString("comboBoxEdit_Dest.Properties.Items1")});
            this.comboBoxEdit_Dest.Properties.NullValuePrompt = resources.GetString("comboBoxEdit_Dest.Properties.NullValuePrompt");
            this.comboBoxEdit_Dest.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("comboBoxEdit_Dest.Properties.NullValuePromptShowForEmptyValue")));
            this.comboBoxEdit_Dest.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Dest.ToolTip = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.comboBoxEdit_Dest.ToolTipTitle = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.comboBoxEdit_Dest.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_Dest_SelectedIndexChanged);
            // 
            // buttonEdit_DataB
            // 
            resources.ApplyResources(this.buttonEdit_DataB, "buttonEdit_DataB");
            this.buttonEdit_DataB.Name = "buttonEdit_DataB";
            this.buttonEdit_DataB.Properties.AccessibleDescription = resources.GetString("buttonEdit_DataB.Properties.AccessibleDescription");
            this.buttonEdit_DataB.Properties.AccessibleName = resources.GetString("buttonEdit_DataB.Properties.AccessibleName");
            this.buttonEdit_DataB.Properties.AutoHeight = ((bool)(resources.GetObject("buttonEdit_DataB.Properties.AutoHeight")));
            this.buttonEdit_DataB.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_DataB.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("buttonEdit_DataB.Properties.Mask.AutoComplete")));
            this.buttonEdit_DataB.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("buttonEdit_DataB.Properties.Mask.BeepOnError")));
            this.buttonEdit_DataB.Properties.Mask.EditMask = resources.GetString("buttonEdit_DataB.Properties.Mask.EditMask");
            this.buttonEdit_DataB.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("buttonEdit_DataB.Properties.Mask.IgnoreMaskBlank")));
            this.buttonEdit_DataB.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("buttonEdit_DataB.Properties.Mask.MaskType")));
            this.buttonEdit_DataB.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("buttonEdit_DataB.Properties.Mask.PlaceHolder")));
            this.buttonEdit_DataB.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("buttonEdit_DataB.Properties.Mask.SaveLiteral")));
            this.buttonEdit_DataB.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("buttonEdit_DataB.Properties.Mask.ShowPlaceHolders")));
            this.buttonEdit_DataB.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("buttonEdit_DataB.Properties.Mask.UseMaskAsDisplayFormat")));
            this.buttonEdit_DataB.Properties.NullValuePrompt = resources.GetString("buttonEdit_DataB.Properties.NullValuePrompt");
            this.buttonEdit_DataB.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("buttonEdit_DataB.Properties.NullValuePromptShowForEmptyValue")));
            this.buttonEdit_DataB.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.buttonEdit_DataB.ToolTip = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.buttonEdit_DataB.ToolTipTitle = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.buttonEdit_DataB.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_DataB_ButtonClick);
            // 
            // buttonEdit_DataA
            // 
            resources.ApplyResources(this.buttonEdit_DataA, "buttonEdit_DataA");
            this.buttonEdit_DataA.Name = "buttonEdit_DataA";
            this.buttonEdit_DataA.Properties.AccessibleDescription = resources.GetString("buttonEdit_DataA.Properties.AccessibleDescription");
            this.buttonEdit_DataA.Properties.AccessibleName = resources.GetString("buttonEdit_DataA.Properties.AccessibleName");
            this.buttonEdit_DataA.Properties.AutoHeight = ((bool)(resources.GetObject("buttonEdit_DataA.Properties.AutoHeight")));
            this.buttonEdit_DataA.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_DataA.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("buttonEdit_DataA.Properties.Mask.AutoComplete")));
            this.buttonEdit_DataA.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("buttonEdit_DataA.Properties.Mask.BeepOnError")));
            this.buttonEdit_DataA.Properties.Mask.EditMask = resources.GetString("buttonEdit_DataA.Properties.Mask.EditMask");
            this.buttonEdit_DataA.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("buttonEdit_DataA.Properties.Mask.IgnoreMaskBlank")));
            this.buttonEdit_DataA.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("buttonEdit_DataA.Properties.Mask.MaskType")));
            this.buttonEdit_DataA.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("buttonEdit_DataA.Properties.Mask.PlaceHolder")));
            this.buttonEdit_DataA.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("buttonEdit_DataA.Properties.Mask.SaveLiteral")));
            this.buttonEdit_DataA.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("buttonEdit_DataA.Properties.Mask.ShowPlaceHolders")));
            this.buttonEdit_DataA.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("buttonEdit_DataA.Properties.Mask.UseMaskAsDisplayFormat")));
            this.buttonEdit_DataA.Properties.NullValuePrompt = resources.GetString("buttonEdit_DataA.Properties.NullValuePrompt");
            this.buttonEdit_DataA.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("buttonEdit_DataA.Properties.NullValuePromptShowForEmptyValue")));
            this.buttonEdit_DataA.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.buttonEdit_DataA.ToolTip = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.buttonEdit_DataA.ToolTipTitle = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.buttonEdit_DataA.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_DataA_ButtonClick);
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.ToolTip = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.labelControl3.ToolTipTitle = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.ToolTip = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.labelControl2.ToolTipTitle = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.ToolTip = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.labelControl1.ToolTipTitle = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            // 
            // wizardPage_ConnSetting
            // 
            resources.ApplyResources(this.wizardPage_ConnSetting, "wizardPage_ConnSetting");
            this.wizardPage_ConnSetting.Controls.Add(this.checkEdit_ShowLog);
            this.wizardPage_ConnSetting.Controls.Add(this.labelControl_ConnectMode);
            this.wizardPage_ConnSetting.Controls.Add(this.radioGroup_FldRename);
            this.wizardPage_ConnSetting.Controls.Add(this.radioGroup_ConnectMode);
            this.wizardPage_ConnSetting.Controls.Add(this.pictureEdit1);
            this.wizardPage_ConnSetting.Controls.Add(this.buttonEdit_Log);
            this.wizardPage_ConnSetting.Controls.Add(this.labelControl8);
            this.wizardPage_ConnSetting.Controls.Add(this.labelControl7);
            this.wizardPage_ConnSetting.Controls.Add(this.labelControl9);
            this.wizardPage_ConnSetting.Controls.Add(this.labelControl6);
            this.wizardPage_ConnSetting.Name = "wizardPage_ConnSetting";
            // 
            // checkEdit_ShowLog
            // 
            resources.ApplyResources(this.checkEdit_ShowLog, "checkEdit_ShowLog");
            this.checkEdit_ShowLog.MenuManager = this.barManager1;
            this.checkEdit_ShowLog.Name = "checkEdit_ShowLog";
            this.checkEdit_ShowLog.Properties.AccessibleDescription = resources.GetString("checkEdit_ShowLog.Properties.AccessibleDescription");
            this.checkEdit_ShowLog.Properties.AccessibleName = resources.GetString("checkEdit_ShowLog.Properties.AccessibleName");
            this.checkEdit_ShowLog.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_ShowLog.Properties.AutoHeight")));
            this.checkEdit_ShowLog.Properties.AutoWidth = true;
            this.checkEdit_ShowLog.Properties.Caption = resources.GetString("checkEdit_ShowLog.Properties.Caption");
            this.checkEdit_ShowLog.Properties.DisplayValueChecked = resources.GetString("checkEdit_ShowLog.Properties.DisplayValueChecked");
            this.checkEdit_ShowLog.Properties.DisplayValueGrayed = resources.GetString("checkEdit_ShowLog.Properties.DisplayValueGrayed");
            this.checkEdit_ShowLog.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_ShowLog.Properties.DisplayValueUnchecked");
            this.checkEdit_ShowLog.ToolTip = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.checkEdit_ShowLog.ToolTipTitle = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            // 
            // labelControl_ConnectMode
            // 
            resources.ApplyResources(this.labelControl_ConnectMode, "labelControl_ConnectMode");
            this.labelControl_ConnectMode.Name = "labelControl_ConnectMode";
            this.labelControl_ConnectMode.ToolTip = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.labelControl_ConnectMode.ToolTipTitle = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            // 
            // radioGroup_FldRename
            // 
            resources.ApplyResources(this.radioGroup_FldRename, "radioGroup_FldRename");
            this.radioGroup_FldRename.MenuManager = this.barManager1;
            this.radioGroup_FldRename.Name = "radioGroup_FldRename";
            this.radioGroup_FldRename.Properties.AccessibleDescription = resources.GetString("radioGroup_FldRename.Properties.AccessibleDescription");
            this.radioGroup_FldRename.Properties.AccessibleName = resources.GetString("radioGroup_FldRename.Properties.AccessibleName");
            this.radioGroup_FldRename.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetString("radioGroup_FldRename.Properties.Items"), resources.GetString("radioGroup_FldRename.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetString("radioGroup_FldRename.Properties.Items2"), resources.GetString("radioGroup_FldRename.Properties.Items3")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetString("radioGroup_FldRename.Properties.Items4"), resources.GetString("radioGroup_FldRename.Properties.Items5"))});
            this.radioGroup_FldRename.ToolTip = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.radioGroup_FldRename.ToolTipTitle = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            // 
            // radioGroup_ConnectMode
            // 
            resources.ApplyResources(this.radioGroup_ConnectMode, "radioGroup_ConnectMode");
            this.radioGroup_ConnectMode.MenuManager = this.barManager1;
            this.radioGroup_ConnectMode.Name = "radioGroup_ConnectMode";
            this.radioGroup_ConnectMode.Properties.AccessibleDescription = resources.GetString("radioGroup_ConnectMode.Properties.AccessibleDescription");
            this.radioGroup_ConnectMode.Properties.AccessibleName = resources.GetString("radioGroup_ConnectMode.Properties.AccessibleName");
            this.radioGroup_ConnectMode.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetString("radioGroup_ConnectMode.Properties.Items"), resources.GetString("radioGroup_ConnectMode.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetString("radioGroup_ConnectMode.Properties.Items2"), resources.GetString("radioGroup_ConnectMode.Properties.Items3"))});
            this.radioGroup_ConnectMode.ToolTip = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.radioGroup_ConnectMode.ToolTipTitle = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.radioGroup_ConnectMode.SelectedIndexChanged += new System.EventHandler(this.radioGroup_ConnectMode_SelectedIndexChanged);
            // 
            // pictureEdit1
            // 
            resources.ApplyResources(this.pictureEdit1, "pictureEdit1");
            this.pictureEdit1.EditValue = RalteTec.MapEditor.Plugin.Properties.Resources.Png_ConnectCompletely_122_134;
            this.pictureEdit1.MenuManager = this.barManager1;
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.AccessibleDescription = resources.GetString("pictureEdit1.Properties.AccessibleDescription");
            this.pictureEdit1.Properties.AccessibleName = resources.GetString("pictureEdit1.Properties.AccessibleName");
            this.pictureEdit1.Properties.ShowMenu = false;
            this.pictureEdit1.ToolTip = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.pictureEdit1.ToolTipTitle = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            // 
            // buttonEdit_Log
            // 
            resources.ApplyResources(this.buttonEdit_Log, "buttonEdit_Log");
            this.buttonEdit_Log.MenuManager = this.barManager1;
            this.buttonEdit_Log.Name = "buttonEdit_Log";
            this.buttonEdit_Log.Properties.AccessibleDescription = resources.GetString("buttonEdit_Log.Properties.AccessibleDescription");
            this.buttonEdit_Log.Properties.AccessibleName = resources.GetString("buttonEdit_Log.Properties.AccessibleName");
            this.buttonEdit_Log.Properties.AutoHeight = ((bool)(resources.GetObject("buttonEdit_Log.Properties.AutoHeight")));
            this.buttonEdit_Log.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_Log.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("buttonEdit_Log.Properties.Mask.AutoComplete")));
            this.buttonEdit_Log.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("buttonEdit_Log.Properties.Mask.BeepOnError")));
            this.buttonEdit_Log.Properties.Mask.EditMask = resources.GetString("buttonEdit_Log.Properties.Mask.EditMask");
            this.buttonEdit_Log.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("buttonEdit_Log.Properties.Mask.IgnoreMaskBlank")));
            this.buttonEdit_Log.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("buttonEdit_Log.Properties.Mask.MaskType")));
            this.buttonEdit_Log.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("buttonEdit_Log.Properties.Mask.PlaceHolder")));
            this.buttonEdit_Log.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("buttonEdit_Log.Properties.Mask.SaveLiteral")));
            this.buttonEdit_Log.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("buttonEdit_Log.Properties.Mask.ShowPlaceHolders")));
            this.buttonEdit_Log.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("buttonEdit_Log.Properties.Mask.UseMaskAsDisplayFormat")));
            this.buttonEdit_Log.Properties.NullValuePrompt = resources.GetString("buttonEdit_Log.Properties.NullValuePrompt");
            this.buttonEdit_Log.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("buttonEdit_Log.Properties.NullValuePromptShowForEmptyValue")));
            this.buttonEdit_Log.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.buttonEdit_Log.ToolTip = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.buttonEdit_Log.ToolTipTitle = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.buttonEdit_Log.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_Log_ButtonClick);
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.ToolTip = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.labelControl8.ToolTipTitle = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.ToolTip = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.labelControl7.ToolTipTitle = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.ToolTip = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.labelControl9.ToolTipTitle = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.ToolTip = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.labelControl6.ToolTipTitle = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            // 
            // wizardPage_KeyFields
            // 
            resources.ApplyResources(this.wizardPage_KeyFields, "wizardPage_KeyFields");
            this.wizardPage_KeyFields.Controls.Add(this.imageComboBoxEdit_BKeyFld);
            this.wizardPage_KeyFields.Controls.Add(this.imageComboBoxEdit_AKeyFld);
            this.wizardPage_KeyFields.Controls.Add(this.simpleButton_Add);
            this.wizardPage_KeyFields.Controls.Add(this.gridControl_KeyFlds);
            this.wizardPage_KeyFields.Controls.Add(this.labelControl5);
            this.wizardPage_KeyFields.Controls.Add(this.labelControl4);
            this.wizardPage_KeyFields.Name = "wizardPage_KeyFields";
            // 
            // imageComboBoxEdit_BKeyFld
            // 
            resources.ApplyResources(this.imageComboBoxEdit_BKeyFld, "imageComboBoxEdit_BKeyFld");
            this.imageComboBoxEdit_BKeyFld.Name = "imageComboBoxEdit_BKeyFld";
            this.imageComboBoxEdit_BKeyFld.Properties.AccessibleDescription = resources.GetString("imageComboBoxEdit_BKeyFld.Properties.AccessibleDescription");
            this.imageComboBoxEdit_BKeyFld.Properties.AccessibleName = resources.GetString("imageComboBoxEdit_BKeyFld.Properties.AccessibleName");
            this.imageComboBoxEdit_BKeyFld.Properties.AutoHeight = ((bool)(resources.GetObject("imageComboBoxEdit_BKeyFld.Properties.AutoHeight")));
            this.imageComboBoxEdit_BKeyFld.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("imageComboBoxEdit_BKeyFld.Properties.Buttons"))))});
            this.imageComboBoxEdit_BKeyFld.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("imageComboBoxEdit_BKeyFld.Properties.GlyphAlignment")));
            this.imageComboBoxEdit_BKeyFld.Properties.NullValuePrompt = resources.GetString("imageComboBoxEdit_BKeyFld.Properties.NullValuePrompt");
            this.imageComboBoxEdit_BKeyFld.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("imageComboBoxEdit_BKeyFld.Properties.NullValuePromptShowForEmptyValue")));
            this.imageComboBoxEdit_BKeyFld.ToolTip = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.imageComboBoxEdit_BKeyFld.ToolTipTitle = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.imageComboBoxEdit_BKeyFld.SelectedIndexChanged += new System.EventHandler(this.imageComboBoxEdit_KeyFld_SelectedIndexChanged);
            // 
            // imageComboBoxEdit_AKeyFld
            // 
            resources.ApplyResources(this.imageComboBoxEdit_AKeyFld, "imageComboBoxEdit_AKeyFld");
            this.imageComboBoxEdit_AKeyFld.MenuManager = this.barManager1;
            this.imageComboBoxEdit_AKeyFld.Name = "imageComboBoxEdit_AKeyFld";
            this.imageComboBoxEdit_AKeyFld.Properties.AccessibleDescription = resources.GetString("imageComboBoxEdit_AKeyFld.Properties.AccessibleDescription");
            this.imageComboBoxEdit_AKeyFld.Properties.AccessibleName = resources.GetString("imageComboBoxEdit_AKeyFld.Properties.AccessibleName");
            this.imageComboBoxEdit_AKeyFld.Properties.AutoHeight = ((bool)(resources.GetObject("imageComboBoxEdit_AKeyFld.Properties.AutoHeight")));
            this.imageComboBoxEdit_AKeyFld.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("imageComboBoxEdit_AKeyFld.Properties.Buttons"))))});
            this.imageComboBoxEdit_AKeyFld.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("imageComboBoxEdit_AKeyFld.Properties.GlyphAlignment")));
            this.imageComboBoxEdit_AKeyFld.Properties.NullValuePrompt = resources.GetString("imageComboBoxEdit_AKeyFld.Properties.NullValuePrompt");
            this.imageComboBoxEdit_AKeyFld.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("imageComboBoxEdit_AKeyFld.Properties.NullValuePromptShowForEmptyValue")));
            this.imageComboBoxEdit_AKeyFld.ToolTip = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.imageComboBoxEdit_AKeyFld.ToolTipTitle = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.imageComboBoxEdit_AKeyFld.SelectedIndexChanged += new System.EventHandler(this.imageComboBoxEdit_KeyFld_SelectedIndexChanged);
            // 
            // simpleButton_Add
            // 
            resources.ApplyResources(this.simpleButton_Add, "simpleButton_Add");
            this.simpleButton_Add.Name = "simpleButton_Add";
            this.simpleButton_Add.ToolTip = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.simpleButton_Add.ToolTipTitle = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.simpleButton_Add.Click += new System.EventHandler(this.simpleButton_Add_Click);
            // 
            // gridControl_KeyFlds
            // 
            resources.ApplyResources(this.gridControl_KeyFlds, "gridControl_KeyFlds");
            this.gridControl_KeyFlds.DataMember = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.gridControl_KeyFlds.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridControl_KeyFlds.EmbeddedNavigator.AccessibleDescription");
            this.gridControl_KeyFlds.EmbeddedNavigator.AccessibleName = resources.GetString("gridControl_KeyFlds.EmbeddedNavigator.AccessibleName");
            this.gridControl_KeyFlds.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("gridControl_KeyFlds.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.gridControl_KeyFlds.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControl_KeyFlds.EmbeddedNavigator.Anchor")));
            this.gridControl_KeyFlds.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControl_KeyFlds.EmbeddedNavigator.BackgroundImage")));
            this.gridControl_KeyFlds.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("gridControl_KeyFlds.EmbeddedNavigator.BackgroundImageLayout")));
            this.gridControl_KeyFlds.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControl_KeyFlds.EmbeddedNavigator.ImeMode")));
            this.gridControl_KeyFlds.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControl_KeyFlds.EmbeddedNavigator.TextLocation")));
            this.gridControl_KeyFlds.EmbeddedNavigator.ToolTip = resources.GetString("gridControl_KeyFlds.EmbeddedNavigator.ToolTip");
            this.gridControl_KeyFlds.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridControl_KeyFlds.EmbeddedNavigator.ToolTipIconType")));
            this.gridControl_KeyFlds.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControl_KeyFlds.EmbeddedNavigator.ToolTipTitle");
            this.gridControl_KeyFlds.MainView = this.gridView_KeyFlds;
            this.gridControl_KeyFlds.Name = "gridControl_KeyFlds";
            this.gridControl_KeyFlds.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_KeyFlds});
            // 
            // gridView_KeyFlds
            // 
            this.gridView_KeyFlds.ChildGridLevelName = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.gridView_KeyFlds.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_AKeyField,
            this.gridColumn_BKeyField});
            this.gridView_KeyFlds.GridControl = this.gridControl_KeyFlds;
            resources.ApplyResources(this.gridView_KeyFlds, "gridView_KeyFlds");
            this.gridView_KeyFlds.GroupPanelText = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.gridView_KeyFlds.IndicatorWidth = 32;
            this.gridView_KeyFlds.Name = "gridView_KeyFlds";
            this.gridView_KeyFlds.NewItemRowText = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.gridView_KeyFlds.OptionsBehavior.Editable = false;
            this.gridView_KeyFlds.OptionsMenu.EnableColumnMenu = false;
            this.gridView_KeyFlds.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView_KeyFlds.OptionsView.ShowGroupPanel = false;
            this.gridView_KeyFlds.ViewCaption = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.gridView_KeyFlds.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridView_KeyFlds_CustomDrawRowIndicator);
            this.gridView_KeyFlds.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridView_KeyFlds_MouseUp);
            // 
            // gridColumn_AKeyField
            // 
            resources.ApplyResources(this.gridColumn_AKeyField, "gridColumn_AKeyField");
            this.gridColumn_AKeyField.CustomizationCaption = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.gridColumn_AKeyField.FieldName = "AKeyField";
            this.gridColumn_AKeyField.Name = "gridColumn_AKeyField";
            this.gridColumn_AKeyField.OptionsColumn.AllowMove = false;
            this.gridColumn_AKeyField.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumn_AKeyField.OptionsFilter.AllowFilter = false;
            this.gridColumn_AKeyField.ToolTip = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            // 
            // gridColumn_BKeyField
            // 
            resources.ApplyResources(this.gridColumn_BKeyField, "gridColumn_BKeyField");
            this.gridColumn_BKeyField.CustomizationCaption = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.gridColumn_BKeyField.FieldName = "BKeyField";
            this.gridColumn_BKeyField.Name = "gridColumn_BKeyField";
            this.gridColumn_BKeyField.OptionsColumn.AllowMove = false;
            this.gridColumn_BKeyField.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumn_BKeyField.OptionsFilter.AllowFilter = false;
            this.gridColumn_BKeyField.ToolTip = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.ToolTip = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.labelControl5.ToolTipTitle = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.ToolTip = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.labelControl4.ToolTipTitle = RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Delete)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // AttributeConnect
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.wizardControl1);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AttributeConnect";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).EndInit();
            this.wizardControl1.ResumeLayout(false);
            this.wizardPage_SelData.ResumeLayout(false);
            this.wizardPage_SelData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_NewDest.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_CheckAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_ConnectFlds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_ConnectFlds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_NewData.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Dest.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_DataB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_DataA.Properties)).EndInit();
            this.wizardPage_ConnSetting.ResumeLayout(false);
            this.wizardPage_ConnSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ShowLog.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_FldRename.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_ConnectMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Log.Properties)).EndInit();
            this.wizardPage_KeyFields.ResumeLayout(false);
            this.wizardPage_KeyFields.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_BKeyFld.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_AKeyFld.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_KeyFlds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_KeyFlds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion

        #region 控件字段
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraWizard.WizardControl wizardControl1;
        private DevExpress.XtraWizard.WizardPage wizardPage_SelData;
        private DevExpress.XtraWizard.WizardPage wizardPage_ConnSetting;
        private DevExpress.XtraWizard.WizardPage wizardPage_KeyFields;
        /// <summary>
        /// Index 0 makes A the destination and index 1 makes B the destination; every handler and
        /// the worker read it that way.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Dest;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_DataB;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_DataA;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        /// <summary>
        /// Path of the new object class that receives the results. It is enabled only while
        /// checkEdit_NewDest is ticked.
        /// </summary>
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_NewData;
        private DevExpress.XtraEditors.CheckEdit checkEdit_CheckAll;
        private DevExpress.XtraGrid.GridControl gridControl_ConnectFlds;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_ConnectFlds;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Selected;
        /// <summary>
        /// Check editor of the Selected column; its change event refuses toggles on locked rows.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_FldName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_FldType;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_OwnerData;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Delete;
        /// <summary>
        /// Full path of the log file that the worker appends to.
        /// </summary>
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_Log;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        /// <summary>
        /// Enabled only when the chosen A and B key fields form a new, compatible pair.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButton_Add;
        private DevExpress.XtraGrid.GridControl gridControl_KeyFlds;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_KeyFlds;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_AKeyField;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_BKeyField;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        /// <summary>
        /// Context menu holding the delete item for the key-pair grid.
        /// </summary>
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraEditors.LabelControl labelControl_ConnectMode;
        /// <summary>
        /// Index 0 means no renaming, with clashes refused at Finish. Index 1 adds a numeric
        /// suffix, and index 2 adds the source class name.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup radioGroup_FldRename;
        /// <summary>
        /// Index 0 keeps every destination record; index 1 keeps only matched ones.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup radioGroup_ConnectMode;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        /// <summary>
        /// Ticked when results go to a new object class instead of updating the destination in
        /// place.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEdit_NewDest;
        /// <summary>
        /// Items hold B's key-eligible Field objects; each item's text is the field name stored in
        /// the key pairs.
        /// </summary>
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit_BKeyFld;
        /// <summary>
        /// Items hold A's key-eligible Field objects; each item's text is the field name stored in
        /// the key pairs.
        /// </summary>
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit_AKeyFld;
        /// <summary>
        /// When ticked, the worker opens the log after writing it.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEdit_ShowLog;
        #endregion
    }
}
