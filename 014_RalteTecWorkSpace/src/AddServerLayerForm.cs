/*
 * Runs a dialog that builds a map server connection from a server type picked from the list
 * returned by MapServer.GetServerInfos, plus a URL, version and optional user and password.
 * Picking a type resets the fields and shows either a tile or a vector detail panel, created once
 * and then reused. FlushServer turns the current inputs into a connected MapServer. It reuses the
 * existing instance only when the type still matches and both its URL and the entered URL are
 * non-empty; otherwise it builds a new one. The form holds that instance in the server field and
 * releases it on close unless the dialog ended with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using RalteTec.GeoMap;
using RalteTec.UI.Controls;

namespace RalteTec.WorkSpace
{
    internal class AddServerLayerForm : DevExpress.XtraEditors.XtraForm
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the controls from the form's resources. The OK and Cancel buttons are set as
        /// AcceptButton and CancelButton, so Enter and Escape trigger the same click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddServerLayerForm));
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl_Info = new DevExpress.XtraEditors.GroupControl();
            this.buttonEdit_URL = new DevExpress.XtraEditors.ButtonEdit();
            this.memoEdit_Description = new DevExpress.XtraEditors.MemoEdit();
            this.panelControl_Info = new DevExpress.XtraEditors.PanelControl();
            this.comboBoxEdit_Version = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Types = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButton_GetInfo = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_SampleURL = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Description = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Version = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_SampleURL = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_URL = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Types = new DevExpress.XtraEditors.LabelControl();
            this.groupControl_Authorize = new DevExpress.XtraEditors.GroupControl();
            this.textEdit_Password = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Password = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_User = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_User = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Info)).BeginInit();
            this.groupControl_Info.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_URL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Description.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Info)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Version.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Types.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_SampleURL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Authorize)).BeginInit();
            this.groupControl_Authorize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Password.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_User.Properties)).BeginInit();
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
            // groupControl_Info
            // 
            resources.ApplyResources(this.groupControl_Info, "groupControl_Info");
            this.groupControl_Info.Controls.Add(this.buttonEdit_URL);
            this.groupControl_Info.Controls.Add(this.memoEdit_Description);
            this.groupControl_Info.Controls.Add(this.panelControl_Info);
            this.groupControl_Info.Controls.Add(this.comboBoxEdit_Version);
            this.groupControl_Info.Controls.Add(this.comboBoxEdit_Types);
            this.groupControl_Info.Controls.Add(this.simpleButton_GetInfo);
            this.groupControl_Info.Controls.Add(this.textEdit_SampleURL);
            this.groupControl_Info.Controls.Add(this.labelControl_Description);
            this.groupControl_Info.Controls.Add(this.labelControl_Version);
            this.groupControl_Info.Controls.Add(this.labelControl_SampleURL);
            this.groupControl_Info.Controls.Add(this.labelControl_URL);
            this.groupControl_Info.Controls.Add(this.labelControl_Types);
            this.groupControl_Info.Name = "groupControl_Info";
            // 
            // buttonEdit_URL
            // 
            resources.ApplyResources(this.buttonEdit_URL, "buttonEdit_URL");
            this.buttonEdit_URL.Name = "buttonEdit_URL";
            this.buttonEdit_URL.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_URL.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_URL_ButtonClick);
            // 
            // memoEdit_Description
            // 
            resources.ApplyResources(this.memoEdit_Description, "memoEdit_Description");
            this.memoEdit_Description.Name = "memoEdit_Description";
            this.memoEdit_Description.Properties.ReadOnly = true;
            // 
            // panelControl_Info
            // 
            resources.ApplyResources(this.panelControl_Info, "panelControl_Info");
            this.panelControl_Info.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Info.Name = "panelControl_Info";
            // 
            // comboBoxEdit_Version
            // 
            resources.ApplyResources(this.comboBoxEdit_Version, "comboBoxEdit_Version");
            this.comboBoxEdit_Version.Name = "comboBoxEdit_Version";
            this.comboBoxEdit_Version.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_Version.Properties.Buttons"))))});
            this.comboBoxEdit_Version.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEdit_Version.Properties.Items")});
            this.comboBoxEdit_Version.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // comboBoxEdit_Types
            // 
            resources.ApplyResources(this.comboBoxEdit_Types, "comboBoxEdit_Types");
            this.comboBoxEdit_Types.Name = "comboBoxEdit_Types";
            this.comboBoxEdit_Types.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_Types.Properties.Buttons"))))});
            this.comboBoxEdit_Types.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Types.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_Types_SelectedIndexChanged);
            // 
            // simpleButton_GetInfo
            // 
            resources.ApplyResources(this.simpleButton_GetInfo, "simpleButton_GetInfo");
            this.simpleButton_GetInfo.Name = "simpleButton_GetInfo";
            this.simpleButton_GetInfo.Click += new System.EventHandler(this.simpleButton_GetInfo_Click);
            // 
            // textEdit_SampleURL
            // 
            resources.ApplyResources(this.textEdit_SampleURL, "textEdit_SampleURL");
            this.textEdit_SampleURL.Name = "textEdit_SampleURL";
            this.textEdit_SampleURL.Properties.ReadOnly = true;
            // 
            // labelControl_Description
            // 
            resources.ApplyResources(this.labelControl_Description, "labelControl_Description");
            this.labelControl_Description.Name = "labelControl_Description";
            // 
            // labelControl_Version
            // 
            resources.ApplyResources(this.labelControl_Version, "labelControl_Version");
            this.labelControl_Version.Name = "labelControl_Version";
            // 
            // labelControl_SampleURL
            // 
            resources.ApplyResources(this.labelControl_SampleURL, "labelControl_SampleURL");
            this.labelControl_SampleURL.Name = "labelControl_SampleURL";
            // 
            // labelControl_URL
            // 
            resources.ApplyResources(this.labelControl_URL, "labelControl_URL");
            this.labelControl_URL.Name = "labelControl_URL";
            // 
            // labelControl_Types
            // 
            resources.ApplyResources(this.labelControl_Types, "labelControl_Types");
            this.labelControl_Types.Name = "labelControl_Types";
            // 
            // groupControl_Authorize
            // 
            resources.ApplyResources(this.groupControl_Authorize, "groupControl_Authorize");
            this.groupControl_Authorize.Controls.Add(this.textEdit_Password);
            this.groupControl_Authorize.Controls.Add(this.labelControl_Password);
            this.groupControl_Authorize.Controls.Add(this.textEdit_User);
            this.groupControl_Authorize.Controls.Add(this.labelControl_User);
            this.groupControl_Authorize.Name = "groupControl_Authorize";
            // 
            // textEdit_Password
            // 
            resources.ApplyResources(this.textEdit_Password, "textEdit_Password");
            this.textEdit_Password.Name = "textEdit_Password";
            this.textEdit_Password.Properties.PasswordChar = '*';
            // 
            // labelControl_Password
            // 
            resources.ApplyResources(this.labelControl_Password, "labelControl_Password");
            this.labelControl_Password.Name = "labelControl_Password";
            // 
            // textEdit_User
            // 
            resources.ApplyResources(this.textEdit_User, "textEdit_User");
            this.textEdit_User.Name = "textEdit_User";
            // 
            // labelControl_User
            // 
            resources.ApplyResources(this.labelControl_User, "labelControl_User");
            this.labelControl_User.Name = "labelControl_User";
            // 
            // AddServerLayerForm
            // 
            this.AcceptButton = this.simpleButton_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.groupControl_Authorize);
            this.Controls.Add(this.groupControl_Info);
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddServerLayerForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AddServerLayerForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Info)).EndInit();
            this.groupControl_Info.ResumeLayout(false);
            this.groupControl_Info.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_URL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Description.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Info)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Version.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Types.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_SampleURL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Authorize)).EndInit();
            this.groupControl_Authorize.ResumeLayout(false);
            this.groupControl_Authorize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Password.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_User.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private DevExpress.XtraEditors.GroupControl groupControl_Info;
        private DevExpress.XtraEditors.GroupControl groupControl_Authorize;
        private DevExpress.XtraEditors.TextEdit textEdit_Password;
        private DevExpress.XtraEditors.LabelControl labelControl_Password;
        private DevExpress.XtraEditors.TextEdit textEdit_User;
        private DevExpress.XtraEditors.LabelControl labelControl_User;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Types;
        private DevExpress.XtraEditors.LabelControl labelControl_Types;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Version;
        private DevExpress.XtraEditors.SimpleButton simpleButton_GetInfo;
        private DevExpress.XtraEditors.TextEdit textEdit_SampleURL;
        private DevExpress.XtraEditors.LabelControl labelControl_Description;
        private DevExpress.XtraEditors.LabelControl labelControl_Version;
        private DevExpress.XtraEditors.LabelControl labelControl_SampleURL;
        private DevExpress.XtraEditors.LabelControl labelControl_URL;
        private DevExpress.XtraEditors.PanelControl panelControl_Info;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Description;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_URL;

        /// <summary>
        /// The tile and vector detail panels start null and are created lazily by InitType the
        /// first time a type of that browse kind is chosen; after that they are only shown or
        /// hidden.
        /// </summary>
        private TileMapServerUI tileUI = null;
        private VectorMapServerUI vectorUI = null;
        /// <summary>
        /// The server descriptions used to fill the type combo; null when GetServerInfos returns
        /// null, leaving the combo empty.
        /// </summary>
        private MapServerInfo[] serverInfos = null;
        /// <summary>
        /// The current connection. FlushServer creates it, a type change disposes it, and a close
        /// without OK disposes it too.
        /// </summary>
        private MapServer server = null;
        /// <summary>
        /// Set while the constructor fills the type combo, so the SelectedIndexChanged handler
        /// ignores selections made by code.
        /// </summary>
        private bool isUpdating = false;
		
        #region 构造函数
        public AddServerLayerForm()
        {
            InitializeComponent();
            // Selecting index 0 below raises SelectedIndexChanged, which the flag blocks. The
            // handler is then called once by hand, so InitType runs only after the list is
            // complete.
            this.isUpdating = true;
            this.serverInfos = MapServer.GetServerInfos();
            if (this.serverInfos != null)
            {
                foreach (MapServerInfo info in serverInfos)
                {
                    comboBoxEdit_Types.Properties.Items.Add(new MyMapServerInfo(info));
                }
            }
            if (this.comboBoxEdit_Types.Properties.Items.Count > 0)
            {
                comboBoxEdit_Types.SelectedIndex = 0;
            }
            this.isUpdating = false;
            comboBoxEdit_Types_SelectedIndexChanged(comboBoxEdit_Types, new EventArgs());
        }
        #endregion

        #region 变量、属性、事件
        /// <summary>
        /// Read after a dialog that closed with OK; in any other case the FormClosed handler has
        /// disposed the server and set this to null.
        /// </summary>
        public MapServer MapServer
        {
            get { return this.server; }
        }
        internal string ServerType
        {
            get { return this.comboBoxEdit_Types.Text; }
        }
        internal string URL
        {
            get { return this.buttonEdit_URL.Text; }
        }
        internal string Version
        {
            get { return this.comboBoxEdit_Version.Text; }
        }
        internal string User
        {
            get { return this.textEdit_User.Text; }
        }
        internal string Password
        {
            get { return this.textEdit_Password.Text; }
        }
        /// <summary>
        /// Wraps a MapServerInfo so the combo box shows its ServerType through ToString, falling
        /// back to an empty string when the wrapped info is null.
        /// </summary>
        private class MyMapServerInfo
        {
            #region 变量、属性、事件
            private MapServerInfo serverInfo = null;
            public MyMapServerInfo(MapServerInfo serverInfo)
            {
                this.serverInfo = serverInfo;
            }
            public MapServerInfo ServerInfo
            {
                get { return this.serverInfo; }
            }
            #endregion

            #region 方法
            public override string ToString()
            {
                if (this.serverInfo != null)
                {
                    return this.serverInfo.ServerType;
                }
                return "";
            }
            #endregion
        }
        #endregion

        #region 方法
        /// <summary>
        /// Clears the sample URL, versions and description first, so a null info leaves the form
        /// blank, then fills these fields from the chosen type.
        /// </summary>
        private void InitType(MyMapServerInfo info)
        {
            this.textEdit_SampleURL.Text = "";
            this.comboBoxEdit_Version.Properties.Items.Clear();
            this.memoEdit_Description.Text = "";
            this.comboBoxEdit_Version.Text = "";
            this.buttonEdit_URL.Properties.Buttons[0].Enabled = false;
            if (info != null)
            {
                this.textEdit_SampleURL.Text = info.ServerInfo.SampleURL;
                this.buttonEdit_URL.Enabled = info.ServerInfo.NeedURL;
                // If the type needs a URL, the field is enabled and emptied for the user to type
                // one. Otherwise it is disabled and prefilled with the sample URL, so URL is never
                // empty for such types.
                this.buttonEdit_URL.Text = this.buttonEdit_URL.Enabled ? "" : this.textEdit_SampleURL.Text;
                this.memoEdit_Description.Text = info.ServerInfo.Description;
                string[] versions = GetVersions(info.ServerInfo);
                this.comboBoxEdit_Version.Properties.Items.AddRange(versions);
                if (this.comboBoxEdit_Version.Properties.Items.Count > 0)
                {
                    this.comboBoxEdit_Version.SelectedIndex = 0;
                }
                // The browse button on the URL field is enabled only for the ArcGIS_IMSHttp type,
                // matched case-insensitively against its type name; that button opens the tile
                // file picker.
                this.buttonEdit_URL.Properties.Buttons[0].Enabled = string.Compare(info.ServerInfo.ServerType, MapServer.GetMapServerType(MapServerType.ArcGIS_IMSHttp),true)==0;
                // Clears any layer info left from the previous server in both panels before one of
                // them is shown.
                if (this.tileUI != null)
                {
                    this.tileUI.SetInfo(null);
                }
                if (this.vectorUI != null)
                {
                    this.vectorUI.SetInfo(null);
                }
                // Only one panel is visible at a time; on first use the matching panel is created,
                // filled into panelControl_Info and becomes the visible one.
                if (info.ServerInfo.BrowseType == MapServerBrowseType.Tile)
                {
                    if (this.vectorUI != null)
                    {
                        this.vectorUI.Visible = false;
                    }
                    if (this.tileUI != null)
                    {
                        this.tileUI.Visible = true;
                    }
                    if (this.tileUI == null)
                    {
                        this.tileUI = new TileMapServerUI();
                        this.tileUI.Dock = DockStyle.Fill;
                        this.panelControl_Info.Controls.Add(tileUI);
                    }
                }
                else
                {
                    if (this.tileUI != null)
                    {
                        this.tileUI.Visible = false;
                    }
                    if (this.vectorUI != null)
                    {
                        this.vectorUI.Visible = true;
                    }
                    if (this.vectorUI == null)
                    {
                        this.vectorUI = new VectorMapServerUI();
                        this.vectorUI.Dock = DockStyle.Fill;
                        this.panelControl_Info.Controls.Add(vectorUI);
                    }
                }
            }
        }
        /// <summary>
        /// Returns a single "Default" entry only when info is null; otherwise it returns the type's
        /// own Versions array as given.
        /// </summary>
        private string[] GetVersions(MapServerInfo info)
        {
            string[] rtn = new string[] { "Default" };
            if (info != null)
            {
                rtn = info.Versions;
            }
            return rtn;
        }
        /// <summary>
        /// Example: with type "A" connected to URL "x", editing the URL to "y" keeps the instance
        /// and just reassigns URL. Clearing the URL, or switching to type "B", disposes it and
        /// creates a fresh one. Either way URL, version and credentials are applied and ConnectData
        /// is called again.
        /// </summary>
        private void FlushServer()
        {
            MyMapServerInfo info = this.comboBoxEdit_Types.SelectedItem as MyMapServerInfo;
            if (info != null)
            {
                if (this.server != null)
                {
                    if (string.Compare(this.server.Type, this.ServerType, true) != 0 || string.IsNullOrEmpty(this.server.URL) || string.IsNullOrEmpty(this.URL))
                    {
                        this.server.Dispose();
                        this.server = null;
                    }
                }
                if (this.server == null)
                {
                    this.server = MapServer.CreateInstance(info.ServerInfo);
                }
                if (this.server != null)
                {
                    this.server.URL = this.URL;
                    this.server.CurrentVersion = this.Version;
                    this.server.SetAuthentication(this.User, this.Password);
                    this.server.ConnectData();
                }
            }
        }
        #endregion

        #region 事件
        /// <summary>
        /// A new type makes the current connection meaningless, so the server is disposed right
        /// after the fields are reset.
        /// </summary>
        private void comboBoxEdit_Types_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.isUpdating == false)
            {
                this.InitType(this.comboBoxEdit_Types.SelectedItem as MyMapServerInfo);
                if (this.server != null)
                {
                    this.server.Dispose();
                    this.server = null;
                }
            }
        }
        private void buttonEdit_URL_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            using (GDBOpenFileDialog Dlg = new GDBOpenFileDialog())
            {
                Dlg.Filter = "Tile Files(*.hdf;*.tdf)|*.hdf;*.tdf|All Files(*.*)|*.*";
                if (Dlg.ShowDialog() == DialogResult.OK)
                {
                    this.buttonEdit_URL.Text = Dlg.FileName;
                }
            }
        }
        /// <summary>
        /// Connects with the current inputs and hands the server to the panel that matches its
        /// browse type. If no server could be made, both panels get null and are cleared.
        /// </summary>
        private void simpleButton_GetInfo_Click(object sender, EventArgs e)
        {
            this.FlushServer();
            if (this.server != null)
            {
                if (this.server.BrowseType == MapServerBrowseType.Tile)
                {
                    if (this.tileUI != null)
                    {
                        this.tileUI.SetInfo(this.server);
                    }
                }
                else
                {
                    if (this.vectorUI != null)
                    {
                        this.vectorUI.SetInfo(this.server);
                    }
                }
            }
            else
            {
                if (this.tileUI != null)
                {
                    this.tileUI.SetInfo(this.server);
                }
                if (this.vectorUI != null)
                {
                    this.vectorUI.SetInfo(this.server);
                }
            }
        }
        /// <summary>
        /// FlushServer runs before validation, so MapServer reflects the latest inputs when the
        /// dialog returns OK. An empty URL is rejected only when the chosen type needs one.
        /// </summary>
        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            this.FlushServer();
            if (string.IsNullOrEmpty(this.ServerType))
            {
                RalteTec.PlugUtility.XMessageBox.Information(Plugin.Properties.Resources.String_ServetTypeNotEmpty);
                return;
            }
            bool needURL = false;
            MyMapServerInfo info = this.comboBoxEdit_Types.SelectedItem as MyMapServerInfo;
            if(info !=null &&info.ServerInfo !=null)
            {
                needURL = info.ServerInfo.NeedURL;
            }
            if(string.IsNullOrEmpty(this.URL))
            {
                if(needURL)
                {
                    RalteTec.PlugUtility.XMessageBox.Information(Plugin.Properties.Resources.String_ServetURLNotEmpty);
                    return;
                }
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        private void simpleButton_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        /// <summary>
        /// On any close other than OK, such as Cancel, Escape or the title bar button, the
        /// connection is disposed. After an OK close the server stays alive for whoever reads
        /// MapServer.
        /// </summary>
        private void AddServerLayerForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if(this.DialogResult!=DialogResult.OK)
            {
                if(this.MapServer!=null)
                {
                    this.MapServer.Dispose();
                    this.server = null;
                }
            }
        }
        #endregion
    }
}
