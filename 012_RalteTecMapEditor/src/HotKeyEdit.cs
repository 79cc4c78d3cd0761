/*
 * Property-grid editor for MyHotKey values. The Modal style opens ShortcutKeyEditor on the current
 * key, and on OK a new MyHotKey built from the chosen key becomes the value.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;


namespace RalteTec.MapEditor
{
    class HotKeyEdit : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            object newValue = value;

            MyHotKey hotKey = value as MyHotKey;
            if (hotKey != null)
            {
                using (ShortcutKeyEditor selectForm = new ShortcutKeyEditor(hotKey))
                if (selectForm.ShowDialog() == DialogResult.OK)
                {
                    hotKey = selectForm.HotKeyValue;
                    newValue = new MyHotKey(hotKey.HotKey);
                }
            }

            // Non-MyHotKey values and a cancelled dialog return the original value unchanged.
            return newValue;
        }
    }
}
