/*
 * Shows a dialog that takes a name for a new system library and creates that library on OK by
 * copying library files into a folder under the GisEnv Slib path. When the form is built,
 * InitFormUI fills the combo box from SystemLibrarys in index order. The OK handler trims the name
 * to 100 characters and rejects an empty name, the localized default-library name or an existing
 * library name. It then copies either the DataSourceDir config directory (empty library) or the
 * folder of the library picked in the combo box. The radio-style check edits decide which source
 * is used, and the text edit rejects path characters and spaces while the user types.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.DXErrorProvider;
using RalteTec.MapEditor.Plugin.Properties;
using RalteTec.GeoMap;

using RalteTec.PlugUtility;
namespace RalteTec.MapEditor
{
    public partial class CreateSystemLibForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Set on each OK click to the entered text, cut to 100 characters; it is exposed through
        /// SystemLibName.
        /// </summary>
        private string sysLibName = "";
        /// <summary>
        /// Stays Guid.Empty when there is no default library, so no combo entry is renamed.
        /// </summary>
        private Guid defaultGuid = Guid.Empty;
        public CreateSystemLibForm()
        {
            InitializeComponent();
            InitFormUI();
        }
        
        public string SystemLibName
        {
            get { return sysLibName; }
        }

        /// <summary>
        /// Adds one combo entry per library, in the same order GetSystemLibrary(j) returns them,
        /// because the OK handler maps SelectedIndex straight back to a library index. The default
        /// library is shown under the localized default name instead of its own Name.
        /// </summary>
        private void InitFormUI()
        {
            comboBoxEdit1.Properties.Items.Clear();
            SystemLibrarys sysLibs = SystemLibrarys.GetSystemLibrarys();
            if (sysLibs != null)
            {
                SystemLibrary sysLib = sysLibs.GetDefaultSystemLibrary();
                if (sysLib != null)
                {
                    defaultGuid = sysLib.Guid;
                }
                for (int j = 0; j < sysLibs.Count; j++)
                {
                    SystemLibrary sysTemLib = sysLibs.GetSystemLibrary(j);
                    // This local hides the sysLibName field, so filling the list leaves the field
                    // unchanged.
                    string sysLibName = (sysTemLib.Guid == defaultGuid) ? Resources.String_DefaultSystemLibrary : sysTemLib.Name;
                    comboBoxEdit1.Properties.Items.Add(sysLibName);
                }                
            }

            if (comboBoxEdit1.Properties.Items.Count > 0)
            {
                comboBoxEdit1.SelectedIndex = 0;
            }            
        }

        /// <summary>
        /// Both radio-style checks share this handler and RadioGroupIndex 0; the combo box is
        /// enabled only while the copy-from-existing option is checked.
        /// </summary>
        private void checkEdit2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEdit_CreateEmpty.Checked)
            {
                checkEdit_CreateByExist.Checked = false;
                comboBoxEdit1.Enabled = false;
            }
            else if (checkEdit_CreateByExist.Checked)
            {
                comboBoxEdit1.Enabled = true;
                checkEdit_CreateEmpty.Checked = false;
            }
            
        }

        /// <summary>
        /// Does nothing unless both names are non-empty and the source has both Slib and Clib
        /// subfolders. It copies the top-level .sym/.lib/.clr files of Slib, the .gis files of Clib
        /// and the gissymbol3D subtree. For example, srsLib "D:\L" reads "D:\L\Slib" and
        /// "D:\L\Clib".
        /// </summary>
        private void CopyLib(string srsLib, string tgtLib)
        {
            if (!string.IsNullOrEmpty(srsLib) && !string.IsNullOrEmpty(tgtLib))
            {
                string srcslibDir = srsLib + "\\Slib";
                string srcclibDir = srsLib + "\\Clib";
                string tgtslibDir = tgtLib + "\\Slib";
                string tgtclibDir = tgtLib + "\\Clib";
                if (System.IO.Directory.Exists(srcslibDir) && System.IO.Directory.Exists(srcclibDir))
                {
                    // Any IO exception ends the copy, is shown to the user and passed on to the
                    // caller. Folders and files copied before it stay in place.
                    try
                    {
                        System.IO.Directory.CreateDirectory(tgtLib);
                        System.IO.Directory.CreateDirectory(tgtslibDir);
                        System.IO.Directory.CreateDirectory(tgtclibDir);

                        string[] files = System.IO.Directory.GetFiles(srcslibDir);
                        string[] srcclibfiles = System.IO.Directory.GetFiles(srcclibDir);
                        for (int i = 0; i < files.Length; i++)
                        {
                            // Substring keeps the leading backslash, so "D:\L\Slib\a.sym" gives
                            // "\a.sym", which is appended to the target folder with no separator.
                            // File.Copy without overwrite throws if that file already exists.
                            int index = files[i].LastIndexOf("\\");
                            string fileName = files[i].Substring(index);
                            if (fileName.EndsWith(".sym", StringComparison.CurrentCultureIgnoreCase)
                                || fileName.EndsWith(".lib", StringComparison.CurrentCultureIgnoreCase)
                                || fileName.EndsWith(".clr", StringComparison.CurrentCultureIgnoreCase))
                            {
                                System.IO.File.Copy(files[i], tgtslibDir + fileName);
                            }
                        }
                        for (int j = 0; j < srcclibfiles.Length; j++)
                        {
                            int index = srcclibfiles[j].LastIndexOf("\\");
                            string fileName = srcclibfiles[j].Substring(index);
                            if (fileName.EndsWith(".gis", StringComparison.CurrentCultureIgnoreCase))
                            {
                                System.IO.File.Copy(srcclibfiles[j], tgtclibDir + fileName);
                            }
                        }
                        string[] dirs = System.IO.Directory.GetDirectories(srcslibDir);
                        for (int t = 0; t < dirs.Length; t++)
                        {
                            int firstIndex = dirs[t].LastIndexOf("\\");
                            // The +1 drops the backslash here, so the bare folder name is compared
                            // and the separator is added back for the target path.
                            string secondPath = dirs[t].Substring(firstIndex + 1);
                            if (secondPath == "gissymbol3D")
                            {
                                CopyFolder(dirs[t], tgtslibDir + "\\" + secondPath);
                                // Only the first folder named gissymbol3D is copied.
                                break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        XMessageBox.Information(ex.Message);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Copies all files and subfolders recursively and creates target folders as needed. A
        /// missing source does nothing.
        /// </summary>
        private void CopyFolder(string srsDirectory, string tgtDirectory)
        {
            if (System.IO.Directory.Exists(srsDirectory))
            {
                string[] files = System.IO.Directory.GetFiles(srsDirectory);
                string[] childDirs = System.IO.Directory.GetDirectories(srsDirectory);
                if (!System.IO.Directory.Exists(tgtDirectory))
                {
                    System.IO.Directory.CreateDirectory(tgtDirectory);
                }
                for (int i = 0; i < files.Length; i++)
                {
                    int index = files[i].LastIndexOf("\\");
                    string fileName = files[i].Substring(index);
                    System.IO.File.Copy(files[i], tgtDirectory + fileName);
                }
                for (int i = 0; i < childDirs.Length; i++)
                {
                    int index = childDirs[i].LastIndexOf("\\");
                    // The name keeps its leading backslash, as in CopyLib, so it joins directly
                    // onto the target path.
                    string cilddirName = childDirs[i].Substring(index);
                    CopyFolder(childDirs[i], tgtDirectory + cilddirName);
                }
            }
        }

        /// <summary>
        /// Setting Cancel rejects the keystroke or paste, so the editor keeps its previous text
        /// whenever the new value holds any listed character or a space.
        /// </summary>
        private void textEdit1_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            string strValue = e.NewValue as string;
            if (strValue.Contains(@"\")
                || strValue.Contains("/")
                || strValue.Contains(@"*")
                || strValue.Contains(@":")
                || strValue.Contains(@"?")
                || strValue.Contains("\"")
                || strValue.Contains("<")
                || strValue.Contains(">")
                || strValue.Contains("|")
                || strValue.Contains(" "))
            {
                XMessageBox.Information(Resources.String_NotContainSpecialChar);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Checks the name in order: length cut, empty, reserved default name, then duplicates.
        /// Only after that does it copy. For example, a 120-character entry is checked and used as
        /// its first 100 characters.
        /// </summary>
        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            if (textEdit1.Text.Length > 100)
            {
                sysLibName = textEdit1.Text.Substring(0, 100);
            }
            else
            {
                sysLibName = textEdit1.Text;
            }

            if (string.IsNullOrEmpty(sysLibName))
            {
                XMessageBox.Information(Resources.String_NameNotEmpty);
                return;
            }

            // The default library is listed under this localized name, so the name is treated as
            // already taken.
            if (sysLibName == Resources.String_DefaultSystemLibrary)
            {
                XMessageBox.Information(Resources.String_SystemLibraryHasExistedRename);
                return;
            }

            SystemLibrarys currentSysLibs = SystemLibrarys.GetSystemLibrarys();
            if (currentSysLibs != null)
            {
                for (int j = 0; j < currentSysLibs.Count; j++)
                {
                    SystemLibrary sysTemLib = currentSysLibs.GetSystemLibrary(j);
                    // The == comparison is case-sensitive, so "Lib" does not clash with an
                    // existing "lib".
                    if (sysTemLib.Name == sysLibName)
                    {
                        XMessageBox.Information(Resources.String_SystemLibraryHasExistedRename);
                        return;
                    }
                }
            }

            if (checkEdit_CreateEmpty.Checked)
            {
                string srcDirectory = "";
                string tgtDirectory = "";
                // An empty library is built from the files in the configured data-source
                // directory.
                srcDirectory = RalteTec.GeoDataBase.Config.EnvConfig.GetConfigDirectory(RalteTec.GeoDataBase.Config.SysConfigDirType.DataSourceDir);
                tgtDirectory = RalteTec.GeoDataBase.Config.EnvConfig.GisEnv.Slib + "\\" + sysLibName;
                // CopyLib has already shown the error, so returning here only keeps the dialog
                // open without setting OK.
                try { CopyLib(srcDirectory, tgtDirectory); }
                catch { return; }
            }
            else if (checkEdit_CreateByExist.Checked)
            {
                string srcDirectory = "";
                string tgtDirectory = "";
                // The combo index matches the library index only if the list has the same order as
                // when InitFormUI filled it.
                SystemLibrary sysLib2 = SystemLibrarys.GetSystemLibrarys().GetSystemLibrary(comboBoxEdit1.SelectedIndex);
                if (!string.IsNullOrEmpty(sysLib2.FilePath))
                {
                    // Slashes become backslashes because CopyLib builds and splits its paths on
                    // backslashes.
                    srcDirectory = sysLib2.FilePath.Replace('/', '\\');
                    tgtDirectory = RalteTec.GeoDataBase.Config.EnvConfig.GisEnv.Slib + "\\" + sysLibName;
                    try { CopyLib(srcDirectory, tgtDirectory); }
                    catch { return; }
                }
            }
            // OK is returned once the name passes validation, even if nothing was copied, unless
            // the copy failed.
            DialogResult = DialogResult.OK;
        }
    }
}
