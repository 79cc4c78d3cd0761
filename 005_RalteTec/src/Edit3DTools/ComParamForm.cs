/*
 * Holds the editing snap and point-move settings in a single dialog instance and stores them in an
 * XML file. InitSanpParamForm creates the one instance, GetSingle hands it out, and callers read
 * the settings through read-only properties. On Load the radius is reset to 10 and the file path
 * is built from the configured project folder, or the startup folder if that folder is missing.
 * LoadParam then copies the saved attributes into the fields and editors. OK copies the editors
 * back into the fields, parses the radius, rewrites the file through SaveParam, sends message 1
 * and closes; Cancel or Esc closes without changing fields or file.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Globalization;
using RalteTec.Geologic.Model.ObjCls;

namespace RalteTec.Edit3DTools
{
    using System.IO;

    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.XtraEditors.Mask;

    /// <summary>
    /// The fields are the values callers use, and only LoadParam and the OK handler change them, so
    /// while the dialog is open the check boxes can differ from what the properties report.
    /// </summary>
    public class ComParamForm : XtraForm
    {
        //捕捉参数母版 true 为同时捕捉
        private bool catchHead;
        private bool catchNode;
        private bool catchMiddle;
        private bool catchBoundary;
        /// <summary>
        /// Its check box is created disabled, so the user cannot change this flag, but it is still
        /// loaded from the file and written back like the others.
        /// </summary>
        private bool catchSurface;
        //默认捕捉半径10
        private double catchR = 10;
        //处理线
        private bool dealLineTop;
        //面的公共点
        private bool dealSurfacePntTop;
        //边界锁定
        private bool lockBoundary;
        //显示辅助点
        private bool bshowAssistDot;

        #region 属性
        /// <summary>
        /// Read-only views of the fields; they give the last confirmed or loaded values, not the
        /// live states of the check boxes.
        /// </summary>
        public bool CatchHead
        {
            get { return this.catchHead; }
        }

        public bool CatchNode
        {
            get { return this.catchNode; }
        }
        public bool CatchMiddle
        {
            get { return catchMiddle; }
        }
        public bool CatchBoundary
        {
            get { return this.catchBoundary; }
        }
        public bool CatchSurface
        {
            get { return this.catchSurface; }
        }
        public bool DealLineEndPntTop
        {
            get { return this.dealLineTop; }
        }
        public bool LockBoundary
        {
            get { return this.lockBoundary; }
        }
        public bool DealSurfaceComPnt
        {
            get { return this.dealSurfacePntTop; }
        }
        public double CatchR
        {
            get { return this.catchR; }
        }
        public bool BShowAssistDot
        {
            get { return this.bshowAssistDot; }
        }
        #endregion

        //单例对象
        private static ComParamForm SingleObj;


        /// <summary>
        /// 构造函数
        /// </summary>
        private ComParamForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the instance only when none exists; GetSingle returns null until this has run,
        /// and again after the instance is disposed, because Dispose clears SingleObj.
        /// </summary>
        public static void InitSanpParamForm()
        {
            if (SingleObj == null)
            {
                SingleObj = new ComParamForm();
            }
        }

        /// <summary>
        /// Returns null if InitSanpParamForm has not been called or the instance has been disposed,
        /// so callers must initialise first or check for null.
        /// </summary>
        public static ComParamForm GetSingle()
        {
            return SingleObj;
        }


        private void simpleButton1_Click(object sender, EventArgs e)
        {
            //保存参数
              catchHead = checkEditHead.Checked;
              catchNode = checkEditNode.Checked;
              catchMiddle = checkEditMiddle.Checked;
              catchBoundary = checkEditBoundary.Checked;
              catchSurface = checkEditSurfaceInterPnt.Checked;
              dealLineTop = checkEditDealLineTop.Checked;
              lockBoundary = checkEditDealBoundary.Checked;
              dealSurfacePntTop = checkEditDealSPnt.Checked;
              bshowAssistDot = checkEditAssistShow.Checked;
              // The box is parsed with the invariant culture, so "12.5" gives 12.5; text the mask
              // allows but that does not parse, such as a lone ".", falls back to 10.
              if (!Double.TryParse(textEdit1.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out this.catchR))
             {
                 this.catchR = 10;
             }
             //持久化
            this.SaveParam();
            //发通知消息
            MessageClass.SendMessage(1);
            //关闭窗口
            this.DialogResult = DialogResult.OK;
            // Fields and file are updated before the notification is sent, so code run by it that
            // reads the properties gets the new values; closing then ends the dialog with OK.
            this.Close();
        }

        /// <summary>
        /// The radius and its text box are reset to 10 before the file is read, so a file without a
        /// radius attribute shows 10.0.
        /// </summary>
        private void ComParamForm_Load(object sender, EventArgs e)
        {
            this.catchR = 10;
            this.textEdit1.Text = this.catchR.ToString("0.0", CultureInfo.InvariantCulture);
            //
            GeoMappingCfg gisConfig = new GeoMappingCfg();
            this.mapGlobeinfo = new Geo_MapGlobeInfo();
            // mapGlobeinfo is passed by ref, so GetGMGC may replace it; if it ends up null no path
            // is built, nothing is loaded and the editors keep their current states.
            gisConfig.GetGMGC(ref this.mapGlobeinfo);
            if (this.mapGlobeinfo != null)
            {
                this.Filepath = this.mapGlobeinfo.szCurPrjPath;
                this.DirectoryPath = this.Filepath;
                // When the project folder does not exist the file is looked for in the
                // application's startup folder instead; DirectoryPath keeps the project folder
                // either way.
                if (!Directory.Exists(this.DirectoryPath))
                {
                    this.Filepath = Application.StartupPath;
                }
                // The file name is appended with a backslash separator, so Filepath names that
                // file inside whichever folder was chosen above.
                this.Filepath += @"\编辑工具.xml";
                this.LoadParam();
            }
        }

        //加载历史
        public void LoadParam()
        {
            // When the file is missing nothing is read, and the fields and editors keep their
            // current values.
            if (File.Exists(this.Filepath))
            {
                XmlTextReader reader;
                try
                {
                    reader = new XmlTextReader(this.Filepath);
                    // With no resolver the reader does not fetch external resources such as a DTD
                    // referenced by the file.
                    reader.XmlResolver = null;
                }
                catch (FileNotFoundException e)
                {
                    MessageBox.Show(e.Message);
                    return;
                }
                catch (DirectoryNotFoundException de)
                {
                    MessageBox.Show(de.Message);
                    return;
                }
                if (reader == null)
                    return;
                try
                {
                    while (reader.Read())
                    {
                        switch (reader.NodeType)
                        {
                            case XmlNodeType.Element:
                                {
                                    // Every element with this name is read, wherever it sits in
                                    // the document; if there are several, attributes of later ones
                                    // overwrite values from earlier ones.
                                    if (reader.Name == "捕捉参数")
                                    {
                                        // Each known attribute updates both its field and its
                                        // editor; an absent attribute leaves both unchanged, and
                                        // unknown attributes are skipped.
                                        while (reader.MoveToNextAttribute())
                                        {

                                            if (reader.Name == "捕捉端点")
                                            {
                                                if (!Boolean.TryParse(reader.Value, out this.catchHead))
                                                {
                                                    // Unparsable snap flags fall back to true, while the
                                                    // point-move and assist-dot flags below fall back to
                                                    // false; Boolean.TryParse accepts the True and False
                                                    // text that SaveParam writes.
                                                    this.catchHead = true;
                                                }
                                                this.checkEditHead.Checked = this.catchHead;
                                            }
                                            else if (reader.Name == "捕捉节点")
                                            {
                                                if (!Boolean.TryParse(reader.Value, out this.catchNode))
                                                {
                                                    this.catchNode = true;
                                                }
                                                this.checkEditNode.Checked = this.catchNode;
                                            }
                                            else if (reader.Name == "捕捉中点")
                                            {
                                                if (!Boolean.TryParse(reader.Value, out this.catchMiddle))
                                                {
                                                    this.catchMiddle = true;
                                                }
                                                this.checkEditMiddle.Checked = this.catchMiddle;
                                            }
                                            else if (reader.Name == "捕捉边界点")
                                            {
                                                if (!Boolean.TryParse(reader.Value, out this.catchBoundary))
                                                {
                                                    this.catchBoundary = true;
                                                }
                                                this.checkEditBoundary.Checked = this.catchBoundary;
                                            }
                                            else if (reader.Name == "捕捉面内点")
                                            {
                                                if (!Boolean.TryParse(reader.Value, out this.catchSurface))
                                                {
                                                    this.catchSurface = true;
                                                }
                                                this.checkEditSurfaceInterPnt.Checked = this.catchSurface;
                                            }
                                            else if (reader.Name == "捕捉半径")
                                            {
                                                // This parse uses the current culture, the same one
                                                // SaveParam writes the radius in; the box then shows
                                                // the value with one decimal in invariant form, so
                                                // 10 appears as 10.0.
                                                if (!Double.TryParse(reader.Value, out this.catchR))
                                                {
                                                    this.catchR = 10;
                                                }
                                                this.textEdit1.Text = this.catchR.ToString("0.0", CultureInfo.InvariantCulture);
                                            }
                                            else if (reader.Name == "处理线端点一致性")
                                            {
                                                if (!Boolean.TryParse(reader.Value, out this.dealLineTop))
                                                {
                                                    this.dealLineTop = false;
                                                }
                                                this.checkEditDealLineTop.Checked = this.dealLineTop;
                                            }
                                            else if (reader.Name == "边界锁定")
                                            {
                                                if (!Boolean.TryParse(reader.Value, out this.lockBoundary))
                                                {
                                                    this.lockBoundary = false;
                                                }
                                                this.checkEditDealBoundary.Checked = this.lockBoundary;
                                            }
                                            else if (reader.Name == "处理面公共点一致性")
                                            {
                                                if (!Boolean.TryParse(reader.Value, out this.dealSurfacePntTop))
                                                {
                                                    this.dealSurfacePntTop = false;
                                                }
                                                this.checkEditDealSPnt.Checked = this.dealSurfacePntTop;
                                            }
                                            else if (reader.Name == "显示辅助点")
                                            {
                                                if (!Boolean.TryParse(reader.Value, out this.bshowAssistDot))
                                                {
                                                    this.bshowAssistDot = false;
                                                }
                                                this.checkEditAssistShow.Checked = this.bshowAssistDot;
                                            }
                                            else { continue; }
                                        }


                                    }
                                    break;
                                }
                            case XmlNodeType.Attribute:
                                {
                                    break;
                                }
                            default:
                                {
                                    break;
                                }
                        }
                    }
                }
                catch (XmlException)
                {
                    //没什么办法 
                }
                finally
                {
                    // The reader is closed whether reading finished or an XmlException stopped it;
                    // values applied before the error stay in the fields and editors.
                    reader.Close();
                }
            }
        }

        //保存
        public void SaveParam()
        {
            // Writes the current field values into the 捕捉参数 element under the 编辑工具 root, keeping
            // any other content under that root in an existing file.
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            XmlNode root = null;
            if (File.Exists(this.Filepath))
            {
                try
                {
                    // If the existing file cannot be parsed, it is left as it is and nothing is
                    // saved this time.
                    xmldoc.Load(this.Filepath);
                }
                catch (XmlException)
                {
                    return;
                }
                // A bare name in SelectSingleNode matches only a document element called 编辑工具, so
                // any other root leaves root null.
                root = xmldoc.SelectSingleNode("编辑工具");
            }
            else
            {
                XmlNode xmldecl;
                // A new file gets an XML declaration node placed ahead of the root element.
                xmldecl = xmldoc.CreateNode(XmlNodeType.XmlDeclaration, "", "");
                xmldoc.AppendChild(xmldecl);
            }
            if (root == null)
            {
                try
                {
                    root = xmldoc.CreateNode(XmlNodeType.Element, "编辑工具", null);
                }
                catch (ArgumentException)
                {
                    return;
                }
                // If the existing file had a different root, that element and everything under it
                // are removed and replaced by a new empty 编辑工具 root.
                if (xmldoc.DocumentElement != null)
                    xmldoc.RemoveChild(xmldoc.DocumentElement);
                xmldoc.AppendChild(root);
            }

            Boolean iscreate = false;
            // Only the first 捕捉参数 child is updated; its attributes are overwritten in place, so
            // any other attributes on it remain.
            foreach (XmlNode node in root.ChildNodes)
            {
                XmlElement elem = node as XmlElement;
                if (elem != null && elem.Name == "捕捉参数")
                {
                    iscreate = true;
                    try
                    {
                        // Booleans are written as True or False by ToString, which LoadParam reads
                        // back.
                        elem.SetAttribute("捕捉端点", this.catchHead.ToString());
                        elem.SetAttribute("捕捉节点", this.catchNode.ToString());
                        elem.SetAttribute("捕捉中点", this.catchMiddle.ToString());
                        elem.SetAttribute("捕捉边界点", this.catchBoundary.ToString());
                        elem.SetAttribute("捕捉面内点", this.catchSurface.ToString());
                        elem.SetAttribute("捕捉半径", this.catchR.ToString());
                        elem.SetAttribute("处理线端点一致性", this.dealLineTop.ToString());
                        elem.SetAttribute("边界锁定", this.lockBoundary.ToString());
                        elem.SetAttribute("处理面公共点一致性", this.dealSurfacePntTop.ToString());
                        elem.SetAttribute("显示辅助点", this.bshowAssistDot.ToString());
                    }
                    catch (XmlException)
                    {
                        return;
                    }
                    break;
                }
            }
            // With no matching child, a new element with the same ten attributes is appended as
            // the last child of the root.
            if (!iscreate)
            {
                XmlElement node;
                node = xmldoc.CreateElement("捕捉参数");
                if (node != null)
                {
                    try
                    {
                        node.SetAttribute("捕捉端点", this.catchHead.ToString());
                        node.SetAttribute("捕捉节点", this.catchNode.ToString());
                        node.SetAttribute("捕捉中点", this.catchMiddle.ToString());
                        node.SetAttribute("捕捉边界点", this.catchBoundary.ToString());
                        node.SetAttribute("捕捉面内点", this.catchSurface.ToString());
                        node.SetAttribute("捕捉半径", this.catchR.ToString());
                        node.SetAttribute("处理线端点一致性", this.dealLineTop.ToString());
                        node.SetAttribute("边界锁定", this.lockBoundary.ToString());
                        node.SetAttribute("处理面公共点一致性", this.dealSurfacePntTop.ToString());
                        node.SetAttribute("显示辅助点", this.bshowAssistDot.ToString());
                    }
                    catch (XmlException)
                    {
                        return;
                    }
                }
                root.AppendChild(node);
            }
            //保存
            try
            {
                // Save overwrites the file at Filepath; an XmlException here goes on to the
                // caller, and from the OK button that means the notification and Close are not
                // reached.
                xmldoc.Save(this.Filepath);
            }
            catch (XmlException xe)
            {
                throw xe;
            }
        }


        /// <summary>
        /// Cancel leaves the fields and the file untouched, so the properties keep their previous
        /// values.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void ComParamForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 27 is the Esc character; KeyPreview is set in InitializeComponent, so the form
            // receives the key even when a child editor has focus.
            if (e.KeyChar == 27)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        //释放资源
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Clearing SingleObj lets InitSanpParamForm build a new instance after this one is
            // disposed, and makes GetSingle return null until then.
            SingleObj = null;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out three groups (snap types with the radius box and assist-dot option, line
        /// point-move and surface point-move options) and wires the OK, Cancel, Load and KeyPress
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.checkEditAssistShow = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.checkEditSurfaceInterPnt = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditBoundary = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditMiddle = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditNode = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditHead = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.checkEditDealLineTop = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.checkEditDealSPnt = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditDealBoundary = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAssistShow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSurfaceInterPnt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditBoundary.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMiddle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditNode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHead.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDealLineTop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDealSPnt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDealBoundary.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.checkEditAssistShow);
            this.groupControl1.Controls.Add(this.textEdit1);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.checkEditSurfaceInterPnt);
            this.groupControl1.Controls.Add(this.checkEditBoundary);
            this.groupControl1.Controls.Add(this.checkEditMiddle);
            this.groupControl1.Controls.Add(this.checkEditNode);
            this.groupControl1.Controls.Add(this.checkEditHead);
            this.groupControl1.Location = new System.Drawing.Point(2, 4);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(306, 88);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "捕捉类型";
            // 
            // checkEditAssistShow
            // 
            this.checkEditAssistShow.Location = new System.Drawing.Point(10, 60);
            this.checkEditAssistShow.Name = "checkEditAssistShow";
            this.checkEditAssistShow.Properties.Caption = "辅助点";
            this.checkEditAssistShow.Size = new System.Drawing.Size(75, 19);
            this.checkEditAssistShow.TabIndex = 7;
            // 
            // textEdit1
            // 
            this.textEdit1.Location = new System.Drawing.Point(199, 59);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.Mask.EditMask = "[0-9]*\\.[0-9]*";
            this.textEdit1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textEdit1.Properties.Mask.ShowPlaceHolders = false;
            this.textEdit1.Size = new System.Drawing.Size(54, 21);
            this.textEdit1.TabIndex = 6;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(135, 62);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 14);
            this.labelControl1.TabIndex = 5;
            this.labelControl1.Text = "捕捉半径：";
            // 
            // checkEditSurfaceInterPnt
            // 
            this.checkEditSurfaceInterPnt.Enabled = false;
            this.checkEditSurfaceInterPnt.Location = new System.Drawing.Point(229, 30);
            this.checkEditSurfaceInterPnt.Name = "checkEditSurfaceInterPnt";
            this.checkEditSurfaceInterPnt.Properties.Caption = "面内点";
            this.checkEditSurfaceInterPnt.Size = new System.Drawing.Size(60, 19);
            this.checkEditSurfaceInterPnt.TabIndex = 4;
            // 
            // checkEditBoundary
            // 
            this.checkEditBoundary.Location = new System.Drawing.Point(165, 30);
            this.checkEditBoundary.Name = "checkEditBoundary";
            this.checkEditBoundary.Properties.Caption = "边界点";
            this.checkEditBoundary.Size = new System.Drawing.Size(60, 19);
            this.checkEditBoundary.TabIndex = 3;
            // 
            // checkEditMiddle
            // 
            this.checkEditMiddle.Location = new System.Drawing.Point(114, 30);
            this.checkEditMiddle.Name = "checkEditMiddle";
            this.checkEditMiddle.Properties.Caption = "中点";
            this.checkEditMiddle.Size = new System.Drawing.Size(48, 19);
            this.checkEditMiddle.TabIndex = 2;
            // 
            // checkEditNode
            // 
            this.checkEditNode.Location = new System.Drawing.Point(61, 30);
            this.checkEditNode.Name = "checkEditNode";
            this.checkEditNode.Properties.Caption = "节点";
            this.checkEditNode.Size = new System.Drawing.Size(51, 19);
            this.checkEditNode.TabIndex = 1;
            // 
            // checkEditHead
            // 
            this.checkEditHead.Location = new System.Drawing.Point(10, 30);
            this.checkEditHead.Name = "checkEditHead";
            this.checkEditHead.Properties.Caption = "端点";
            this.checkEditHead.Size = new System.Drawing.Size(49, 19);
            this.checkEditHead.TabIndex = 0;
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.checkEditDealLineTop);
            this.groupControl2.Location = new System.Drawing.Point(2, 97);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(306, 52);
            this.groupControl2.TabIndex = 1;
            this.groupControl2.Text = "线上移点";
            // 
            // checkEditDealLineTop
            // 
            this.checkEditDealLineTop.Location = new System.Drawing.Point(9, 26);
            this.checkEditDealLineTop.Name = "checkEditDealLineTop";
            this.checkEditDealLineTop.Properties.Caption = "公共端点一致性处理(T)";
            this.checkEditDealLineTop.Size = new System.Drawing.Size(153, 19);
            this.checkEditDealLineTop.TabIndex = 2;
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.checkEditDealSPnt);
            this.groupControl3.Controls.Add(this.checkEditDealBoundary);
            this.groupControl3.Location = new System.Drawing.Point(2, 155);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(306, 52);
            this.groupControl3.TabIndex = 2;
            this.groupControl3.Text = "面上移点";
            // 
            // checkEditDealSPnt
            // 
            this.checkEditDealSPnt.Location = new System.Drawing.Point(128, 26);
            this.checkEditDealSPnt.Name = "checkEditDealSPnt";
            this.checkEditDealSPnt.Properties.Caption = "公共点一致性处理(T)";
            this.checkEditDealSPnt.Size = new System.Drawing.Size(140, 19);
            this.checkEditDealSPnt.TabIndex = 1;
            // 
            // checkEditDealBoundary
            // 
            this.checkEditDealBoundary.Location = new System.Drawing.Point(9, 26);
            this.checkEditDealBoundary.Name = "checkEditDealBoundary";
            this.checkEditDealBoundary.Properties.Caption = "边界锁定(L)";
            this.checkEditDealBoundary.Size = new System.Drawing.Size(89, 19);
            this.checkEditDealBoundary.TabIndex = 0;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(152, 213);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(75, 23);
            this.simpleButton1.TabIndex = 3;
            this.simpleButton1.Text = "确定";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(233, 213);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(75, 23);
            this.simpleButton2.TabIndex = 4;
            this.simpleButton2.Text = "取消";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(259, 62);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(24, 14);
            this.labelControl2.TabIndex = 8;
            this.labelControl2.Text = "像素";
            // 
            // ComParamForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(313, 240);
            this.Controls.Add(this.simpleButton2);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ComParamForm";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "编辑参数";
            this.Load += new System.EventHandler(this.ComParamForm_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ComParamForm_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAssistShow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSurfaceInterPnt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditBoundary.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMiddle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditNode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHead.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDealLineTop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDealSPnt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDealBoundary.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Path of the settings file, set in the Load handler; while it is null LoadParam does
        /// nothing, since File.Exists returns false for null.
        /// </summary>
        private String Filepath;
        /// <summary>
        /// Project folder taken from the configuration, kept even when Filepath falls back to the
        /// startup folder.
        /// </summary>
        private String DirectoryPath;
        /// <summary>
        /// Configuration object passed to GetGMGC in the Load handler; its current project path
        /// decides where the settings file lives.
        /// </summary>
        private Geo_MapGlobeInfo mapGlobeinfo;
        private GroupControl groupControl1;
        private GroupControl groupControl2;
        private GroupControl groupControl3;
        private CheckEdit checkEditDealBoundary;
        private CheckEdit checkEditDealSPnt;
        private CheckEdit checkEditDealLineTop;
        private SimpleButton simpleButton1;
        private SimpleButton simpleButton2;
        private CheckEdit checkEditNode;
        private CheckEdit checkEditHead;
        private CheckEdit checkEditMiddle;
        private CheckEdit checkEditSurfaceInterPnt;
        private CheckEdit checkEditBoundary;
        private LabelControl labelControl1;
        private TextEdit textEdit1;
        private CheckEdit checkEditAssistShow;
        private LabelControl labelControl2;
    }
}
