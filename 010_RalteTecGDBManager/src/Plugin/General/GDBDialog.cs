using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.GeoDataBase;
using Resources = RalteTec.GDBManager.Plugin.Properties.Resources;

namespace RalteTec.GDBManager.Plugin.General
{
    /// <summary>
    /// 目录对话框的公共部分：一行一个"标签 + 控件"的布局，确定/取消按钮。
    /// 确定关闭时调用 Apply，Apply 返回 false 则对话框不关闭。
    /// </summary>
    internal class GDBDialog : XtraForm
    {
        protected const int LabelWidth = 130;
        protected const int EditWidth = 280;
        protected int rowTop = 12;
        protected SimpleButton buttonOK;
        protected SimpleButton buttonCancel;
        private bool applied;

        protected GDBDialog()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
        }

        /// <summary>在下一行放一个带标签的控件</summary>
        protected T AddRow<T>(string label, T control) where T : Control
        {
            var labelControl = new LabelControl { Text = label, Location = new Point(12, rowTop + 3), AutoSize = false, Size = new Size(LabelWidth - 6, 20) };
            Controls.Add(labelControl);
            control.Location = new Point(12 + LabelWidth, rowTop);
            control.Width = EditWidth;
            Controls.Add(control);
            rowTop += control.Height + 8;
            return control;
        }

        /// <summary>在下一行放一个占满宽度的控件</summary>
        protected T AddWide<T>(T control, int height) where T : Control
        {
            control.Location = new Point(12, rowTop);
            control.Size = new Size(LabelWidth + EditWidth, height);
            Controls.Add(control);
            rowTop += height + 8;
            return control;
        }

        /// <summary>放确定/取消按钮，并按已放的行定窗口大小</summary>
        protected void AddButtons(bool withCancel)
        {
            int width = 24 + LabelWidth + EditWidth;
            buttonOK = new SimpleButton { Text = Resources.String_OK, DialogResult = DialogResult.OK, Size = new Size(80, 26) };
            buttonCancel = new SimpleButton { Text = Resources.String_Cancel, DialogResult = DialogResult.Cancel, Size = new Size(80, 26) };
            buttonCancel.Location = new Point(width - 92, rowTop + 4);
            buttonOK.Location = withCancel ? new Point(width - 180, rowTop + 4) : buttonCancel.Location;
            Controls.Add(buttonOK);
            AcceptButton = buttonOK;
            if (withCancel)
            {
                Controls.Add(buttonCancel);
                CancelButton = buttonCancel;
            }
            ClientSize = new Size(width, rowTop + 42);
        }

        /// <summary>把数据库中（顶层及各要素数据集中）这些类型的数据列入下拉框，返回与各项对应的(类型, ID)</summary>
        protected static List<KeyValuePair<XClsType, int>> FillClasses(ComboBoxEdit comboBox, DataBase db, params XClsType[] types)
        {
            var items = new List<KeyValuePair<XClsType, int>>();
            comboBox.Properties.Items.Clear();
            var dsIDs = new List<int> { 0 };
            dsIDs.AddRange(db.GetXclses(XClsType.FeatureDataSet, 0));
            foreach (int dsID in dsIDs)
            {
                foreach (XClsType type in types)
                {
                    foreach (int id in db.GetXclses(type, dsID))
                    {
                        comboBox.Properties.Items.Add(db.GetXclsName(type, id));
                        items.Add(new KeyValuePair<XClsType, int>(type, id));
                    }
                }
            }
            if (items.Count > 0)
                comboBox.SelectedIndex = 0;
            return items;
        }

        /// <summary>确定时执行；返回 false 时对话框保持打开</summary>
        protected virtual bool Apply()
        {
            return true;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK && !applied)
            {
                if (Apply())
                {
                    applied = true;
                }
                else
                {
                    e.Cancel = true;
                    DialogResult = DialogResult.None;
                }
            }
            base.OnFormClosing(e);
        }
    }
}
