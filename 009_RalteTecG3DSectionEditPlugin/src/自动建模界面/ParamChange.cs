using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.GeoDataBase;
using RalteTec.Geologic.Model.ArealModel;
using RalteTec.PluginEngine;

namespace RalteTec.G3DSectionEdit.Plugin.自动建模界面
{
    /// <summary>
    /// 剖面断层处理参数（非模式）：断层面数据，断层（由拾取的模型面组成）、断层连接与层间面连接。
    /// 页序即拾取的处理类型：0 断层连接，1 层间面连接，2 断层交切，3 添加断层
    /// </summary>
    public class ParamChange : DevExpress.XtraEditors.XtraForm
    {
        public delegate void OnMsg(object sender, EventArgs e);

        /// <summary>处理类型改变（切换页）</summary>
        public event OnMsg DoTypeChange;

        /// <summary>当前处理类型（页序）</summary>
        public int doType = 0;

        public DevExpress.XtraTab.XtraTabControl xtraTabControl1;

        // 断层：断层序号 -> 其模型面 ID
        private readonly List<List<long>> faults = new List<List<long>>();
        private readonly List<long[]> faultConnections = new List<long[]>();
        private readonly List<long[]> crossConnections = new List<long[]>();
        private readonly List<long[]> layerConnections = new List<long[]>();
        private SFeatureCls faultSfcls = null;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelFault;
        private DevExpress.XtraEditors.TextEdit textEditFault;
        private DevExpress.XtraEditors.CheckEdit checkEditShowFLine;
        private DevExpress.XtraTab.XtraTabPage pageFaultConnect;
        private DevExpress.XtraTab.XtraTabPage pageLayerConnect;
        private DevExpress.XtraTab.XtraTabPage pageFaultCross;
        private DevExpress.XtraTab.XtraTabPage pageAddFault;
        private DevExpress.XtraEditors.ListBoxControl listFaultConnect;
        private DevExpress.XtraEditors.ListBoxControl listLayerConnect;
        private DevExpress.XtraEditors.ListBoxControl listFaultCross;
        private DevExpress.XtraEditors.ListBoxControl listFaults;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDelete;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;

        public ParamChange(IApplication app, SectionFaultInfo info)
        {
            InitializeComponent();
        }

        /// <summary>只显示断层（建模时隐藏单元格）</summary>
        public bool ShowFLine
        {
            get { return checkEditShowFLine.Checked; }
        }

        /// <summary>断层面数据地址（拾取的断层面须属于该数据）</summary>
        public string FaultURL
        {
            get { return textEditFault.Text.Trim(); }
        }

        /// <summary>断层面数据</summary>
        public SFeatureCls FaultSfcls
        {
            get
            {
                if (faultSfcls != null && faultSfcls.HasOpen() && string.Compare(faultSfcls.URL, FaultURL, true) == 0)
                    return faultSfcls;
                faultSfcls = null;
                SFeatureCls cls = new SFeatureCls();
                if (FaultURL != "" && cls.Open(FaultURL))
                    faultSfcls = cls;
                return faultSfcls;
            }
        }

        /// <summary>
        /// 由拾取的模型面组成一条断层；已属于断层的面不再加入
        /// </summary>
        public bool AddFault(List<uint> oids)
        {
            if (oids == null || oids.Count == 0)
                return false;
            List<long> fault = new List<long>();
            foreach (uint oid in oids)
            {
                if (!IsFID((int)oid) && !fault.Contains(oid))
                    fault.Add(oid);
            }
            if (fault.Count == 0)
                return false;
            faults.Add(fault);
            RefreshLists();
            return true;
        }

        /// <summary>
        /// 从断层中移去模型面；断层没有面后删除该断层及其连接
        /// </summary>
        public bool DelFault(int oid)
        {
            long fid = GetFOids(oid);
            if (fid < 0)
                return false;
            faults[(int)fid].Remove(oid);
            if (faults[(int)fid].Count == 0)
            {
                faults.RemoveAt((int)fid);
                RemoveFaultConnections(faultConnections, fid);
                RemoveFaultConnections(crossConnections, fid);
            }
            RefreshLists();
            return true;
        }

