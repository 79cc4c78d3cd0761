// Stands in for DevExpress.XtraVerticalGrid.PropertyGridControl on WinForms: rows for the properties of SelectedObject; edits are written back.
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid
{
    public class PropertyGridControl : VGridControl
    {
        object selectedObject;

        public DefaultEditorCollection DefaultEditors { get; } = new DefaultEditorCollection();
        public bool AutoGenerateRows { get; set; } = true;

        public object SelectedObject
        {
            get { return selectedObject; }
            set { selectedObject = value; if (AutoGenerateRows) CreateRows(); }
        }

        void CreateRows()
        {
            BeginUpdate();
            Rows.Clear();
            if (selectedObject != null)
                foreach (var category in TypeDescriptor.GetProperties(selectedObject).Cast<PropertyDescriptor>().Where(p => p.IsBrowsable).GroupBy(p => p.Category))
                {
                    VGridRows target = Rows;
                    if (OptionsView.ShowRootCategories)
                    {
                        CategoryRow c = new CategoryRow(category.Key);
                        Rows.Add(c);
                        target = c.ChildRows;
                    }
                    foreach (PropertyDescriptor p in category)
                    {
                        EditorRow row = new EditorRow { Tag = p };
                        row.Properties.Caption = p.DisplayName;
                        row.Properties.Value = p.GetValue(selectedObject);
                        row.Properties.ReadOnly = p.IsReadOnly;
                        target.Add(row);
                    }
                }
            EndUpdate();
        }

        protected override RepositoryItem EditorFor(BaseRow row)
        {
            Type type = (row.Tag as PropertyDescriptor)?.PropertyType;
            return base.EditorFor(row) ?? DefaultEditors.FirstOrDefault(d => d.EditingType == type)?.Editor;
        }

        protected override void Post(BaseRow row, object value)
        {
            if (row.Tag is PropertyDescriptor p && selectedObject != null && !p.IsReadOnly)
            {
                if (value is string s && p.PropertyType != typeof(string) && p.Converter.CanConvertFrom(typeof(string)))
                    value = p.Converter.ConvertFromString(s);
                p.SetValue(selectedObject, value);
                value = p.GetValue(selectedObject);
            }
            base.Post(row, value);
        }
    }
}
