using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using Resources = RalteTec.GDBManager.Plugin.Properties.Resources;

namespace RalteTec.GDBManager.Plugin.TemplateUse
{
    /// <summary>
    /// 新建注记类：名称、所属数据集、空间参考与属性字段
    /// </summary>
    internal class CreateAnnotationCls : CreateClsDialog
    {
        public CreateAnnotationCls(DataBase db, int dsID)
            : base(db, dsID)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AddNameRow(Resources.String_Create + " " + Resources.String_ACls);
            AddFdsRow();
            AddSRefRow();
            AddFieldsGrid();
            AddButtons(true);
        }

        protected override bool Apply()
        {
            Fields fields = BuildFields();
            return fields != null && Create(() => new AnnotationCls(db).Create(NewName, AnnType.TextAnno, SelectedDsID, SelectedSrID, fields));
        }
    }
}
