/*
 * A dialog for editing one point's coordinates: the Dot setter fills the X and Y boxes, OK closes
 * the form only when the Dot getter can parse both boxes, and callers then read Dot to get the
 * entered point.
 */
#region 命名空间
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using RalteTec.GeoObjects.Geometry;
using RalteTec.PlugUtility;
#endregion

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 点对象编辑窗口
    /// </summary>
    internal partial class EditDotForm : XtraForm
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public EditDotForm()
        {
            InitializeComponent();
        }

        #endregion

        #region 事件响应

        /// <summary>
        /// OK键事件处理函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            // Reading Dot parses both boxes; null means at least one is not a number, so the form
            // stays open.
            Dot dot = Dot;

            if (dot == null)
            {
                RalteTec.PlugUtility.XMessageBox.Information(RalteTec.MapEditor.Plugin.Properties.Resources.String_CoordinateInvalid
                    );
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #endregion

        #region 属性
        /// <summary>
        /// 正在编辑的点对象
        /// </summary>
        public Dot Dot
        {
            get
            {
                Dot dot = null;
                try
                {
                    double x = 0.0;
                    double y = 0.0;

                    x = Convert.ToDouble(xEdit.Text);
                    y = Convert.ToDouble(yEdit.Text);

                    // Each read builds a new Dot rather than returning the object given to the
                    // setter.
                    dot = new Dot();
                    dot.X = x;
                    dot.Y = y;
                }
                catch
                {
                    dot = null;
                }

                return dot;
            }
            set
            {
                // Clearing first leaves both boxes empty when null is assigned.
                xEdit.Text = null;
                yEdit.Text = null;

                Dot dot = value;
                if (dot != null)
                {
                    xEdit.EditValue = dot.X;
                    yEdit.EditValue = dot.Y;
                }
            }
        }
        #endregion
    }
}
