/*
 * Shows a dialog that collects the settings for exporting a map as an image: which map, the output
 * path, the pixel size, the background colour, transparency and a quality flag. The constructor
 * fills the map combo box from the document's maps and preselects the current one, and the combo's
 * selection handler keeps the map field in sync. After the dialog closes with OK, the caller reads
 * the results through read-only properties, which read the controls directly. The output file's
 * extension decides both ImageType and whether the transparency checkbox may be used, and that
 * checkbox in turn enables or disables the colour picker.
 */
using System;
using System.IO;
using System.Windows.Forms;

using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

using RalteTec.GeoMap;
using RalteTec.PlugUtility;

namespace RalteTec.WorkSpace
{
    public partial class OutputWebImg : DevExpress.XtraEditors.XtraForm
    {
        private Document doc;
        /// <summary>
        /// The map passed in, later replaced by whatever the user picks in the map combo box;
        /// SelectMap returns it.
        /// </summary>
        private Map map;

        public OutputWebImg(Document doc, Map curMap)
        {
            InitializeComponent();
            this.doc = doc;
            this.map = curMap;

            // Maps are matched by Name, not by reference. If several maps share the name, the last
            // one wins because SelectedIndex is set again on each match.
            string curMapName = "";
            if (this.map != null)
            {
                curMapName = this.map.Name;
            }
            if (this.doc != null)
            {
                Maps maps = this.doc.GetMaps();
                for (int i = 0, count = maps.Count; i < count; i++)
                {
                    Map curThisMap = maps.GetMap(i);
                    if (curThisMap != null)
                    {
                        // Each map is wrapped in MyMap so the combo box shows its name through
                        // ToString and the selection handler can get the Map back.
                        int nIndex = this.comboBoxEdit_Map.Properties.Items.Add(new MyMap(curThisMap));
                        if (curThisMap.Name == curMapName)
                        {
                            // Setting SelectedIndex raises SelectedIndexChanged, which stores the
                            // wrapped map in this.map.
                            this.comboBoxEdit_Map.SelectedIndex = nIndex;
                        }
                    }
                }
            }
            this.colorEdit_BackColor.Init(null, null, true);
            // BKColor returns this colour number unless the user changes the picker.
            this.colorEdit_BackColor.SelectColorNumber = 9;

            // With no map passed in, the first entry is selected, so through the selection handler
            // SelectMap is non-null whenever the document has a map. A map that was passed in but
            // is not in the document stays selected, with the combo box left empty.
            if (this.map == null && this.comboBoxEdit_Map.Properties.Items.Count > 0)
            {
                this.comboBoxEdit_Map.SelectedIndex = 0;
            }
        }

        #region Public

        /// <summary>
        /// 输出的地图
        /// </summary>
        public Map SelectMap
        {
            get
            {
                return this.map;
            }
        }

        /// <summary>
        /// 输出文件名，包括路径
        /// </summary>
        public string FileName
        {
            get 
            { 
                return this.buttonEdit_File.Text; 
            }
        }

        /// <summary>
        /// 输出的图片的格式
        /// </summary>
        public ImgType ImageType
        {
            get
            {
                // GIF is the fallback for no dot or an unknown extension. For example "out.tiff"
                // gives GIF, while "MAP.PNG" is lower-cased to "png" and gives PNG.
                ImgType it = ImgType.GIF;
                string strsFile = this.buttonEdit_File.Text;
                int index = strsFile.LastIndexOf(".");
                if (index >= 0)
                {
                    strsFile = strsFile.Substring(index + 1).ToLower();
                    switch (strsFile)
                    {
                        case "gif":
                            it = ImgType.GIF;
                            break;
                        case "png":
                            it = ImgType.PNG;
                            break;
                        case "jpg":
                            it = ImgType.JPG;
                            break;
                        case "bmp":
                            it = ImgType.BMP;
                            break;
                        case "bil":
                            it = ImgType.BIL;
                            break;
                        case "wmf":
                            it = ImgType.WMF;
                            break;
                        case "emf":
                            it = ImgType.EMF;
                            break;
                        default:
                            break;
                    }
                }
                return it;
            }
        }

        /// <summary>
        /// 图片的宽度
        /// </summary>
        public int ImageWidth
        {
            get
            {
                // Empty, non-numeric or overflowing text makes Convert throw; the exception is
                // swallowed and 0 is returned.
                int nWidth = 0;
                try
                {
                    nWidth = Convert.ToInt32(this.textEdit_Width.Text);
                }
                catch
                {
                }
                return nWidth;
            }
        }

        /// <summary>
        /// 图片的高度
        /// </summary>
        public int ImageHeight
        {
            get
            {
                int nHeight = 0;
                try
                {
                    nHeight = Convert.ToInt32(this.textEdit_Height.Text);
                }
                catch
                {
                }
                return nHeight;
            }
        }

        /// <summary>
        /// 高级网页质量
        /// </summary>
        public bool HighQuality
        {
            get
            {
                return this.checkEdit_HighQuality.Checked;
            }
        }

        /// <summary>
        /// 透明背景
        /// </summary>
        public bool TransparentBK
        {
            get
            {
                return this.checkEdit_TransparentBack.Checked;
            }
        }

        /// <summary>
        /// 图片的背景色
        /// </summary>
        public int BKColor
        {
            get
            {
                return this.colorEdit_BackColor.SelectColorNumber;
            }
        }
        #endregion

