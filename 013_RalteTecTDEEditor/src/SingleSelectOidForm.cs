/*
 * A modal dialog lets the user pick one object ID from a 3D selection set. On construction it
 * fills a list box with one entry per ID per layer of the set. Selecting an entry highlights that
 * object in the scene with shading. OK copies the chosen entry's layer and ID into Layer and Oid.
 * If nothing is selected, Layer stays null and Oid stays -1.
 */
using System.Windows.Forms;
using RalteTec.Scene3D;

namespace RalteTec.TDEEditor
{
    internal class SingleSelectOidForm : DevExpress.XtraEditors.XtraForm
    {
        private Select3DSet selectSet;       //选择集
        private SceneControl sceneControl;   //场景控件
        private G3DLayer g3DLayer;           //选择图层
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private DevExpress.XtraEditors.ListBoxControl listBoxControl_OID;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// -1 means no object was chosen; only OK with a selected entry changes it.
        /// </summary>
        private long oid = -1;               //选择要素

        public SingleSelectOidForm(Select3DSet selectSet, SceneControl sceneControl)
        {
            this.selectSet = selectSet;
            this.sceneControl = sceneControl;

            // InitListBox must come after InitializeComponent, because listBoxControl_OID is only
            // created there.
            InitializeComponent();
            InitListBox();
        }

        /// <summary>
        /// 选择图层
        /// </summary>
        public G3DLayer Layer
        {
            get { return g3DLayer; }
        }

        /// <summary>
        /// 选择要素
        /// </summary>
        public long Oid
        {
            get { return oid; }
        }

        /// <summary>
        /// Leaves the list empty if the set is null or Get returns null. Example: layers A with IDs
        /// {1,2} and B with {5} give entries 1, 2, 5, each paired with its own layer, so an ID
        /// found in two layers is listed twice.
        /// </summary>
        private void InitListBox()
        {
            if (null == selectSet)
            {
                return;
            }

            var item = selectSet.Get();
            if (null == item)
            {
                return;
            }

            listBoxControl_OID.Items.Clear();
            foreach (var selectSetItem in item)
            {
                foreach (var id in selectSetItem.IDList)
                {
                    listBoxControl_OID.Items.Add(new ListBoxControlItem(selectSetItem.Layer, id));
                }
            }
        }

        /// <summary>
        /// 闪烁
        /// </summary>
        /// <param name="item"></param>
        private void FlashOid(ListBoxControlItem item)
        {
            if (null == sceneControl || null == item)
            {
                return;
            }

            // Ends the previous highlight first so that only the newly selected object is shaded.
            sceneControl.StopCustomDisplay();
            var scene = sceneControl.GetScene(0);
            if (null != scene)
            {
                var index = item.Layer.GetLayerRenderIndex();
                // The layer's render index and the oid are narrowed to uint for
                // StartCustomDisplay.
                sceneControl.StartCustomDisplay(scene, (uint)index, new uint[] { (uint)item.Oid }, CustomDisplayType.SHADING);
                scene.Dispose();
            }
        }

        #region 事件

        private void listBoxControl_OID_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // SelectedItem may be null when the selection is cleared; FlashOid returns early in
            // that case.
            FlashOid(listBoxControl_OID.SelectedItem as ListBoxControlItem);
        }

        private void simpleButton_OK_Click(object sender, System.EventArgs e)
        {
            var item = listBoxControl_OID.SelectedItem as ListBoxControlItem;
            if (null != item)
            {
                g3DLayer = item.Layer;
                oid = item.Oid;
            }

            // Setting DialogResult on a modal form closes it, which runs
            // SingleSelectOidForm_FormClosing.
            DialogResult = DialogResult.OK;
        }

        private void simpleButton_Cancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void SingleSelectOidForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //清除显示
            if (null != sceneControl)
            {
                // Runs for OK, Cancel and the window's close box alike, so the highlight never
                // outlives the dialog.
                sceneControl.StopCustomDisplay();
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SingleSelectOidForm));
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.listBoxControl_OID = new DevExpress.XtraEditors.ListBoxControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl_OID)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButton_OK
            // 
            resources.ApplyResources(this.simpleButton_OK, "simpleButton_OK");
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.Click += new System.EventHandler(this.simpleButton_OK_Click);
            // 
            // simpleButton_Cancel
            // 
            resources.ApplyResources(this.simpleButton_Cancel, "simpleButton_Cancel");
            this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            this.simpleButton_Cancel.Click += new System.EventHandler(this.simpleButton_Cancel_Click);
            // 
            // listBoxControl_OID
            // 
            resources.ApplyResources(this.listBoxControl_OID, "listBoxControl_OID");
            this.listBoxControl_OID.Name = "listBoxControl_OID";
            this.listBoxControl_OID.SelectedIndexChanged += new System.EventHandler(this.listBoxControl_OID_SelectedIndexChanged);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // SingleSelectOidForm
            // 
            this.AcceptButton = this.simpleButton_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.listBoxControl_OID);
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SingleSelectOidForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SingleSelectOidForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl_OID)).EndInit();
            this.ResumeLayout(false);
        }

        #region 内部类
        /// <summary>
        /// 列表控件项
        /// </summary>
        class ListBoxControlItem
        {
            private G3DLayer g3DLayer;   //图层
            private long oid = -1;       //oid

            /// <summary>
            /// 构造函数
            /// </summary>
            /// <param name="g3dLayer">图层</param>
            /// <param name="oid">oid</param>
            public ListBoxControlItem(G3DLayer g3dLayer, long oid)
            {
                this.g3DLayer = g3dLayer;
                this.oid = oid;
            }

            /// <summary>
            /// Oid
            /// </summary>
            public long Oid
            {
                get { return oid; }
            }

            /// <summary>
            /// Layer
            /// </summary>
            public G3DLayer Layer
            {
                get { return g3DLayer; }
            }

            /// <summary>
            /// The list box shows this text, so entries display only the ID, not the layer.
            /// </summary>
            public override string ToString()
            {
                return oid.ToString();
            }
        }

        #endregion
    }
}
