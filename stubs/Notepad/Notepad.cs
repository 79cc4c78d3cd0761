// Stand-in for Notepad, the Windows text viewer that the program opens its logs with (Process.Start("notepad.exe", file)):
// a window showing the text of the file its command line names. Mono's Process.Start passes the arguments on a command
// line that it splits as a shell does, so an unquoted '\' is dropped ("logs\Check.log" arrives as "logsCheck.log"): a name
// that names no file gets back the one separator it lost, where that names an existing file.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Notepad
{
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            // The rest of the command line is one file name, spaces and all.
            string file = string.Join(" ", args);
            // A name that names no file gets back the separator Mono dropped, at the last place where that names a file.
            for (int i = file.Length; i >= 0 && !File.Exists(file); i--)
            {
                if (File.Exists(file.Insert(i, "/")))
                    file = file.Insert(i, "/");
            }
            Application.EnableVisualStyles();
            var text = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, BackColor = SystemColors.Window };
            var form = new Form { Text = (file.Length > 0 ? Path.GetFileName(file) : "无标题") + " - 记事本", ClientSize = new Size(640, 480), StartPosition = FormStartPosition.CenterScreen };
            form.Controls.Add(text);
            if (file.Length > 0 && File.Exists(file))
                text.Text = File.ReadAllText(file);
            form.Shown += delegate
            {
                text.Select(0, 0);
                if (file.Length > 0 && !File.Exists(file))
                    MessageBox.Show(form, "找不到文件 " + file + "。", form.Text);
            };
            Application.Run(form);
        }
    }
}
