using DevExpress.XtraEditors;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.SpatialRef;
using RalteTec.UI.Controls;
using Resources = RalteTec.GDBManager.Plugin.Properties.Resources;

namespace RalteTec.GDBManager.Plugin.General
{
    /// <summary>
    /// 要素数据集属性：名称、ID、空间参考与其中各类数据的数目
    /// </summary>
    internal class FdsProperty : GDBDialog
    {
        private readonly DataBase db;
        private readonly int fdsID;

        public FdsProperty(DataBase db, int fdsID)
        {
            this.db = db;
            this.fdsID = fdsID;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            XClsInfo info = db.GetXclsInfo(XClsType.FeatureDataSet, fdsID);
            Text = Resources.String_Properties + " - " + (info != null ? info.Name : "");
            AddRow(Resources.String_Name, ReadOnly(info != null ? info.Name : ""));
            AddRow("ID", ReadOnly(fdsID.ToString()));
            SRefData sRef = info != null ? db.SpatialRefMng.Get(info.SrID) : null;
            AddRow(Resources.String_SRS, ReadOnly(sRef != null ? sRef.SRSName : ""));
            foreach (XClsType type in new[] { XClsType.SFeatureCls, XClsType.AnnotationCls, XClsType.ObjectCls, XClsType.RelationCls, XClsType.GNetLinkCls })
                AddRow(LanguageConvert.XClsTypeConvert(type), ReadOnly(db.GetXclsNum(type, fdsID).ToString()));
            AddButtons(false);
        }

        private static TextEdit ReadOnly(string text)
        {
            var edit = new TextEdit { Text = text };
            edit.Properties.ReadOnly = true;
            return edit;
        }
    }
}