        #region Event

        /// <summary>
        /// 浏览按钮事件响应
        /// </summary>
        private void buttonEdit_File_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            // The filter entries follow the extensions that ImageType recognises.
            sfd.Filter = "Gif Files(*.gif)|*.gif|Png Files(*.png)|*.png|Jpg Files(*.jpg)|*.jpg|Bmp Files(*.bmp)|*.bmp|Bil Files(*.bil)|*.bil|Wmf Files(*.wmf)|*.wmf|Emf Files(*.emf)|*.emf|All Files(*.*)|*.*";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // Changing the text re-runs buttonEdit_File_EditValueChanged, so the transparency
                // options follow the chosen extension.
                this.buttonEdit_File.Text = sfd.FileName;
            }
            sfd.Dispose();
        }

        /// <summary>
        /// 透明背景复选框响应
        /// </summary>
        private void checkEdit_TransparentBack_CheckedChanged(object sender, EventArgs e)
        {
            // A background colour has no effect when the background is transparent, so the picker
            // is locked while the box is checked.
            this.colorEdit_BackColor.Enabled = !this.checkEdit_TransparentBack.Checked;
        }

        /// <summary>
        /// OK按钮
        /// </summary>
		private void simpleButton_OK_Click(object sender, EventArgs e)
		{
			// Only the path is checked here; width and height are screened as they are typed.
			if (this.buttonEdit_File.Text.Length <= 0)
			{
				XMessageBox.Information(Plugin.Properties.Resources.String_PathNull);
				return;
			}
			// The path is rejected if it contains any character from Path.GetInvalidPathChars.
			if (this.buttonEdit_File.Text.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
			{
				XMessageBox.Information(Plugin.Properties.Resources.String_IllegalCharacters);
				return;
			}
			// DialogResult is set before Close so the caller sees OK.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

        /// <summary>
        /// Cancel按钮
        /// </summary>
        private void simpleButton_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        
        /// <summary>
        /// 当画布宽度 Texteit 输入正在改变时触发。
        /// 通过此事件检查输入数值是否合法。
        /// </summary>
        private void textEdit_Height_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // The designer wires both the width and the height editors to this handler. Null or
            // empty values pass, so a field can be cleared, and the size properties then read 0.
            if(e.NewValue != null)
            {
                string strshWidth = e.NewValue.ToString();
                if (!string.IsNullOrEmpty(strshWidth))
                {
                    int vshWidth = 0; 

                    try
                    {
                        // For example, "abc" or a value beyond int range throws and cancels the
                        // edit, leaving vshWidth at 0.
                        vshWidth = Convert.ToInt32(e.NewValue.ToString());
                    }
                    catch
                    {
                        //如果输入的不是有效的正整数，取消更改
                        e.Cancel = true;
                    }
                    
                    // Zero and negatives are refused as well: "0" or "-5" cancel the change, and
                    // "12" is accepted.
                    if (vshWidth <= 0)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// 地图名称选择框，当选择地图变化时触发
        /// </summary>
        private void comboBoxEdit_Map_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A non-MyMap or null selection leaves the current map unchanged.
            MyMap myMap = this.comboBoxEdit_Map.SelectedItem as MyMap;
            if (myMap != null)
            {
                this.map = myMap.Map;
            }
        }
        /// <summary>
        /// 控制背景设置
        /// </summary>
        private void buttonEdit_File_EditValueChanged(object sender, EventArgs e)
        {
            bool bGif = false;
            bool bPng = false;
            //图片格式后缀
            string strsFile = this.buttonEdit_File.Text;
            int index = strsFile.LastIndexOf(".");
            // The check here is index > 0, not >= 0 as in ImageType, so a name such as ".gif" sets
            // neither flag and falls into the locked, unchecked case.
            if (index > 0)
            {
                strsFile = strsFile.Substring(index + 1).ToLower();
                switch (strsFile)
                {
                    case "gif":
                        bGif = true;
                        break;
                    case "png":
                        bPng = true;
                        break;
                    default:
                        break;
                }
            }


            // GIF leaves the box enabled and keeps the user's choice. PNG forces it checked and
            // locks it, and every other extension forces it unchecked and locks it. Changing
            // Checked raises CheckedChanged, which then disables or enables the colour picker.
            if (bGif)
            {
                this.checkEdit_TransparentBack.Enabled = true;
            }
            else if (bPng)
            {
                this.checkEdit_TransparentBack.Checked = true;
                this.checkEdit_TransparentBack.Enabled = false;
            }
            else
            {
                this.checkEdit_TransparentBack.Checked = false;
                this.checkEdit_TransparentBack.Enabled = false;
            }
        }
        #endregion

        #region 内部类

        /// <summary>
        /// 地图类包装
        /// </summary>
        private class MyMap
        {
            /// <summary>
            /// Wraps a Map for display in the combo box; the constructor only ever passes non-null
            /// maps here, while ToString still falls back to the base text for null.
            /// </summary>
            private Map map;
            public MyMap(Map map)
            {
                this.map = map;
            }

            public override string ToString()
            {
                if (this.map != null)
                {
                    return this.map.Name;
                }
                return base.ToString();
            }

            public Map Map
            {
                get { return this.map; }
            }
        }
        #endregion
    }
}
