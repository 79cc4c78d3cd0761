using System.Collections.Generic;
using DevExpress.XtraEditors;
using RalteTec.GeoDataBase;
using RalteTec.GeoDataBase.GeoRaster;
using RalteTec.PlugUtility;
using Resources = RalteTec.GDBManager.Plugin.Properties.Resources;

namespace RalteTec.GDBManager.Plugin.TemplateUse
{
    /// <summary>
    /// 新建栅格目录（rcatID 小于等于0），或向已有的栅格目录追加数据库中的栅格数据集
    /// </summary>
    internal class CreateRasterCatalog : CreateClsDialog
    {
        private readonly int rcatID;
        private readonly List<int> rdsIDs = new List<int>();
        private CheckedListBoxControl checkedList_Rds;

        public CreateRasterCatalog(DataBase db, int rcatID)
            : base(db, 0)
        {
            this.rcatID = rcatID;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            if (rcatID > 0)
            {
                Text = Resources.String_Append + " - " + db.GetXclsName(XClsType.RasterCatalog, rcatID);
                checkedList_Rds = AddWide(new CheckedListBoxControl { Name = "checkedList_Rds" }, 160);
                foreach (int id in db.GetXclses(XClsType.RasterDataset, 0))
                {
                    rdsIDs.Add(id);
                    checkedList_Rds.Items.Add(db.GetXclsName(XClsType.RasterDataset, id), false);
                }
            }
            else
            {
                AddNameRow(Resources.String_Create + " " + Resources.String_RasterCatalog);
                AddSRefRow();
            }
            AddButtons(true);
        }

        protected override bool Apply()
        {
            if (rcatID <= 0)
                return Create(() => new RasterCatalog(db).Create(NewName, SelectedSrID));
            var catalog = new RasterCatalog(db);
            if (!catalog.Open(rcatID) || checkedList_Rds.CheckedIndices.Count == 0)
            {
                XMessageBox.Information(Resources.String_CannotAppendDatasets);
                return false;
            }
            foreach (int i in checkedList_Rds.CheckedIndices)
                catalog.AddItem(db.GetXclsName(XClsType.RasterDataset, rdsIDs[i]));
            catalog.Close();
            ClsID = rcatID;
            return true;
        }
    }
}
