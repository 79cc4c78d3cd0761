using System.Collections.Generic;
using DevExpress.XtraEditors;
using RalteTec.GeoDataBase;
using RalteTec.GeoDataBase.Net;
using RalteTec.GeoObjects;
using RalteTec.PlugUtility;
using Resources = RalteTec.GDBManager.Plugin.Properties.Resources;

namespace RalteTec.GDBManager.Plugin.TemplateUse
{
    /// <summary>
    /// 新建网络类：名称，及要素数据集中尚未建网的线简单要素类
    /// </summary>
    internal class CreateGeoNetCls : CreateClsDialog
    {
        private readonly int dsID;
        private readonly List<int> lineClsIDs = new List<int>();
        private CheckedListBoxControl checkedList_Lines;

        public CreateGeoNetCls(DataBase db, int dsID)
            : base(db, dsID)
        {
            this.dsID = dsID;
            foreach (int id in db.GetXclses(XClsType.SFeatureCls, dsID))
            {
                var info = db.GetXclsInfo(XClsType.SFeatureCls, id) as SFClsInfo;
                if (info != null && info.FType == GeomType.Line && info.GNetID <= 0)
                    lineClsIDs.Add(id);
            }
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AddNameRow(Resources.String_Create + " " + Resources.String_NCls);
            checkedList_Lines = AddWide(new CheckedListBoxControl { Name = "checkedList_Lines" }, 120);
            foreach (int id in lineClsIDs)
                checkedList_Lines.Items.Add(db.GetXclsName(XClsType.SFeatureCls, id), true);
            AddButtons(true);
        }

        protected override bool Apply()
        {
            var chosen = new List<int>();
            foreach (int i in checkedList_Lines.CheckedIndices)
                chosen.Add(lineClsIDs[i]);
            if (chosen.Count == 0)
            {
                XMessageBox.Information(Resources.String_NoLinInDataset);
                return false;
            }
            return Create(() => new NetCls(db).Create(NewName, dsID, chosen));
        }
    }
}
