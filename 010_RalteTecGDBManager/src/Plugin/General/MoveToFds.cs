using System.Collections.Generic;
using DevExpress.XtraEditors;
using RalteTec.GeoDataBase;
using RalteTec.PlugUtility;
using Resources = RalteTec.GDBManager.Plugin.Properties.Resources;

namespace RalteTec.GDBManager.Plugin.General
{
    /// <summary>
    /// 移动到要素数据集：选择目标数据集（或数据库顶层），把所选数据移过去
    /// </summary>
    internal class MoveToFds : GDBDialog
    {
        private readonly DataBase db;
        private readonly int srcFdsID;
        private readonly List<IXClsInfo> clsInfos = new List<IXClsInfo>();
        private readonly List<int> fdsIDs = new List<int>();
        private CheckedListBoxControl checkedList_Cls;
        private ComboBoxEdit comboBox_Fds;

        /// <summary>从数据集（0为顶层）中选择某类数据移动</summary>
        public MoveToFds(DataBase db, int srcFdsID, XClsType clsType)
        {
            this.db = db;
            this.srcFdsID = srcFdsID;
            foreach (int id in db.GetXclses(clsType, srcFdsID))
            {
                SFClsInfo sfInfo = db.GetXclsInfo(clsType, id) as SFClsInfo;
                // Classes of a network stay with it.
                if (sfInfo == null || sfInfo.GNetID <= 0)
                    clsInfos.Add(db.GetXclsInfo(clsType, id));
            }
            InitializeComponent(true);
        }

        /// <summary>移动给定的数据</summary>
        public MoveToFds(DataBase db, int srcFdsID, List<IXClsInfo> infos)
        {
            this.db = db;
            this.srcFdsID = srcFdsID;
            clsInfos.AddRange(infos);
            InitializeComponent(false);
        }

        private void InitializeComponent(bool choose)
        {
            Text = Resources.String_MoveToDataset;
            checkedList_Cls = AddWide(new CheckedListBoxControl { Name = "checkedList_Cls", Enabled = choose }, 140);
            foreach (IXClsInfo info in clsInfos)
                checkedList_Cls.Items.Add(info.Name, !choose);
            comboBox_Fds = AddRow(Resources.String_FeatureDataset, new ComboBoxEdit { Name = "comboBox_Fds" });
            if (srcFdsID != 0)
            {
                comboBox_Fds.Properties.Items.Add(Resources.String_GeoDatabase);
                fdsIDs.Add(0);
            }
            foreach (int id in db.GetXclses(XClsType.FeatureDataSet, 0))
            {
                if (id == srcFdsID)
                    continue;
                comboBox_Fds.Properties.Items.Add(db.GetXclsName(XClsType.FeatureDataSet, id));
                fdsIDs.Add(id);
            }
            if (fdsIDs.Count > 0)
                comboBox_Fds.SelectedIndex = 0;
            AddButtons(true);
        }

        protected override bool Apply()
        {
            int index = comboBox_Fds.SelectedIndex;
            if (index < 0 || index >= fdsIDs.Count || checkedList_Cls.CheckedIndices.Count == 0)
            {
                XMessageBox.Information(Resources.String_NoDatasToMove);
                return false;
            }
            foreach (int i in checkedList_Cls.CheckedIndices)
            {
                var info = db.GetXclsInfo(clsInfos[i].Type, clsInfos[i].ID);
                if (info != null)
                    info.DsID = fdsIDs[index];
            }
            return true;
        }
    }
}
