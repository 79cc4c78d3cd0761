using System;
using System.Windows.Forms;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GISControl;
using RalteTec.Scene3D;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// Property View控件: the attribute table of the browsed layer (all rows, or those of a record set) with a
    /// caption naming the layer; an attribute edit in the table is written back to the layer's class.
    /// </summary>
    public class PropertyView : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly RalteTec.PluginEngine.IApplication app;
        private Label labelLayer;
        private AttControl attControl;

        public PropertyView(RalteTec.PluginEngine.IApplication hook)
        {
            app = hook;
            InitializeComponent();
        }

        /// <summary>The 3D layer browsed, or null.</summary>
        public RalteTec.Scene3D.G3DLayer Current3DLayer { get; set; }

        /// <summary>The map layer browsed, or null.</summary>
        public RalteTec.GeoMap.MapLayer CurrentMapLayer { get; set; }

        /// <summary>The handle of the layer the browsed one belongs to (a group or a theme's owner), else zero.</summary>
        public System.IntPtr ParentLayerHandle { get; set; }

        /// <summary>Shows the attributes of a vector, object or model layer; other items close the browser.</summary>
        public void BrowseProperty(RalteTec.GeoMap.DocumentItem item, RalteTec.GeoDataBase.RecordSet set)
        {
            IVectorCls cls = null;
            CurrentMapLayer = null;
            Current3DLayer = null;
            ParentLayerHandle = IntPtr.Zero;
            if (item is MapLayer)
            {
                CurrentMapLayer = (MapLayer)item;
                cls = CurrentMapLayer.GetData() as IVectorCls;
            }
            else if (item is G3DLayer)
            {
                Current3DLayer = (G3DLayer)item;
                cls = Current3DLayer.GetData() as IVectorCls;
            }
            if (item != null && item.Parent is MapLayer)
                ParentLayerHandle = item.Parent.Handle;
            if (cls == null)
            {
                CloseBrowseProperty();
                return;
            }
            labelLayer.Text = item.Name;
            attControl.SetXCls(cls, set);
        }

        /// <summary>Empties the table and forgets the layer.</summary>
        public void CloseBrowseProperty()
        {
            CurrentMapLayer = null;
            Current3DLayer = null;
            ParentLayerHandle = IntPtr.Zero;
            labelLayer.Text = string.Empty;
            attControl.SetXCls(null, null);
        }

        /// <summary>The class and record set the table shows (null when empty).</summary>
        public void GetDataInAttControl(ref RalteTec.GeoDataBase.IVectorCls vc1, ref RalteTec.GeoDataBase.RecordSet r1)
        {
            attControl.GetXCls(ref vc1, ref r1);
        }

        /// <summary>Shows the class and record set again (after the class's structure changed).</summary>
        public void SetDataToAttControl(RalteTec.GeoDataBase.IVectorCls attCls, RalteTec.GeoDataBase.RecordSet attSet)
        {
            attControl.SetXCls(attCls, attSet);
        }

        private void InitializeComponent()
        {
            labelLayer = new Label();
            attControl = new AttControl();
            SuspendLayout();
            labelLayer.Dock = DockStyle.Top;
            labelLayer.Height = 20;
            labelLayer.Name = "labelLayer";
            attControl.Dock = DockStyle.Fill;
            attControl.Name = "attControl";
            attControl.EditEnable = true;
            Controls.Add(attControl);
            Controls.Add(labelLayer);
            Name = "PropertyView";
            Size = new System.Drawing.Size(380, 200);
            ResumeLayout(false);
        }
    }
}
