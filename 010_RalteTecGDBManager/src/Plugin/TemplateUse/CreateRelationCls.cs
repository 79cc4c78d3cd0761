using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Att;
using RalteTec.PlugUtility;
using Resources = RalteTec.GDBManager.Plugin.Properties.Resources;

namespace RalteTec.GDBManager.Plugin.TemplateUse
{
    /// <summary>
    /// 新建关系类：名称、源类与目的类、关系类型与关联字段
    /// </summary>
    internal class CreateRelationCls : CreateClsDialog
    {
        private List<KeyValuePair<XClsType, int>> origs;
        private List<KeyValuePair<XClsType, int>> dests;
        private ComboBoxEdit comboBox_Orig;
        private ComboBoxEdit comboBox_Dest;
        private ComboBoxEdit comboBox_RelType;
        private TextEdit textEdit_OrigKey;
        private TextEdit textEdit_DestKey;

        public CreateRelationCls(DataBase db, int dsID)
            : base(db, dsID)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AddNameRow(Resources.String_Create + " " + Resources.String_RCls);
            AddFdsRow();
            comboBox_Orig = AddRow(Resources.String_OriginalClass, new ComboBoxEdit { Name = "comboBox_Orig" });
            comboBox_Dest = AddRow(Resources.String_DestinationClass, new ComboBoxEdit { Name = "comboBox_Dest" });
            origs = FillClasses(comboBox_Orig, db, XClsType.SFeatureCls, XClsType.AnnotationCls, XClsType.ObjectCls);
            dests = FillClasses(comboBox_Dest, db, XClsType.SFeatureCls, XClsType.AnnotationCls, XClsType.ObjectCls);
            comboBox_RelType = AddRow(Resources.String_RelationClassType, new ComboBoxEdit { Name = "comboBox_RelType" });
            comboBox_RelType.Properties.Items.AddRange(Enum.GetNames(typeof(RelType)));
            comboBox_RelType.SelectedIndex = 0;
            textEdit_OrigKey = AddRow(Resources.String_OriginalClass + " key", new TextEdit { Name = "textEdit_OrigKey", Text = "ID" });
            textEdit_DestKey = AddRow(Resources.String_DestinationClass + " key", new TextEdit { Name = "textEdit_DestKey", Text = "ID" });
            AddButtons(true);
        }

        protected override bool Apply()
        {
            int o = comboBox_Orig.SelectedIndex, d = comboBox_Dest.SelectedIndex;
            if (o < 0 || d < 0 || o == d)
            {
                XMessageBox.Information(Resources.String_NoDatasToCrtRCls);
                return false;
            }
            var info = new RClsInfo
            {
                Name = NewName,
                DsID = SelectedDsID,
                OrigClsType = origs[o].Key,
                OrigClsID = origs[o].Value,
                DestClsType = dests[d].Key,
                DestClsID = dests[d].Value,
                RelType = (RelType)Enum.Parse(typeof(RelType), comboBox_RelType.Text),
                OrigPKey = textEdit_OrigKey.Text,
                DestFKey = textEdit_DestKey.Text
            };
            return Create(() => new RelationCls(db).Create(info, new Fields()));
        }
    }
}
