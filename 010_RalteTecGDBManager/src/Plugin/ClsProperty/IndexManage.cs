using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraEditors;
using RalteTec.GDBManager.Plugin.General;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Att;
using RalteTec.PlugUtility;
using Resources = RalteTec.GDBManager.Plugin.Properties.Resources;

namespace RalteTec.GDBManager.Plugin.ClsProperty
{
    /// <summary>
    /// 索引管理：列出类的属性索引，按字段建立或删除索引
    /// </summary>
    internal class IndexManage : GDBDialog
    {
        private readonly IVectorCls cls;
        private ListBoxControl listBox_Indexes;
        private ComboBoxEdit comboBox_Field;
        private SimpleButton button_Add;
        private SimpleButton button_Remove;

        public IndexManage(DataBase db, XClsType clsType, int clsID)
        {
            switch (clsType)
            {
                case XClsType.SFeatureCls:
                    cls = new SFeatureCls(db);
                    break;
                case XClsType.AnnotationCls:
                    cls = new AnnotationCls(db);
                    break;
                default:
                    cls = new ObjectCls(db);
                    break;
            }
            cls.Open(clsID, 0);
            InitializeComponent();
            RefreshList();
        }

        private void InitializeComponent()
        {
            Text = Resources.String_IndexManage + " - " + cls.ClsName;
            listBox_Indexes = AddWide(new ListBoxControl { Name = "listBox_Indexes" }, 140);
            comboBox_Field = AddRow(Resources.String_Field, new ComboBoxEdit { Name = "comboBox_Field" });
            Fields fields = cls.Fields;
            for (int i = 0; fields != null && i < fields.Count; i++)
                comboBox_Field.Properties.Items.Add(fields.GetItem(i).FieldName);
            if (comboBox_Field.Properties.Items.Count > 0)
                comboBox_Field.SelectedIndex = 0;
            button_Add = new SimpleButton { Name = "button_Add", Text = Resources.String_Add, Location = new Point(12 + LabelWidth, rowTop), Size = new Size(100, 26) };
            button_Remove = new SimpleButton { Name = "button_Remove", Text = Resources.String_Delete, Location = new Point(12 + LabelWidth + 110, rowTop), Size = new Size(100, 26) };
            button_Add.Click += delegate { AddIndex(); };
            button_Remove.Click += delegate { RemoveIndex(); };
            Controls.Add(button_Add);
            Controls.Add(button_Remove);
            rowTop += 34;
            AddButtons(false);
        }

        private void RefreshList()
        {
            listBox_Indexes.Items.Clear();
            foreach (string field in cls.GetIndexes())
                listBox_Indexes.Items.Add(field);
        }

        /// <summary>为选中的字段建立索引</summary>
        internal bool AddIndex()
        {
            if (!cls.CreateIndex(comboBox_Field.Text))
            {
                XMessageBox.Information(Resources.String_IndexExist);
                return false;
            }
            RefreshList();
            return true;
        }

        private void RemoveIndex()
        {
            if (listBox_Indexes.SelectedIndex >= 0 && cls.DropIndex(listBox_Indexes.SelectedItem as string))
                RefreshList();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                cls.Close();
            base.Dispose(disposing);
        }
    }
}
