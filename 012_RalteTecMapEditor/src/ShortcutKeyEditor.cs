namespace RalteTec.MapEditor
{
    internal class ShortcutKeyEditor : DevExpress.XtraEditors.XtraUserControl
    {
        public ShortcutKeyEditor(MyHotKey hotKey)
        {
        }
        public System.Windows.Forms.DialogResult ShowDialog()
        {
            return default;
        }
        public MyHotKey HotKeyValue { get; set; }
    }
}
