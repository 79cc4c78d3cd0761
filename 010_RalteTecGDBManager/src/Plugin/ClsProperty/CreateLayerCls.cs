using System.Collections.Generic;
using DevExpress.XtraEditors;
using RalteTec.GDBManager.Plugin.General;
using RalteTec.GeoDataBase;
using RalteTec.PlugUtility;
using Resources = RalteTec.GDBManager.Plugin.Properties.Resources;

namespace RalteTec.GDBManager.Plugin.ClsProperty
{
    /// <summary>
    /// 新建图层类：图层名称与它显示的类（数据库中的简单要素类、注记类）
    /// </summary>
    internal class CreateLayerCls : GDBDialog
    {
        private readonly MapSet mapSet;
        private List<KeyValuePair<XClsType, int>> classes;
        private TextEdit textEdit_Name;
        private ComboBoxEdit comboBox_Cls;

        public CreateLayerCls(MapSet mapSet)
        {
            this.mapSet = mapSet;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Text = Resources.String_LyrClsManage + " - " + mapSet.ClsName;
            textEdit_Name = AddRow(Resources.String_Name, new TextEdit { Name = "textEdit_Name" });
            comboBox_Cls = AddRow(Resources.String_Class, new ComboBoxEdit { Name = "comboBox_Cls" });
            classes = FillClasses(comboBox_Cls, mapSet.GDataBase, XClsType.SFeatureCls, XClsType.AnnotationCls);
            AddButtons(true);
        }

        protected override bool Apply()
        {
            int i = comboBox_Cls.SelectedIndex;
            string url = null;
            if (i >= 0)
            {
                DataBase db = mapSet.GDataBase;
                XClsInfo info = db.GetXclsInfo(classes[i].Key, classes[i].Value);
                url = db.URL + "/" + (info.DsID > 0 ? "ds/" + db.GetXclsName(XClsType.FeatureDataSet, info.DsID) + "/" : "")
                    + GlobalFunctions.GetTypeUrl(classes[i].Key) + "/" + info.Name;
            }
            if (url == null || !mapSet.AddLay(new MapSetLayInfo { Name = textEdit_Name.Text.Trim(), ClsURL = url, ClsType = classes[i].Key }))
            {
                XMessageBox.Information(Resources.String_NameEmptyOrExist);
                return false;
            }
            return true;
        }
    }
}
