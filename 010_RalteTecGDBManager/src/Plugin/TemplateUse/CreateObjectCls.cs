using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Att;
using Resources = RalteTec.GDBManager.Plugin.Properties.Resources;

namespace RalteTec.GDBManager.Plugin.TemplateUse
{
    /// <summary>
    /// 新建对象类（属性表）：名称、所属数据集与属性字段
    /// </summary>
    internal class CreateObjectCls : CreateClsDialog
    {
        public CreateObjectCls(DataBase db, int dsID)
            : base(db, dsID)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AddNameRow(Resources.String_Create + " " + Resources.String_OCls);
            AddFdsRow();
            AddFieldsGrid();
            AddButtons(true);
        }

        protected override bool Apply()
        {
            Fields fields = BuildFields();
            return fields != null && Create(() => new ObjectCls(db).Create(NewName, SelectedDsID, 0, fields));
        }
    }
}
