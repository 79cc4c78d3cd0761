using System;
using DevExpress.XtraEditors;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using Resources = RalteTec.GDBManager.Plugin.Properties.Resources;

namespace RalteTec.GDBManager.Plugin.TemplateUse
{
    /// <summary>
    /// 新建简单要素类：名称、几何类型、所属数据集、空间参考与属性字段
    /// </summary>
    internal class CreateSFeatureCls : CreateClsDialog
    {
        private static readonly GeomType[] types = { GeomType.Point, GeomType.Line, GeomType.Region, GeomType.Surface, GeomType.Entity };
        private ComboBoxEdit comboBox_GeomType;

        public CreateSFeatureCls(DataBase db, int dsID)
            : base(db, dsID)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AddNameRow(Resources.String_Create + " " + Resources.String_SFCls);
            comboBox_GeomType = AddRow(Resources.String_Type, new ComboBoxEdit { Name = "comboBox_GeomType" });
            comboBox_GeomType.Properties.Items.AddRange(new object[] { Resources.String_Point, Resources.String_Line, Resources.String_Region, Resources.String_Surface, Resources.String_Entity });
            comboBox_GeomType.SelectedIndex = 0;
            AddFdsRow();
            AddSRefRow();
            AddFieldsGrid();
            AddButtons(true);
        }

        /// <summary>选中的几何类型</summary>
        internal GeomType GeomType
        {
            get { return types[Math.Max(0, comboBox_GeomType.SelectedIndex)]; }
        }

        protected override bool Apply()
        {
            Fields fields = BuildFields();
            return fields != null && Create(() => new SFeatureCls(db).Create(NewName, GeomType, SelectedDsID, SelectedSrID, fields));
        }
    }
}
