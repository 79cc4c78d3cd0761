using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.PluginEngine;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.Geologic.Model.ArealModel;

namespace RalteTec.G3DEditTools.Plugin
{
    /// <summary>
    /// 分层设色表编辑窗口：按高程分层（ClassColorFrom），应用时把颜色表交给调用者
    /// </summary>
    public class LutEditForm : XtraForm
    {
        public delegate void SurClrLayerEvent(List<ClrTblInfo> clrData);
        public delegate void FlashMdlEvent(bool bFlash);

        /// <summary>应用颜色表</summary>
        public event SurClrLayerEvent ClrLayerEvent;
        /// <summary>闪烁所选模型</summary>
        public event FlashMdlEvent FlashMdl;

        private IApplication App;
        private double MinValue;
        private double MaxValue;
        private List<ClassItem> Items = new List<ClassItem>();

        private DataGridView gridClasses;
        private SimpleButton btnClass;
        private SimpleButton btnApply;
        private SimpleButton btnClose;
        private CheckEdit checkEditFlash;

        /// <summary>
        /// 高程范围：min 与 max 相同时取模型（modelID 为 0 时取整个类）的范围
        /// </summary>
        public LutEditForm(IApplication App, SFeatureCls cls, uint modelID, double min, double max)
        {
            this.App = App;
            MinValue = min;
            MaxValue = max;
            if (min == max && cls != null)
            {
                IGeometry3D geo = modelID > 0 ? cls.GetGeometry(modelID) as IGeometry3D : null;
                Rect3D rect = geo != null ? geo.CalRect3D() : cls.GetRange3D();
                if (rect != null)
                {
                    MinValue = rect.ZMin;
                    MaxValue = rect.ZMax;
                }
            }
            InitializeComponent();
            SetClasses(new ClassColorFrom(Color.Blue, Color.Red, 5, MinValue, MaxValue).classItems);
        }

        private void SetClasses(ClassItem[] items)
        {
            Items.Clear();
            gridClasses.Rows.Clear();
            if (items == null)
            {
                return;
            }
            foreach (ClassItem item in items)
            {
                if (item == null)
                {
                    continue;
                }
                Items.Add(item);
                int row = gridClasses.Rows.Add(item.LeftValue.ToString("0.####"), item.RightValue.ToString("0.####"), "");
                gridClasses.Rows[row].Cells[2].Style.BackColor = item.ItemColor;
            }
        }

        private void btnClass_Click(object sender, EventArgs e)
        {
            ClassColorFrom dlg = new ClassColorFrom(Color.Blue, Color.Red, Math.Max(Items.Count, 1), MinValue, MaxValue);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                SetClasses(dlg.classItems);
            }
            dlg.Dispose();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            List<ClrTblInfo> clrData = new List<ClrTblInfo>();
            foreach (ClassItem item in Items)
            {
                ClrTblInfo info = new ClrTblInfo();
                info.MinVal = item.LeftValue;
                info.MaxVal = item.RightValue;
                info.Red = item.ItemColor.R;
                info.Green = item.ItemColor.G;
                info.Blue = item.ItemColor.B;
                clrData.Add(info);
            }
            if (ClrLayerEvent != null)
            {
                ClrLayerEvent(clrData);
            }
        }

        private void checkEditFlash_CheckedChanged(object sender, EventArgs e)
        {
            if (FlashMdl != null)
            {
                FlashMdl(checkEditFlash.Checked);
            }
        }

        private void InitializeComponent()
        {
            this.gridClasses = new DataGridView();
            this.btnClass = new SimpleButton();
            this.btnApply = new SimpleButton();
            this.btnClose = new SimpleButton();
            this.checkEditFlash = new CheckEdit();
            this.SuspendLayout();
            this.gridClasses.Location = new Point(12, 12);
            this.gridClasses.Size = new Size(320, 180);
            this.gridClasses.AllowUserToAddRows = false;
            this.gridClasses.ReadOnly = true;
            this.gridClasses.RowHeadersVisible = false;
            this.gridClasses.Columns.Add("min", "最小值");
            this.gridClasses.Columns.Add("max", "最大值");
            this.gridClasses.Columns.Add("color", "颜色");
            this.checkEditFlash.Location = new Point(12, 202);
            this.checkEditFlash.Size = new Size(100, 19);
            this.checkEditFlash.Properties.Caption = "闪烁模型";
            this.checkEditFlash.CheckedChanged += new EventHandler(checkEditFlash_CheckedChanged);
            this.btnClass.Location = new Point(12, 230);
            this.btnClass.Size = new Size(96, 23);
            this.btnClass.Text = "分层设置...";
            this.btnClass.Click += new EventHandler(btnClass_Click);
            this.btnApply.Location = new Point(176, 230);
            this.btnApply.Size = new Size(75, 23);
            this.btnApply.Text = "应用";
            this.btnApply.Click += new EventHandler(btnApply_Click);
            this.btnClose.Location = new Point(257, 230);
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.Text = "关闭";
            this.btnClose.Click += delegate { Close(); };
            this.Controls.AddRange(new Control[] { this.gridClasses, this.checkEditFlash, this.btnClass, this.btnApply, this.btnClose });
            this.ClientSize = new Size(344, 266);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            this.Text = "分层设色";
            this.ResumeLayout(false);
        }
    }
}
