// Stands in for DevExpress.XtraEditors.Repository.RepositoryItemTextEdit on WinForms: the settings of a TextEdit.
using System.Windows.Forms;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTextEdit : RepositoryItem
    {
        char passwordChar;
        int maxLength;

        public MaskProperties Mask { get; } = new MaskProperties();
        public string NullValuePrompt { get; set; }
        public bool NullValuePromptShowForEmptyValue { get; set; }
        public DevExpress.Utils.DefaultBoolean AllowNullInput { get; set; }

        // Raised to turn the typed text into the edit value (a handler sets Value and Handled).
        public event DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler ParseEditValue;

        internal object Parse(object sender, string text)
        {
            DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs e = new DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs(text);
            ParseEditValue?.Invoke(sender, e);
            return e.Handled ? e.Value : text;
        }

        public char PasswordChar
        {
            get { return passwordChar; }
            set { passwordChar = value; OnPropertiesChanged(); }
        }

        public int MaxLength
        {
            get { return maxLength; }
            set { maxLength = value; OnPropertiesChanged(); }
        }

        internal override Control CreateEditor() { return new TextEdit(this); }
    }
}
