using System.Collections.Generic;
using DevExpress.XtraEditors;
using RalteTec.GDBManager.Plugin.General;
using RalteTec.GeoDataBase;
using RalteTec.UI.Controls;
using Resources = RalteTec.GDBManager.Plugin.Properties.Resources;

namespace RalteTec.GDBManager.Plugin.TemplateUse
{
    /// <summary>
    /// 新建数据：选择要新建的数据类型（要素数据集中可建的与数据库顶层可建的不同）
    /// </summary>
    internal class CreateXCls : GDBDialog
    {
        private readonly List<XClsType> types = new List<XClsType>();
        private ListBoxControl listBox_Types;

        public CreateXCls(bool inFds)
        {
            if (inFds)
                types.AddRange(new[] { XClsType.SFeatureCls, XClsType.AnnotationCls, XClsType.ObjectCls, XClsType.RelationCls, XClsType.GNetLinkCls });
            else
                types.AddRange(new[] { XClsType.FeatureDataSet, XClsType.SFeatureCls, XClsType.AnnotationCls, XClsType.ObjectCls, XClsType.RelationCls, XClsType.RasterCatalog, XClsType.RasterDataset, XClsType.MapSet });
            InitializeComponent();
        }

        /// <summary>选中的数据类型</summary>
        internal XClsType ClsType
        {
            get { return types[listBox_Types.SelectedIndex < 0 ? 0 : listBox_Types.SelectedIndex]; }
            set { listBox_Types.SelectedIndex = types.IndexOf(value); }
        }

        private void InitializeComponent()
        {
            Text = Resources.String_Create;
            listBox_Types = AddWide(new ListBoxControl { Name = "listBox_Types" }, 180);
            foreach (XClsType type in types)
                listBox_Types.Items.Add(LanguageConvert.XClsTypeConvert(type));
            listBox_Types.SelectedIndex = 0;
            listBox_Types.DoubleClick += delegate { DialogResult = System.Windows.Forms.DialogResult.OK; };
            AddButtons(true);
        }
    }
}
