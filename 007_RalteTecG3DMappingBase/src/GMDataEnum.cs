using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.Geologic.Map;
using RalteTec.Geologic.Model.ObjCls;

namespace RalteTec.G3DMappingBase
{
    /// <summary>
    /// 选择填图项目中的数据：列出 m_parent（项目目录树）中类型为 m_selectObjType 的图层，
    /// 确定后 m_URLs 与 m_modelNames 为勾选图层的 URL 与名称（同一下标）；取消时两者为空。
    /// </summary>
    public class GMDataEnum : XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        private CheckedListBoxControl checkedListBoxControlData;
        private SimpleButton simpleButtonOK;
        private SimpleButton simpleButtonCancel;
        private readonly List<GMLayer> listed = new List<GMLayer>();

        /// <summary>项目目录树</summary>
        public XtraEditTreeControl m_parent;
        /// <summary>要选择的地质对象类型（分组类型）</summary>
        public GMObjType m_selectObjType = GMObjType.GMObjType_Undefine;
        /// <summary>所选图层的 URL</summary>
        public List<string> m_URLs = new List<string>();
        /// <summary>所选图层的名称</summary>
        public List<string> m_modelNames = new List<string>();

        public GMDataEnum()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.checkedListBoxControlData = new CheckedListBoxControl();
            this.simpleButtonOK = new SimpleButton();
            this.simpleButtonCancel = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlData)).BeginInit();
            this.SuspendLayout();
            // 
            // checkedListBoxControlData
            // 
            this.checkedListBoxControlData.Location = new System.Drawing.Point(12, 12);
            this.checkedListBoxControlData.Name = "checkedListBoxControlData";
            this.checkedListBoxControlData.Size = new System.Drawing.Size(300, 220);
            this.checkedListBoxControlData.TabIndex = 0;
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(156, 244);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 1;
            this.simpleButtonOK.Text = "确定";
            this.simpleButtonOK.Click += new EventHandler(this.simpleButtonOK_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.DialogResult = DialogResult.Cancel;
            this.simpleButtonCancel.Location = new System.Drawing.Point(237, 244);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 2;
            this.simpleButtonCancel.Text = "取消";
            // 
            // GMDataEnum
            // 
            this.AcceptButton = this.simpleButtonOK;
            this.CancelButton = this.simpleButtonCancel;
            this.ClientSize = new System.Drawing.Size(324, 279);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.checkedListBoxControlData);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GMDataEnum";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "选择数据";
            this.Load += new EventHandler(this.GMDataEnum_Load);
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlData)).EndInit();
            this.ResumeLayout(false);
        }

        // 列出项目中该类型分组的图层（复杂图层与简单图层）
        private void GMDataEnum_Load(object sender, EventArgs e)
        {
            listed.Clear();
            checkedListBoxControlData.Items.Clear();
            if (m_parent == null)
                return;
            GMGroups groups = m_parent.GeoDocument.GetMapGroups();
            for (int i = 0; i < groups.GroupCount; i++)
            {
                GMGroup group = groups.GetGroup(i);
                if (group.RootType != m_selectObjType)
                    continue;
                for (int j = 0; j < group.GetComplexLayerCount(); j++)
                    listed.Add(group.GetComplexLayer(j));
                for (int j = 0; j < group.GetSimpleLayerCount(); j++)
                    listed.Add(group.GetSimpleLayer(j));
            }
            foreach (GMLayer layer in listed)
                checkedListBoxControlData.Items.Add(layer.m_name);
        }

        /// <summary>勾选或取消列出的第 index 项</summary>
        public void SetItemChecked(int index, bool check)
        {
            checkedListBoxControlData.SetItemChecked(index, check);
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            m_URLs.Clear();
            m_modelNames.Clear();
            for (int i = 0; i < listed.Count; i++)
            {
                if (!checkedListBoxControlData.GetItemChecked(i))
                    continue;
                m_URLs.Add(listed[i].m_layerURL);
                m_modelNames.Add(listed[i].m_name);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