        /// <summary>
        /// 两条断层的连接（当前页为断层交切时记为交切）；同一断层或已有的连接不再加入
        /// </summary>
        public bool AddConnection(List<uint> con)
        {
            if (con == null || con.Count != 2 || con[0] == con[1])
                return false;
            if (con[0] >= faults.Count || con[1] >= faults.Count)
                return false;
            List<long[]> list = xtraTabControl1.SelectedTabPageIndex == 2 ? crossConnections : faultConnections;
            if (Contains(list, con[0], con[1]))
                return false;
            list.Add(new long[] { con[0], con[1] });
            RefreshLists();
            return true;
        }

        /// <summary>
        /// 两个层间面的连接；同一面或已有的连接不再加入
        /// </summary>
        public bool AddInterLayerConnection(List<uint> con)
        {
            if (con == null || con.Count != 2 || con[0] == con[1])
                return false;
            if (Contains(layerConnections, con[0], con[1]))
                return false;
            layerConnections.Add(new long[] { con[0], con[1] });
            RefreshLists();
            return true;
        }

        /// <summary>模型面属于某条断层</summary>
        public bool IsFID(int oid)
        {
            return GetFOids(oid) >= 0;
        }

        /// <summary>模型面所属断层的序号，不属于断层时为 -1</summary>
        public long GetFOids(long oid)
        {
            for (int i = 0; i < faults.Count; i++)
            {
                if (faults[i].Contains(oid))
                    return i;
            }
            return -1;
        }

        /// <summary>断层的模型面</summary>
        public List<long> GetFIndexs(long index)
        {
            if (index < 0 || index >= faults.Count)
                return new List<long>();
            return new List<long>(faults[(int)index]);
        }

