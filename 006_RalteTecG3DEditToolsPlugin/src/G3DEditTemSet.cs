/*
 * A single shared dialog collects a geodatabase URL and the names of three helper feature classes
 * (line, surface, entity), pre-filled from "编辑工具.xml" in the current project folder or the
 * application startup folder. On OK it opens each class by name or creates it in the database,
 * registers any class not yet loaded as a layer in the host scene, writes the settings back to the
 * XML file and closes. The opened classes stay in public fields for other code until CloseData
 * releases them. An optional attribute structure for the entity class is picked in a modeless
 * GetFields dialog and applied when that class is created or opened.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using RalteTec.Geologic.Model.ObjCls;
using RalteTec.Geologic.Map;
using RalteTec.GeoDataBase;
using RalteTec.G3DMappingBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.PluginEngine;

namespace RalteTec.G3DEditTools.Plugin
{
    /// <summary>
    /// 辅助数据设置界面类
    /// </summary>
    public partial class G3DEditTemSet : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The one instance handed out by CreateTemForm; being static, it and its field values,
        /// including opened feature classes and needUpdate, persist between uses of the dialog.
        /// </summary>
        static   G3DEditTemSet SingleSetForm = null;
        /// <summary>
        /// Host application; when it is null, OK still opens or creates the classes but skips
        /// adding them to the scene. It is also passed to GetFields and GetActiveLayer.
        /// </summary>
        public IApplication App = null;

        public G3DEditTemSet()
        {
            InitializeComponent();
            // The handles start empty so that the first OK press opens or creates each class;
            // later presses reuse whatever is still held here.
            tLineFcls = null;
            tSurfaceFcls = null;
            tEntityFcls = null;
        }
        /// <summary>
        /// 创建工程设置界面
        /// </summary>
        /// <returns></returns>
        public static G3DEditTemSet CreateTemForm()
        {
            // Created lazily on first call; every later call returns that same object, so text box
            // contents and other state carry over.
            if (SingleSetForm == null)
            {
                SingleSetForm = new G3DEditTemSet();
            }
            return SingleSetForm;
        }
        /// <summary>
        /// 获取当前设置界面对象
        /// </summary>
        public static G3DEditTemSet TemSetForm
        {
            get
            {
                return SingleSetForm;
            }
        }
        /// <summary>
        /// 方法说明：CloseData（关闭当前要素类）
        /// </summary>
        /// <returns></returns>
        public void CloseData()
        {
            // Each handle is closed, disposed and nulled on its own, so any mix of null fields, or
            // a second call, is harmless. Nulling them also makes the next OK press reopen the
            // classes from the box names.
            if (tLineFcls != null)
            {
                tLineFcls.Close();
                tLineFcls.Dispose();
                tLineFcls = null;
            }
            if (tSurfaceFcls != null)
            {
                tSurfaceFcls.Close();
                tSurfaceFcls.Dispose();
                tSurfaceFcls = null;
            }
            if (tEntityFcls != null)
            {
                tEntityFcls.Close();
                tEntityFcls.Dispose();
                tEntityFcls = null;
            }
            
        }

        /// <summary>
        /// These four copies of the text boxes are filled when OK is pressed (GDBPath also by the
        /// database picker) and read through lineStr, surfaceStr, entityStr and gdbPath; before
        /// that they are null.
        /// </summary>
        private string LineName;
        private string SurfaceName;
        private string EntityName;
        private string GDBPath;
        /// <summary>
        /// Set by the line, surface and entity handlers and released by CloseData; the entity
        /// handle is reset to null when its field structure is rejected.
        /// </summary>
        public SFeatureCls tLineFcls;
        public SFeatureCls tSurfaceFcls;
        public SFeatureCls tEntityFcls;

        /// <summary>
        /// 方法说明：G3DEditTemSet_Load（加载窗口）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void G3DEditTemSet_Load(object sender, EventArgs e)
        {
            // The global mapping configuration supplies the current database URL and project path;
            // the URL is shown first and replaced if the settings file holds a URL attribute.
            GeoMappingCfg geoMapMap = new GeoMappingCfg();
            mapGlobeinfo = new Geo_MapGlobeInfo();
            geoMapMap.GetGMGC(ref mapGlobeinfo);
            textBoxDGB.Text = mapGlobeinfo.szCurGDBURL;
            Filepath = mapGlobeinfo.szCurPrjPath;
            DirectoryPath = Filepath;
            // Directory.Exists is false for a missing, null or empty path, so in those cases the
            // settings file is looked for in the application startup folder instead.
            bool isexist = System.IO.Directory.Exists(DirectoryPath);
            if (!isexist)
            {
                Filepath = System.Windows.Forms.Application.StartupPath;
            }
            // A folder P yields the settings path P\编辑工具.xml; SaveParam later writes to this same
            // path.
            Filepath = Filepath + "\\编辑工具.xml";
            if (File.Exists(Filepath))
            {
                // If the file cannot be located, a message is shown and the boxes keep their
                // current contents apart from the URL set above.
                XmlTextReader reader = null;
                try
                {
                    reader = new XmlTextReader(Filepath);
                }
                catch (FileNotFoundException ex)
                {
                    MessageBox.Show(ex.Message, "提示");
                    return;
                }
                catch (DirectoryNotFoundException ex)
                {
                    MessageBox.Show(ex.Message, "提示");
                    return;
                }
                if (reader == null)
                {
                    return;
                }
                // With no resolver, the reader does not fetch external entities or DTDs referenced
                // by the file.
                reader.XmlResolver = null;
                try
                {
                // Every "编辑工具辅助数据" element is read and its attributes overwrite the boxes, so with
                // several such elements the last one wins. A missing attribute leaves its box
                // unchanged, and other attributes and elements are ignored.
                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            if (reader.Name == "编辑工具辅助数据")
                            {
                                while (reader.MoveToNextAttribute())
                                {
                                    if (reader.Name == "URL")
                                    {
                                        textBoxDGB.Text = reader.Value;
                                    }
                                    else if (reader.Name == "辅助线")
                                    {
                                        textBoxLine.Text = reader.Value;
                                    }
                                    else if (reader.Name == "辅助面")
                                    {
                                        textBoxSurface.Text = reader.Value;
                                    }
                                    else if (reader.Name == "辅助体")
                                    {
                                        textBoxEntity.Text = reader.Value;
                                    }
                                }
                            }
                            break;


                    }
                }
                }
                catch (XmlException ex)
                {
                    // Values read before a malformed part stay in the boxes; the finally block
                    // closes the reader whether or not parsing failed.
                    MessageBox.Show(ex.Message, "提示");
                }
                finally
                {
                    reader.Close();
                }
            }
            else
            {
                // With no settings file, the three names default to the same words used as the XML
                // attribute names.
                textBoxDGB.Text = mapGlobeinfo.szCurGDBURL;
                textBoxLine.Text = "辅助线";
                textBoxSurface.Text = "辅助面";
                textBoxEntity.Text = "辅助体";
            }
        }

        /// <summary>
        /// 方法说明：textBoxDGB_ButtonClick（选择数据库）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxDGB_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Cancelling the picker keeps the earlier text, and the database is still reopened
            // from it.
            RalteTec.UI.Controls.GDBSelectFolderDialog GDBDlg = new RalteTec.UI.Controls.GDBSelectFolderDialog();
            GDBDlg.Title = "选择数据库路径";
            GDBDlg.FolderType = RalteTec.UI.Controls.FolderType.GDB;
            if (DialogResult.OK == GDBDlg.ShowDialog())
            {
                textBoxDGB.Text = GDBDlg.SelectedPath;
            }
            // GDBPath and GDB are refreshed even when the dialog was cancelled, so they follow
            // whatever the text box holds; an earlier GDB is closed before it is replaced.
            GDBPath = textBoxDGB.Text;
            if (GDB != null)
            {
                GDB.Close();
            }
            // OpenByURL's result is not checked here; the feature-class handlers test GDB for
            // null, try to open it again, and warn if that also fails.
            GDB = DataBase.OpenByURL(textBoxDGB.Text);
        }

        /// <summary>
        /// 方法说明：button1_Click（打开数据库）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {

            // Same steps as textBoxDGB_ButtonClick.
            RalteTec.UI.Controls.GDBSelectFolderDialog GDBDlg = new RalteTec.UI.Controls.GDBSelectFolderDialog();
            GDBDlg.Title = "选择数据库路径";
            GDBDlg.FolderType = RalteTec.UI.Controls.FolderType.GDB;
            if (DialogResult.OK == GDBDlg.ShowDialog())
            {
                textBoxDGB.Text = GDBDlg.SelectedPath;
            }
            GDBPath = textBoxDGB.Text;
            if (GDB != null)
            {
                GDB.Close();
            }
            GDB = DataBase.OpenByURL(textBoxDGB.Text);
        }

        /// <summary>
        /// 方法说明：lineStr（定义属性lineStr返回线名）
        /// </summary>
        /// <returns></returns>
        public string lineStr
        {
            get
            {
                return LineName;
            }
        }

        /// <summary>
        /// 方法说明：surfaceStr（定义属性surfaceStr返回面名）
        /// </summary>
        /// <returns></returns>
        public string surfaceStr
        {
            get
            {
                return SurfaceName;
            }
        }

        /// <summary>
        /// 方法说明：entityStr（定义属性entityStr返回体名）
        /// </summary>
        /// <returns></returns>
        public string entityStr
        {
            get
            {
                return EntityName;
            }
        }

        /// <summary>
        /// 方法说明：gdbPath（定义属性gdbPath返回数据库）
        /// </summary>
        /// <returns></returns>
        public string gdbPath
        {
            // Can change without OK, because both picker handlers also write GDBPath.
            get
            {
                return GDBPath;
            }
        }

        /// <summary>
        /// 方法说明：SaveParam（XML写操作）
        /// </summary>
        /// <returns></returns>
        private void SaveParam()
        {
            // The file is merged rather than rewritten: the root "编辑工具" is found or added, its
            // "编辑工具辅助数据" child is updated or appended, and other content is kept.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            XmlNode tNode = null;
            XmlNode node;
            if (!File.Exists(Filepath))
            {
                // A new document gets a declaration node first, so the saved file starts with an
                // XML header.
                node = xmlDoc.CreateNode(XmlNodeType.XmlDeclaration, "", "");
                xmlDoc.AppendChild(node);
            }
            else
            {
                try
                {
                    xmlDoc.Load(Filepath);
                }
                catch (XmlException)
                {
                    // An unparseable file is deleted and nothing is saved this time; because the
                    // file then no longer exists, the next save builds a fresh one.
                    File.Delete(Filepath);
                    return;
                }
                // Matches only a root element with this name.
                tNode = xmlDoc.SelectSingleNode("编辑工具");
            }
            if (tNode == null)
            {
                try
                {
                    tNode = xmlDoc.CreateNode(XmlNodeType.Element, "编辑工具", null);
                }
                catch (ArgumentException)
                {
                    return;
                }
                xmlDoc.AppendChild(tNode);
            }
            bool isAppend = false;
            // Every matching child receives the current values; isAppend records that at least one
            // existed, so no duplicate is added.
            foreach (XmlNode nodetemp in tNode.ChildNodes)
            {
                XmlElement xe = (XmlElement)nodetemp;
                if (xe.Name == "编辑工具辅助数据")
                {
                    isAppend = true;
                    try
                    {
                        xe.SetAttribute("URL", textBoxDGB.Text);
                        xe.SetAttribute("辅助线", textBoxLine.Text);
                        xe.SetAttribute("辅助面", textBoxSurface.Text);
                        xe.SetAttribute("辅助体", textBoxEntity.Text);
                    }
                    catch (XmlException)
                    {
                        return;
                    }
                }
            }
            if (!isAppend)
            {
                // No existing settings element, so one is created and attached under the root.
                XmlElement elenew = xmlDoc.CreateElement("编辑工具辅助数据");
                if (elenew != null)
                {
                    try
                    {
                        elenew.SetAttribute("URL", textBoxDGB.Text);
                        elenew.SetAttribute("辅助线", textBoxLine.Text);
                        elenew.SetAttribute("辅助面", textBoxSurface.Text);
                        elenew.SetAttribute("辅助体", textBoxEntity.Text);
                    }
                    catch (XmlException)
                    {
                        return;
                    }
                }
                tNode.AppendChild(elenew);
            }
            try
            {
                xmlDoc.Save(Filepath);
            }
            catch (XmlException ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 方法说明：button2_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_Click(object sender, EventArgs e)
        {
           
            // While the field-structure dialog is open, OK only brings it forward, so resFields is
            // never used before that dialog finishes.
            if (GetFieldsDlg != null)
            {
                GetFieldsDlg.Focus();              
                return;
            }
            // The public name fields are updated before validation, so lineStr and the others
            // follow the boxes even when OK is refused below.
            LineName = textBoxLine.Text;
            SurfaceName = textBoxSurface.Text;
            EntityName = textBoxEntity.Text;
            GDBPath = textBoxDGB.Text;
            // Any empty name stops silently with the dialog still open and nothing saved.
            if (LineName == "")
                return;
            if (SurfaceName == "")
                return;
            if (EntityName == "")
                return;
            // Classes are handled in order line, surface, entity. A handle left from an earlier
            // press is reused without comparing its name to the box, so a changed name only takes
            // effect after CloseData clears the field. If a handler leaves its field null, for
            // example when the database cannot be opened, OK stops here.
            if (tLineFcls == null)
                buttonLine_Click(sender, e);
            if (tLineFcls == null)
                return;
            if (tLineFcls != null && App != null)
            {
                // A layer with this URL already in the scene means the class is loaded; only when
                // none is found is it added to the scene control.
                GMSimpleLayer gmLayer = (GMSimpleLayer)GMRunTime.GetGMLayerByURL(App, tLineFcls.URL);
                if (gmLayer == null)
                {
                    GMRunTime.AddCommonData(App, tLineFcls.URL, (short)EngineDataType.FetLine, true, CtrlType.GMW_SCENECTRL, 1, 1, 1);
                }
            }
            if (tSurfaceFcls == null)
                buttonSurface_Click(sender, e);
            if (tSurfaceFcls == null)
                return;
            if (tSurfaceFcls != null && App != null)
            {
                GMSimpleLayer gmLayer = (GMSimpleLayer)GMRunTime.GetGMLayerByURL(App, tSurfaceFcls.URL);
                if (gmLayer == null)
                {
                    GMRunTime.AddCommonData(App, tSurfaceFcls.URL, (short)EngineDataType.FetLine, true, CtrlType.GMW_SCENECTRL, 1, 1, 1);
                }
            }
            if (tEntityFcls == null)
                 buttonEntity_Click2(sender, e);
            if (tEntityFcls == null)
                return;
            if (tEntityFcls != null && App != null)
            {
                GMSimpleLayer gmLayer = (GMSimpleLayer)GMRunTime.GetGMLayerByURL(App, tEntityFcls.URL);
                if (gmLayer == null)
                {
                    GMRunTime.AddCommonData(App, tEntityFcls.URL, (short)EngineDataType.FetLine, true, CtrlType.GMW_SCENECTRL, 1, 1, 1);
                }
            }
            // Settings are saved only after all three classes are available. Closing GDB
            // afterwards does not touch the feature-class fields.
            SaveParam();
            DialogResult = System.Windows.Forms.DialogResult.OK;
            if (GDB != null)
            {
                GDB.Close();
                GDB = null;
            }
            Close();
        }

        /// <summary>
        /// 方法说明：buttonLine_Click（打开辅助线）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonLine_Click(object sender, EventArgs e)
        {
            // Reuses the open handle; only the picker handlers replace it, and OK or Cancel set it
            // to null.
            if (GDB == null)
            {
                GDB = DataBase.OpenByURL(textBoxDGB.Text);
            }
            if (GDB == null)
            {
                System.Windows.Forms.MessageBox.Show("请确认数据库存储位置是否存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // An ID of 0 is treated as "no class with this name" and leads to Create; an empty box
            // skips the lookup and keeps 0.
            int LineFeatureClsID = 0;
            if (textBoxLine.Text != "")
            {
                LineFeatureClsID = ToolAPI.FindID(GDB, textBoxLine.Text);
            }
            tLineFcls = null;
            tLineFcls = new SFeatureCls(GDB);
            if (tLineFcls == null)
                return;
            if (LineFeatureClsID == 0)
            {
                // The class is created as a line class with no field structure; the returned ID is
                // kept only in this local.
                LineFeatureClsID = tLineFcls.Create(textBoxLine.Text, GeomType.enumGStructLine, 0, 1, null);

            }
            else
            {
                tLineFcls.Open(LineFeatureClsID, 1);
            }
        }

        /// <summary>
        /// 方法说明：buttonSurface_Click（打开辅助面）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSurface_Click(object sender, EventArgs e)
        {
            if (GDB == null)
            {
                GDB = DataBase.OpenByURL(textBoxDGB.Text);
            }
            if (GDB == null)
            {
                System.Windows.Forms.MessageBox.Show("请确认数据库存储位置是否存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            int SurfaceFeatureClsID = 0;
            if (textBoxSurface.Text != "")
            {
                SurfaceFeatureClsID = ToolAPI.FindID(GDB, textBoxSurface.Text);
            }
            tSurfaceFcls = null;
            tSurfaceFcls = new SFeatureCls(GDB);
            if (tSurfaceFcls == null)
                return;
            if (SurfaceFeatureClsID == 0)
            {
                // Same as the line case, but with surface geometry.
                SurfaceFeatureClsID = tSurfaceFcls.Create(textBoxSurface.Text, GeomType.enumGStructSurface, 0, 1, null);

            }
            else
            {
                tSurfaceFcls.Open(SurfaceFeatureClsID, 1);
            }
        }

        /// <summary>
        /// 方法说明：buttonEntity_Click（打开辅助体-原始程序）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonEntity_Click(object sender, EventArgs e)
        {
            // Unlike buttonEntity_Click2, the field template comes from the host's active layer,
            // and only when that layer's class has surface geometry; otherwise fldActFie stays
            // null.
            if (GDB == null)
            {
                GDB = DataBase.OpenByURL(textBoxDGB.Text);
            }
            if (GDB == null)
            {
                System.Windows.Forms.MessageBox.Show("请确认数据库存储位置是否存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            int EntityFeatureClsID = 0;
            if (textBoxEntity.Text != "")
            {
                EntityFeatureClsID = ToolAPI.FindID(GDB, textBoxEntity.Text);
            }
            tEntityFcls = null;
            tEntityFcls = new SFeatureCls(GDB);
            if (tEntityFcls == null)
                return;
            GMSimpleLayer gmsLayer = G3DMappingBase.GMRunTime.GetActiveLayer(App);
            SFeatureCls sf = new SFeatureCls();
            Fields fldActFie = null;
            if (gmsLayer != null && gmsLayer.m_g3dLayer != null)
            {
                if (sf.Open(gmsLayer.m_g3dLayer.URL))
                {
                    if (sf.GeomType == GeomType.enumGStructSurface)
                    {
                        fldActFie = sf.Fields;
                    }
                    // The temporary class is closed and disposed in both branches, so only its
                    // Fields reference is kept.
                    sf.Close();
                    sf.Dispose();
                    sf = null;
                }
                else
                {
                    sf.Dispose();
                    sf = null;
                }
            }
            if (EntityFeatureClsID == 0)
            {
                // IsFieldOK can reject the template, and then no class is created and tEntityFcls
                // ends up null, which makes button2_Click stop.
                if (IsFieldOK(fldActFie))
                    EntityFeatureClsID = tEntityFcls.Create(textBoxEntity.Text, GeomType.enumGStructEntity, 0, 1, fldActFie);
                else
                {
                    tEntityFcls.Close();
                    tEntityFcls.Dispose();
                    tEntityFcls = null;
                }
            }
            else
            {
                if (tEntityFcls.Open(EntityFeatureClsID, 1))
                {
                    // The overwrite question is asked once per form instance; after a Yes,
                    // needUpdate skips it on later calls. A No keeps the class open with its
                    // current fields.
                    if (!needUpdate)
                    {
                        if (System.Windows.Forms.MessageBox.Show("是否更新覆盖当前辅助体的属性结构？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            return;
                        }
                        needUpdate = true;                       
                    }

                    if (!IsFieldOK(fldActFie))
                    {
                        tEntityFcls.Close();
                        tEntityFcls.Dispose();
                        tEntityFcls = null;
                        return;
                    }
                    // A class with no field set simply adopts the template.
                    if (tEntityFcls.Fields == null)
                    {
                        tEntityFcls.Fields = fldActFie;
                      
                        return;
                    }
                    // Existing fields are replaced silently when the class holds no features, and
                    // only after confirmation when it does; a field set with zero entries is
                    // replaced directly.
                    if (tEntityFcls.Fields.Count >= 1)
                    {
                        if (tEntityFcls.Count == 0)
                        {
                            tEntityFcls.Fields = fldActFie;
                        }
                        else if (System.Windows.Forms.MessageBox.Show("当前辅助体存在数据，是否继续更新属性结构?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            tEntityFcls.Fields = fldActFie;                         
                        }
                    }
                    else tEntityFcls.Fields = fldActFie;
                }
            }
        }

        /// <summary>
        /// 方法说明：buttonEntity_Click2（打开辅助体）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonEntity_Click2(object sender, EventArgs e)
        {
            // Uses resFields from the checkbox dialog instead of the active layer, and asks no
            // questions.
            if (GDB == null)
            {
                GDB = DataBase.OpenByURL(textBoxDGB.Text);
            }
            if (GDB == null)
            {
                System.Windows.Forms.MessageBox.Show("请确认数据库存储位置是否存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            int EntityFeatureClsID = 0;
            if (textBoxEntity.Text != "")
            {
                EntityFeatureClsID = ToolAPI.FindID(GDB, textBoxEntity.Text);
            }
            tEntityFcls = null;
            tEntityFcls = new SFeatureCls(GDB);
            if (tEntityFcls == null)
                return;
            if (EntityFeatureClsID == 0)
            {
                if (checkEdit1.Checked)
                {
                    // resFields holds whatever dlg_FormClosing last stored, which may be null or
                    // an earlier selection.
                    EntityFeatureClsID = tEntityFcls.Create(textBoxEntity.Text, GeomType.enumGStructEntity, 0, 1, resFields);
                }
                else
                {
                    EntityFeatureClsID = tEntityFcls.Create(textBoxEntity.Text, GeomType.enumGStructEntity, 0, 1, null);
                }      
            }
            else
            {
                if (tEntityFcls.Open(EntityFeatureClsID, 1))
                {
                    // An existing class has its fields overwritten only when the box is checked,
                    // even if it already holds features.
                    if (checkEdit1.Checked)
                    {
                        tEntityFcls.Fields = resFields;
                    }
                }
            }
        }

        /// <summary>
        /// 方法说明：IsFieldOK（设置辅助体字段结构）
        /// </summary>
        /// <param name="field"></param>
        /// <returns></returns>
        private bool IsFieldOK(Fields field)
        {
            // A null template means "none" and is accepted; a non-empty one is always accepted. An
            // empty one asks the user: Yes (fetch again) returns false so the caller drops the
            // class, and No accepts the empty structure.
            if (field == null)
                return true;
            if (field.Count <= 0)
            {
                if (System.Windows.Forms.MessageBox.Show("属性结构非法，是否重新获取属性结构？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 方法说明：buttonCancle_Click（取消）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonCancle_Click(object sender, EventArgs e)
        {
            // Same guard as OK. GDB is closed, but the feature-class fields are left for CloseData
            // to release.
            if (GetFieldsDlg != null)
            {
                GetFieldsDlg.Focus();
                return;
            }
            if (GDB != null)
            {
                GDB.Close();
                GDB = null;
            }
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// 方法说明：checkEdit1_CheckedChanged（辅助体属性结构）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {
            // Runs before the field dialog opens, to warn when the named entity class already has
            // attribute fields.
            if (GDB == null)
            {
                GDB = DataBase.OpenByURL(textBoxDGB.Text);
            }
            if (GDB == null)
            {
                System.Windows.Forms.MessageBox.Show("请确认数据库存储位置是否存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            int EntityFeatureClsID = 0;
            if (textBoxEntity.Text != "")
            {
                EntityFeatureClsID = ToolAPI.FindID(GDB, textBoxEntity.Text);
            }
            SFeatureCls sf = new SFeatureCls(GDB);
            // When the name is not found the ID stays 0, and the result of Open decides whether
            // the warning can appear.
            if (sf.Open(EntityFeatureClsID, 1))
            {
                if (sf.Fields != null)
                {
                    if (sf.Fields.Count >= 1)
                    {
                        if (System.Windows.Forms.MessageBox.Show("当前辅助体数据存在属性结构，是否继续？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            sf.Close(); sf.Dispose(); sf = null;
                            // Unchecking raises CheckedChanged again; with Checked false,
                            // checkEdit1_CheckedChanged_1 does nothing.
                            checkEdit1.Checked = false;
                            return;
                        }
                    }
                }
            }
            sf.Close(); sf.Dispose(); sf = null;
            // Shown modeless and owned by this form; its result is collected in dlg_FormClosing.
            // While GetFieldsDlg is non-null, OK and Cancel only refocus it.
            GetFieldsDlg = new GetFields(App);
            GetFieldsDlg.FormClosing += new FormClosingEventHandler(dlg_FormClosing);
            GetFieldsDlg.Show(this);
        }
        void dlg_FormClosing(object sender, FormClosingEventArgs e)
        {

            // On OK a clone of ResFields is stored. If ResFields is null, resFields keeps its
            // previous value.
            if (GetFieldsDlg.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                if (GetFieldsDlg.ResFields != null)
                {
                    resFields = GetFieldsDlg.ResFields.Clone();
                }
            }
            else
            {
                // Any other result unchecks the box and clears resFields, so no structure is
                // applied.
                checkEdit1.Checked = false;
                resFields = null;
            }
            // Clearing the reference unblocks OK and Cancel and lets the next check open a new
            // dialog.
            GetFieldsDlg.Dispose();
            GetFieldsDlg = null;
        }

        private void checkEdit1_CheckedChanged_1(object sender, EventArgs e)
        {
            // When handDo is set, this one change is ignored and the flag is cleared.
            if (handDo)
            {
                handDo = false;
                return;
            }
            // Only checking opens the field dialog; unchecking leaves resFields as it is, but
            // buttonEntity_Click2 ignores it while the box is unchecked.
            if (checkEdit1.Checked)
            {
                checkEdit1_CheckedChanged(sender, e);
            }
        }

        #region 自定义变量
        private Geo_MapGlobeInfo mapGlobeinfo;
        /// <summary>
        /// Load replaces this default before any save can happen.
        /// </summary>
        private string Filepath = "C:\\Test.XML";
        private string DirectoryPath;
        /// <summary>
        /// One-shot flag read by checkEdit1_CheckedChanged_1 to skip a single CheckedChanged event.
        /// </summary>
        private bool handDo = false;
        /// <summary>
        /// Set after the user agrees to overwrite the entity class structure in buttonEntity_Click;
        /// it stays set for the life of the shared form.
        /// </summary>
        private bool needUpdate = false;
        /// <summary>
        /// Database handle shared by all handlers. It is opened on demand from textBoxDGB and
        /// closed and nulled on OK and Cancel.
        /// </summary>
        private DataBase GDB;
        /// <summary>
        /// Field structure chosen in GetFields, applied by buttonEntity_Click2 only while
        /// checkEdit1 is checked.
        /// </summary>
        private Fields resFields = null;
        /// <summary>
        /// Non-null only while the field dialog is open; OK and Cancel test it to block closing.
        /// </summary>
        private GetFields GetFieldsDlg = null;
        #endregion
    }
}
