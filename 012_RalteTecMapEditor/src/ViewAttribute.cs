using System.Windows.Forms;
using RalteTec.GeoDataBase;
using RalteTec.GISControl;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 属性表：浏览类的全部属性记录（只读），一行一个对象
    /// </summary>
    public class ViewAttribute : DevExpress.XtraEditors.XtraForm
    {
        private AttControl attControl;

        public ViewAttribute(IVectorCls currentCls)
        {
            InitializeComponent();
            if (currentCls != null)
            {
                Text = "属性表 - " + currentCls.ClsName;
                attControl.SetXCls(currentCls);
            }
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            attControl = new AttControl();
            attControl.Name = "attControl";
            attControl.Dock = DockStyle.Fill;
            attControl.EditEnable = false;
            Controls.Add(attControl);
            Text = "属性表";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(560, 360);
            ResumeLayout(false);
        }
    }
}
