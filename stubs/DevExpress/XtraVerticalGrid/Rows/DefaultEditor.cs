// Stands in for DevExpress.XtraVerticalGrid.Rows.DefaultEditor on WinForms: the editor a PropertyGridControl uses for a value type.
using System;
using System.Collections.ObjectModel;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class DefaultEditor
    {
        public DefaultEditor(Type editingType, RepositoryItem editor)
        {
            EditingType = editingType;
            Editor = editor;
        }

        public Type EditingType { get; }
        public RepositoryItem Editor { get; }
    }

    public class DefaultEditorCollection : Collection<DefaultEditor>
    {
        public void AddRange(DefaultEditor[] editors)
        {
            foreach (DefaultEditor e in editors) Add(e);
        }
    }
}
