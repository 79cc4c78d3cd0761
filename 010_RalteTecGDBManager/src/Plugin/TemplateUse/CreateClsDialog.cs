using System;
using System.Collections.Generic;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using RalteTec.GDBManager.Plugin.General;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.SpatialRef;
using RalteTec.PlugUtility;
using Resources = RalteTec.GDBManager.Plugin.Properties.Resources;

namespace RalteTec.GDBManager.Plugin.TemplateUse
{
    /// <summary>
    /// 新建数据对话框的公共部分：名称、所属要素数据集、空间参考，以及（需要时）属性字段表
    /// </summary>
    internal abstract class CreateClsDialog : GDBDialog
    {
        protected readonly DataBase db;
        private readonly int initDsID;
        private readonly List<int> dsIDs = new List<int>();
        private readonly List<int> srIDs = new List<int>();
        private readonly DataTable fieldsTable = new DataTable();
        protected TextEdit textEdit_Name;
        protected ComboBoxEdit comboBox_Fds;
        protected ComboBoxEdit comboBox_SRef;

        /// <param name="dsID">所属数据集：大于0为该数据集，0为顶层，小于0由用户选择</param>
        protected CreateClsDialog(DataBase db, int dsID)
        {
            this.db = db;
            initDsID = dsID;
            fieldsTable.Columns.Add("Name", typeof(string));
            fieldsTable.Columns.Add("Type", typeof(string));
            fieldsTable.Columns.Add("Length", typeof(int));
        }

        /// <summary>新数据的ID（成功后）</summary>
        internal int ClsID { get; set; }
        /// <summary>新数据所属的数据集ID（成功后）</summary>
        internal int DsID { get; set; }
        /// <summary>属性字段：名称、类型（FieldType 的名称）、长度</summary>
        internal DataTable FieldsTable { get { return fieldsTable; } }

        protected void AddNameRow(string caption)
        {
            Text = caption;
            textEdit_Name = AddRow(Resources.String_Name, new TextEdit { Name = "textEdit_Name" });
        }

        protected void AddFdsRow()
        {
            comboBox_Fds = AddRow(Resources.String_FeatureDataset, new ComboBoxEdit { Name = "comboBox_Fds" });
            comboBox_Fds.Properties.Items.Add(Resources.String_GeoDatabase);
            dsIDs.Add(0);
            foreach (int id in db.GetXclses(XClsType.FeatureDataSet, 0))
            {
                comboBox_Fds.Properties.Items.Add(db.GetXclsName(XClsType.FeatureDataSet, id));
                dsIDs.Add(id);
            }
            comboBox_Fds.SelectedIndex = Math.Max(0, dsIDs.IndexOf(initDsID));
            comboBox_Fds.Enabled = initDsID < 0;
        }

        protected void AddSRefRow()
        {
            comboBox_SRef = AddRow(Resources.String_SRS, new ComboBoxEdit { Name = "comboBox_SRef" });
            foreach (SRefType type in Enum.GetValues(typeof(SRefType)))
            {
                foreach (int id in db.SpatialRefMng.GetSRefIDs(type))
                {
                    if (srIDs.Contains(id))
                        continue;
                    srIDs.Add(id);
                    comboBox_SRef.Properties.Items.Add(db.SpatialRefMng.Get(id).SRSName);
                }
            }
            comboBox_SRef.SelectedIndex = srIDs.Count > 0 ? 0 : -1;
        }

        protected void AddFieldsGrid()
        {
            var grid = new GridControl { Name = "gridControl_Fields" };
            var view = new GridView();
            // 字段行在末尾的新行中输入
            view.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
            grid.MainView = view;
            grid.ViewCollection.Add(view);
            view.GridControl = grid;
            AddWide(grid, 120);
            grid.DataSource = fieldsTable;
        }

        protected int SelectedDsID
        {
            get { return comboBox_Fds != null && comboBox_Fds.SelectedIndex >= 0 ? dsIDs[comboBox_Fds.SelectedIndex] : Math.Max(0, initDsID); }
        }

        protected int SelectedSrID
        {
            get { return comboBox_SRef != null && comboBox_SRef.SelectedIndex >= 0 ? srIDs[comboBox_SRef.SelectedIndex] : 0; }
        }

        protected string NewName
        {
            get { return textEdit_Name.Text.Trim(); }
        }

        /// <summary>按字段表建字段结构；类型或名称不对时提示并返回 null</summary>
        protected Fields BuildFields()
        {
            var fields = new Fields();
            foreach (DataRow row in fieldsTable.Rows)
            {
                FieldType type;
                string name = row[0] as string;
                if (string.IsNullOrEmpty(name) || !Enum.TryParse(row[1] as string ?? "", true, out type)
                    || fields.AppendField(new Field { FieldName = name, FieldType = type, MskLength = row[2] is int ? (int)row[2] : 20 }) < 0)
                {
                    XMessageBox.Information(Resources.String_FieldError + ": " + name);
                    return null;
                }
            }
            return fields;
        }

        /// <summary>检查名称并建数据；create 返回新ID（0为失败）</summary>
        protected bool Create(Func<int> create)
        {
            if (NewName.Length == 0)
            {
                XMessageBox.Information(Resources.String_NameEmptyOrExist);
                return false;
            }
            int id = create();
            if (id <= 0)
            {
                XMessageBox.Information(Resources.String_NameEmptyOrExist);
                return false;
            }
            ClsID = id;
            DsID = SelectedDsID;
            return true;
        }
    }
}