        /// <summary>模型面已在某个层间连接中</summary>
        public bool IsInterSufIn(int oid)
        {
            foreach (long[] pair in layerConnections)
            {
                if (pair[0] == oid || pair[1] == oid)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 显示断层：切到添加断层页并选中模型面所属的断层
        /// </summary>
        public void ShowfSurface(int id)
        {
            long fid = GetFOids(id);
            if (fid < 0)
                return;
            xtraTabControl1.SelectedTabPageIndex = 3;
            listFaults.SelectedIndex = (int)fid;
        }

        private static bool Contains(List<long[]> list, long a, long b)
        {
            foreach (long[] pair in list)
            {
                if ((pair[0] == a && pair[1] == b) || (pair[0] == b && pair[1] == a))
                    return true;
            }
            return false;
        }

        private static void RemoveFaultConnections(List<long[]> list, long fid)
        {
            list.RemoveAll(p => p[0] == fid || p[1] == fid);
            foreach (long[] pair in list)
            {
                if (pair[0] > fid) pair[0]--;
                if (pair[1] > fid) pair[1]--;
            }
        }

        private void RefreshLists()
        {
            listFaults.Items.Clear();
            for (int i = 0; i < faults.Count; i++)
                listFaults.Items.Add("断层" + (i + 1) + "：" + string.Join(",", faults[i]));
            listFaultConnect.Items.Clear();
            foreach (long[] pair in faultConnections)
                listFaultConnect.Items.Add("断层" + (pair[0] + 1) + " - 断层" + (pair[1] + 1));
            listFaultCross.Items.Clear();
            foreach (long[] pair in crossConnections)
                listFaultCross.Items.Add("断层" + (pair[0] + 1) + " × 断层" + (pair[1] + 1));
            listLayerConnect.Items.Clear();
            foreach (long[] pair in layerConnections)
                listLayerConnect.Items.Add("面" + pair[0] + " - 面" + pair[1]);
        }

        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            doType = xtraTabControl1.SelectedTabPageIndex;
            if (DoTypeChange != null)
            {
                DoTypeChange(this, EventArgs.Empty);
            }
        }

        private void simpleButtonDelete_Click(object sender, EventArgs e)
        {
            switch (xtraTabControl1.SelectedTabPageIndex)
            {
                case 0:
                    if (listFaultConnect.SelectedIndex >= 0)
                        faultConnections.RemoveAt(listFaultConnect.SelectedIndex);
                    break;
                case 1:
                    if (listLayerConnect.SelectedIndex >= 0)
                        layerConnections.RemoveAt(listLayerConnect.SelectedIndex);
                    break;
                case 2:
                    if (listFaultCross.SelectedIndex >= 0)
                        crossConnections.RemoveAt(listFaultCross.SelectedIndex);
                    break;
                case 3:
                    int fid = listFaults.SelectedIndex;
                    if (fid >= 0)
                    {
                        faults.RemoveAt(fid);
                        RemoveFaultConnections(faultConnections, fid);
                        RemoveFaultConnections(crossConnections, fid);
                    }
                    break;
            }
            RefreshLists();
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private static DevExpress.XtraEditors.ListBoxControl List(DevExpress.XtraTab.XtraTabPage page, string name, string text)
        {
            page.Name = name;
            page.Text = text;
            var list = new DevExpress.XtraEditors.ListBoxControl();
            list.Dock = DockStyle.Fill;
            list.Name = "list" + name;
            page.Controls.Add(list);
            return list;
        }

        private void InitializeComponent()
        {
            this.labelFault = new DevExpress.XtraEditors.LabelControl();
            this.textEditFault = new DevExpress.XtraEditors.TextEdit();
            this.checkEditShowFLine = new DevExpress.XtraEditors.CheckEdit();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.pageFaultConnect = new DevExpress.XtraTab.XtraTabPage();
            this.pageLayerConnect = new DevExpress.XtraTab.XtraTabPage();
            this.pageFaultCross = new DevExpress.XtraTab.XtraTabPage();
            this.pageAddFault = new DevExpress.XtraTab.XtraTabPage();
            this.simpleButtonDelete = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // labelFault
            // 
            this.labelFault.Location = new System.Drawing.Point(12, 15);
            this.labelFault.Name = "labelFault";
            this.labelFault.Size = new System.Drawing.Size(72, 14);
            this.labelFault.Text = "断层面数据：";
            // 
            // textEditFault
            // 
            this.textEditFault.Location = new System.Drawing.Point(90, 12);
            this.textEditFault.Name = "textEditFault";
            this.textEditFault.Size = new System.Drawing.Size(282, 21);
            // 
            // checkEditShowFLine
            // 
            this.checkEditShowFLine.Location = new System.Drawing.Point(12, 40);
            this.checkEditShowFLine.Name = "checkEditShowFLine";
            this.checkEditShowFLine.Size = new System.Drawing.Size(200, 19);
            this.checkEditShowFLine.Text = "只显示断层";
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Location = new System.Drawing.Point(12, 66);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.Size = new System.Drawing.Size(360, 180);
            this.listFaultConnect = List(this.pageFaultConnect, "FaultConnect", "断层连接");
            this.listLayerConnect = List(this.pageLayerConnect, "LayerConnect", "层间连接");
            this.listFaultCross = List(this.pageFaultCross, "FaultCross", "断层交切");
            this.listFaults = List(this.pageAddFault, "AddFault", "添加断层");
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
                this.pageFaultConnect, this.pageLayerConnect, this.pageFaultCross, this.pageAddFault});
            this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            // 
            // simpleButtonDelete
            // 
            this.simpleButtonDelete.Location = new System.Drawing.Point(12, 256);
            this.simpleButtonDelete.Name = "simpleButtonDelete";
            this.simpleButtonDelete.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonDelete.Text = "删除";
            this.simpleButtonDelete.Click += new System.EventHandler(this.simpleButtonDelete_Click);
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(216, 256);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.Text = "确定";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(297, 256);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.Text = "取消";
            this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
            // 
            // ParamChange
            // 
            this.ClientSize = new System.Drawing.Size(384, 291);
            this.Controls.Add(this.labelFault);
            this.Controls.Add(this.textEditFault);
            this.Controls.Add(this.checkEditShowFLine);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.simpleButtonDelete);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.simpleButtonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ParamChange";
            this.ShowInTaskbar = false;
            this.Text = "断层处理参数";
            this.ResumeLayout(false);
        }
    }
}
