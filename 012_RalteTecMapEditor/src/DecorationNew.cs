/*
 * Builds one new map decoration on a private copy of the caller's MapDecoration and writes that
 * copy back only when OK succeeds. The constructor clones the caller's collection through
 * ToXML/FromXML and loads per-type defaults from DecorationDefaultParam.xml in the tool config
 * directory. Each change of the type combo box calls New, which replaces the in-progress
 * decoration with a fresh one under a temporary GUID name, applies the defaults and binds the
 * parameter and layout editors to it. OK saves both editors, validates the name, renames the
 * decoration while keeping its location and copies the whole working collection onto the caller's
 * object.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using RalteTec.GeoDataBase.Config;
using RalteTec.GeoMap;
using RalteTec.PlugUtility;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ResString = RalteTec.MapEditor.Plugin.Properties.Resources;

namespace RalteTec.MapEditor
{
    public class DecorationNew : XtraForm
    {
        /// <summary>
        /// Temporary name of the decoration being edited; a fresh GUID that is replaced by the
        /// user's name when OK is accepted.
        /// </summary>
        private string elementName = "";
        /// <summary>
        /// Working collection that receives all edits; the caller's object is only overwritten from
        /// it on OK.
        /// </summary>
        private MapDecoration mapDecoration = null;
        private MapDecoration refMapDecoration = null;
        /// <summary>
        /// Default settings per decoration type; stays empty if loading fails, and SetDefaultParam
        /// then does nothing.
        /// </summary>
        private XmlDocument defaultParam = new XmlDocument();
        private DecorationTemplateParam param = new DecorationTemplateParam();
        private DecorationTemplateLayout layout = new DecorationTemplateLayout();
        /// <summary>
        /// Decoration currently being built; replaced on every type change and null when the chosen
        /// text matches none of the known labels.
        /// </summary>
        private Decoration newDecoration = null;

        public DecorationNew(MapDecoration mapDecoration)
        {
            InitializeComponent();
            // Subscribed before any Init, so whenever the parameter editor swaps its control the
            // new one is shown in the parameter group.
            param.ControlChanged += OnParamControlChanged;
            this.mapDecoration = new MapDecoration();
            // The copy is rebuilt from the caller's XML, so cancelling or failing validation
            // leaves the caller's collection as it was.
            this.mapDecoration.FromXML(mapDecoration.ToXML());
            this.refMapDecoration = mapDecoration;
            this.elementName = Guid.NewGuid().ToString();

            try
            {
                this.defaultParam.Load(System.IO.Path.Combine(
                    EnvConfig.GetConfigDirectory(SysConfigDirType.Tool), 
                    "DecorationDefaultParam.xml" ));
            }
            catch(Exception ee)
            {
                // A missing or malformed defaults file is only written to the console; the dialog
                // still opens, without defaults.
                Console.Write(ee.ToString());
            }
            // Setting the index raises SelectedIndexChanged, which runs New, so the dialog opens
            // with a decoration of the second listed type already created.
            this.comboBoxEdit_Type.SelectedIndex = 1;
        }

        private void New(String type)
        {
            if (this.mapDecoration == null)
                return;

            // The previous attempt is taken out of the working collection and disposed first, so
            // at most one temporary decoration lives in it.
            if (this.newDecoration != null)
            {
                this.mapDecoration.Remove(newDecoration.Name);
                this.newDecoration.Dispose();
                this.newDecoration = null;
            }

            // Any text that is not one of these labels returns here, with the old decoration
            // already removed and newDecoration left null.
            if (String.Compare(type, "图框") == 0)
                this.newDecoration = new DecorationMapFrame();
            else if (String.Compare(type, "文本") == 0)
                this.newDecoration = new DecorationText();
            else if (String.Compare(type, "标题") == 0)
                this.newDecoration = new DecorationTitle();
            else if (String.Compare(type, "接图表") == 0)
                this.newDecoration = new DecorationLinkTable();
            else if (String.Compare(type, "直线比例尺") == 0)
                this.newDecoration = new DecorationScaleBar();
            else if (String.Compare(type, "坡度尺") == 0)
                this.newDecoration = new DecorationSlopeScale();
            else
                return;
            
            // Defaults are loaded before the name is set, so whatever FromXML reads, the
            // decoration ends up under the temporary GUID name.
            SetDefaultParam();
            this.newDecoration.Name = this.elementName;
            // The editors are rebound only when Add reports a positive result.
            if (this.mapDecoration.Add(this.newDecoration) > 0)
            {
                this.param.Init(mapDecoration, newDecoration.Name);
                this.layout.Init(mapDecoration, newDecoration.Name);
                this.layout.ExpandAll();
            }
        }

        private void SetDefaultParam()
        {
            if (this.newDecoration == null || this.defaultParam.DocumentElement == null)
                return;

            // Takes the first decoration child whose type attribute equals the decoration's Type;
            // for example, Type "X" gives decoration[@type='X']. If nothing matches, the
            // constructor values stay.
            XmlElement element  = this.defaultParam.DocumentElement.SelectSingleNode(
                String.Format("decoration[@type='{0}']", this.newDecoration.Type)) as XmlElement;

            if (element == null)
                return;

            this.newDecoration.FromXML(element.OuterXml);
        }

        private void OnParamControlChanged()
        {
            this.groupControl_Parameter.Controls.Clear();
            this.groupControl_Parameter.Controls.Add(this.param.Control);
            this.param.Control.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// The constructor has already run New through the combo box, so the editors' controls
        /// normally exist by the time the form loads.
        /// </summary>
        private void DecorationNew_Load(object sender, EventArgs e)
        {
            if (this.param.Control != null)
            {
                this.groupControl_Parameter.Controls.Add(this.param.Control);
                this.param.Control.Dock = DockStyle.Fill;
            }

            if (this.layout.Control != null)
            {
                this.groupControl_Location.Controls.Add(this.layout.Control);
                this.layout.Control.Dock = DockStyle.Fill;
            }
        }

        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            if (this.textEdit_Name.Text.Length <= 0)
            {
                XMessageBox.Information(ResString.String_NotEmptyName);
                return;
            }

            // The lookup runs against the working copy, which holds the caller's decorations plus
            // the temporary one, so any name already in use is refused.
            if (this.mapDecoration.Get(this.textEdit_Name.Text) != null)
            {
                XMessageBox.Information(ResString.String_NeedRename);
                return;
            }

            if (this.newDecoration != null)
            {
				double x = 0, y = 0;
				string hAlign = "";
				string vAlign = "";
				string hId = "";
				string vId = "";
				double hDist = 0, vDist = 0;
				string hExType = "";
				string vExType = "";
				string hExId = "";
				string vExId = "";
				double hExMin = 0, hExMax = 0;
                byte direction = 0;

                // Both editors write their values back first, so GetLocation reads what the user
                // entered.
                this.layout.Save();
                this.param.Save();

                // Reads the location under the temporary name before it is removed; ok greater
                // than zero means the values are reapplied after renaming.
                int ok = this.mapDecoration.GetLocation(this.newDecoration.Name, 
					out x, out y, out hAlign, out vAlign, out hId, out vId, out hDist, out vDist,
					out hExType, out vExType, out hExId, out vExId, out hExMin, out hExMax, out direction);

				// An empty alignment or reference value marks the placement as incomplete; the
				// user may still go on, and any answer other than OK keeps the dialog open.
				if (hAlign.Length <= 0 || vAlign.Length <= 0 || hId.Length <= 0 || vId.Length <= 0
					|| hExType.Length <= 0 || vExType.Length <= 0 || hExId.Length <= 0 || vExId.Length <= 0)
				{
					if (XMessageBox.Question(ResString.String_NewInfoNotFull) != DialogResult.OK)
                        return;
				}

                // The rename is a remove and re-add, after which the location read earlier is set
                // again under the new name.
                this.mapDecoration.Remove(this.newDecoration.Name);
                this.newDecoration.Name = this.textEdit_Name.Text;
                this.mapDecoration.Add(this.newDecoration);

                if (ok > 0)
                    this.mapDecoration.SetLocation(this.newDecoration.Name,
						x, y, hAlign, vAlign, hId, vId, hDist, vDist,
						hExType, vExType, hExId, vExId, hExMin, hExMax, direction);

                this.refMapDecoration.FromXML(this.mapDecoration.ToXML());
            }

            // If no decoration was created, the dialog still closes with OK and the caller's
            // collection is unchanged.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void simpleButton_Cancel_Click(object sender, EventArgs e)
        {
            if (this.newDecoration != null)
                this.mapDecoration.Remove(this.newDecoration.Name);
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void comboBoxEdit_Type_SelectedValueChanged(object sender, EventArgs e)
        {
            New(this.comboBoxEdit_Type.SelectedItem as String);
        }

        private void DecorationNew_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Disposing after OK is fine because the caller's collection was rebuilt from XML text
            // rather than from these objects.
            if (this.newDecoration != null)
            {
                this.newDecoration.Dispose();
                this.newDecoration = null;
            }

            if (this.mapDecoration != null)
            {
                this.mapDecoration.Dispose();
                this.mapDecoration = null;
            }
        }

        #region Windows 窗体设计器生成的代码
        private System.ComponentModel.IContainer components = null;
        private LabelControl labelControl1;
        private ComboBoxEdit comboBoxEdit_Type;
        private LabelControl labelControl2;
        private TextEdit textEdit_Name;
        private SimpleButton simpleButton_OK;
        private SimpleButton simpleButton_Cancel;
        private GroupControl groupControl_Parameter;
        private GroupControl groupControl_Location;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The six combo entries come from resources; their text must equal the labels compared in
        /// New.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DecorationNew));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Type = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Name = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl_Parameter = new DevExpress.XtraEditors.GroupControl();
            this.groupControl_Location = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Type.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Parameter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Location)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // comboBoxEdit_Type
            // 
            resources.ApplyResources(this.comboBoxEdit_Type, "comboBoxEdit_Type");
            this.comboBoxEdit_Type.Name = "comboBoxEdit_Type";
            this.comboBoxEdit_Type.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_Type.Properties.Buttons"))))});
            this.comboBoxEdit_Type.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEdit_Type.Properties.Items"),
            resources.GetString("comboBoxEdit_Type.Properties.Items1"),
            resources.GetString("comboBoxEdit_Type.Properties.Items2"),
            resources.GetString("comboBoxEdit_Type.Properties.Items3"),
            resources.GetString("comboBoxEdit_Type.Properties.Items4"),
            resources.GetString("comboBoxEdit_Type.Properties.Items5")});
            this.comboBoxEdit_Type.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEdit_Type.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_Type_SelectedValueChanged);
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // textEdit_Name
            // 
            resources.ApplyResources(this.textEdit_Name, "textEdit_Name");
            this.textEdit_Name.Name = "textEdit_Name";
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
            // groupControl_Parameter
            // 
            resources.ApplyResources(this.groupControl_Parameter, "groupControl_Parameter");
            this.groupControl_Parameter.Name = "groupControl_Parameter";
            // 
            // groupControl_Location
            // 
            resources.ApplyResources(this.groupControl_Location, "groupControl_Location");
            this.groupControl_Location.Name = "groupControl_Location";
            // 
            // DecorationNew
            // 
            this.AcceptButton = this.simpleButton_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.groupControl_Location);
            this.Controls.Add(this.groupControl_Parameter);
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.textEdit_Name);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.comboBoxEdit_Type);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DecorationNew";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DecorationNew_FormClosed);
            this.Load += new System.EventHandler(this.DecorationNew_Load);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Type.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Parameter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Location)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
