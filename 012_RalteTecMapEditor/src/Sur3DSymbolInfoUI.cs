using System;
using System.Windows.Forms;
using RalteTec.GeoMap;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 面符号信息编辑：选一项，改其正面的填充色、纹理资源号、透明色、纹理单元尺寸与缩放，写回符号并发出 SymbolInfoChangedEvent
    /// </summary>
    public class Sur3DSymbolInfoUI : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly Guid systemLibGuid;
        private readonly SurfaceSymbol3D surSym3D;
        private bool isInit;
        private DevExpress.XtraEditors.LabelControl labelControl_Item;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Item;
        private DevExpress.XtraEditors.LabelControl labelControl_FillColor;
        private DevExpress.XtraEditors.SpinEdit spinEdit_FillColor;
        private DevExpress.XtraEditors.LabelControl labelControl_ResID;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_resID;
        private DevExpress.XtraEditors.LabelControl labelControl_Transparent;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Transparent;
        private DevExpress.XtraEditors.LabelControl labelControl_UnitSize;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Width;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Height;
        private DevExpress.XtraEditors.LabelControl labelControl_Zoom;
        private DevExpress.XtraEditors.SpinEdit spinEdit_ZoomX;
        private DevExpress.XtraEditors.SpinEdit spinEdit_ZoomY;

        public Sur3DSymbolInfoUI(System.Guid sysLibGuid, SurfaceSymbol3D surfaceSymbol3D)
        {
            InitializeComponent();
            systemLibGuid = sysLibGuid;
            surSym3D = surfaceSymbol3D;
            isInit = true;
            for (int i = 0; surSym3D != null && i < surSym3D.GetItemCount(); i++)
                comboBoxEdit_Item.Properties.Items.Add("第" + (i + 1) + "项");
            isInit = false;
            if (comboBoxEdit_Item.Properties.Items.Count > 0)
                comboBoxEdit_Item.SelectedIndex = 0;
        }

        public event SymbolInfoChangedHandle SymbolInfoChangedEvent;

        private SurSymbolItem CurrentItem()
        {
            SurSymbolItem item = null;
            if (surSym3D != null && comboBoxEdit_Item.SelectedIndex >= 0)
                surSym3D.GetItem(comboBoxEdit_Item.SelectedIndex, ref item);
            return item;
        }

        /// <summary>
        /// 显示所选项正面的参数
        /// </summary>
        private void comboBoxEdit_Item_SelectedIndexChanged(object sender, EventArgs e)
        {
            SurSymbolItem item = CurrentItem();
            if (item == null)
                return;
            isInit = true;
            spinEdit_FillColor.Value = item.GetFillColor(true);
            buttonEdit_resID.Text = item.GetTexPic(true).ToString();
            spinEdit_Transparent.Value = item.GetTransparentClr(true);
            float w = 0, h = 0, x = 0, y = 0;
            item.GetUnitSize(ref w, ref h, true);
            item.GetZoom(ref x, ref y, true);
            spinEdit_Width.Value = (decimal)w;
            spinEdit_Height.Value = (decimal)h;
            spinEdit_ZoomX.Value = (decimal)x;
            spinEdit_ZoomY.Value = (decimal)y;
            isInit = false;
        }

        /// <summary>
        /// 把各项写回所选项的正面
        /// </summary>
        private void Item_EditValueChanged(object sender, EventArgs e)
        {
            SurSymbolItem item = CurrentItem();
            if (isInit || item == null)
                return;
            int resID;
            item.SetFillColor((int)spinEdit_FillColor.Value, true);
            if (int.TryParse(buttonEdit_resID.Text, out resID))
                item.SetTexPic(resID, true);
            item.SetTransparentClr((int)spinEdit_Transparent.Value, true);
            item.SetUnitSize((float)spinEdit_Width.Value, (float)spinEdit_Height.Value, true);
            item.SetZoom((float)spinEdit_ZoomX.Value, (float)spinEdit_ZoomY.Value, true);
            surSym3D.UpdateItem(comboBoxEdit_Item.SelectedIndex, item);
            if (SymbolInfoChangedEvent != null)
                SymbolInfoChangedEvent();
        }

        private void buttonEdit_resID_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            using (Resource3DLibForm form = new Resource3DLibForm(systemLibGuid))
            {
                if (DialogResult.OK == form.ShowDialog())
                    buttonEdit_resID.Text = form.SelectNumber.ToString();
            }
        }

        private DevExpress.XtraEditors.SpinEdit Spin(string name, int x, int y, int width, bool isFloat)
        {
            DevExpress.XtraEditors.SpinEdit spin = new DevExpress.XtraEditors.SpinEdit();
            spin.Name = name;
            spin.Properties.IsFloatValue = isFloat;
            spin.Properties.MinValue = 0;
            spin.Properties.MaxValue = 100000;
            spin.SetBounds(x, y, width, 22);
            spin.EditValueChanged += new EventHandler(Item_EditValueChanged);
            return spin;
        }

        private DevExpress.XtraEditors.LabelControl Label(string text, int y)
        {
            DevExpress.XtraEditors.LabelControl label = new DevExpress.XtraEditors.LabelControl();
            label.Text = text;
            label.SetBounds(8, y + 3, 90, 20);
            return label;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            labelControl_Item = Label("符号项:", 8);
            comboBoxEdit_Item = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit_Item.Name = "comboBoxEdit_Item";
            comboBoxEdit_Item.SetBounds(104, 8, 200, 22);
            comboBoxEdit_Item.SelectedIndexChanged += new EventHandler(comboBoxEdit_Item_SelectedIndexChanged);
            labelControl_FillColor = Label("填充颜色号:", 38);
            spinEdit_FillColor = Spin("spinEdit_FillColor", 104, 38, 200, false);
            labelControl_ResID = Label("纹理资源号:", 68);
            buttonEdit_resID = new DevExpress.XtraEditors.ButtonEdit();
            buttonEdit_resID.Name = "buttonEdit_resID";
            buttonEdit_resID.SetBounds(104, 68, 200, 22);
            buttonEdit_resID.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(buttonEdit_resID_ButtonClick);
            buttonEdit_resID.EditValueChanged += new EventHandler(Item_EditValueChanged);
            labelControl_Transparent = Label("透明色号:", 98);
            spinEdit_Transparent = Spin("spinEdit_Transparent", 104, 98, 200, false);
            labelControl_UnitSize = Label("单元宽、高:", 128);
            spinEdit_Width = Spin("spinEdit_Width", 104, 128, 96, true);
            spinEdit_Height = Spin("spinEdit_Height", 208, 128, 96, true);
            labelControl_Zoom = Label("缩放X、Y:", 158);
            spinEdit_ZoomX = Spin("spinEdit_ZoomX", 104, 158, 96, true);
            spinEdit_ZoomY = Spin("spinEdit_ZoomY", 208, 158, 96, true);
            Controls.AddRange(new Control[] { labelControl_Item, comboBoxEdit_Item, labelControl_FillColor, spinEdit_FillColor, labelControl_ResID, buttonEdit_resID,
                labelControl_Transparent, spinEdit_Transparent, labelControl_UnitSize, spinEdit_Width, spinEdit_Height, labelControl_Zoom, spinEdit_ZoomX, spinEdit_ZoomY });
            Size = new System.Drawing.Size(320, 190);
            ResumeLayout(false);
        }
    }
}
