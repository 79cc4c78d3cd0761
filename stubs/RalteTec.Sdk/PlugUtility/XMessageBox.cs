// Stand-in for the GIS SDK's message boxes (information, questions, warnings) over the WinForms message box.
using System.Windows.Forms;

namespace RalteTec.PlugUtility
{
    public static class XMessageBox
    {
        private const string DefaultCaption = "RalteTec";

        // A box asked for on a worker thread is shown on the main window's thread: under Mono a box of a second thread takes
        // no input while a dialog of the main thread is modal (as the progress dialog is while a check runs on a thread).
        private static DialogResult Show(System.Func<DialogResult> show)
        {
            Form main = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            return main != null && main.InvokeRequired ? (DialogResult)main.Invoke(show) : show();
        }

        public static DialogResult Information(string text)
        {
            return Information(text, DefaultCaption);
        }

        public static DialogResult Information(string text, string caption)
        {
            return Show(() => MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information));
        }

        public static DialogResult Information(string text, string caption, MessageBoxButtons buttons)
        {
            return Show(() => MessageBox.Show(text, caption, buttons, MessageBoxIcon.Information));
        }

        /// <summary>An OK / Cancel question.</summary>
        public static DialogResult Question(string text)
        {
            return Question(text, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Question(string text, MessageBoxDefaultButton defaultButton)
        {
            return Show(() => MessageBox.Show(text, DefaultCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, defaultButton));
        }

        public static DialogResult Question(string text, string caption)
        {
            return Show(() => MessageBox.Show(text, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question));
        }

        /// <summary>A Yes / No question.</summary>
        public static DialogResult QuestionEx(string text)
        {
            return QuestionEx(text, DefaultCaption, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult QuestionEx(string text, MessageBoxDefaultButton defaultButton)
        {
            return QuestionEx(text, DefaultCaption, defaultButton);
        }

        public static DialogResult QuestionEx(string text, string caption, MessageBoxDefaultButton defaultButton)
        {
            return Show(() => MessageBox.Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, defaultButton));
        }

        public static DialogResult Warning(string text)
        {
            return Warning(text, DefaultCaption);
        }

        public static DialogResult Warning(string text, string caption)
        {
            return Show(() => MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning));
        }
        /// <summary>A Yes / No question with a caption.</summary>
        public static System.Windows.Forms.DialogResult QuestionEx(string text, string string_Prompt)
        {
            return QuestionEx(text, string_Prompt, MessageBoxDefaultButton.Button1);
        }
        /// <summary>A Yes / No question, with Cancel too when arg2 is true.</summary>
        public static System.Windows.Forms.DialogResult QuestionEx(string text, bool arg2)
        {
            return QuestionEx(text, DefaultCaption, arg2);
        }
        public static System.Windows.Forms.DialogResult QuestionEx(string text, string string_Prompt, bool arg3)
        {
            return Show(() => MessageBox.Show(text, string_Prompt, arg3 ? MessageBoxButtons.YesNoCancel : MessageBoxButtons.YesNo, MessageBoxIcon.Question));
        }
    }
}
