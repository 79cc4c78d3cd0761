/*
 * Lets the user pick a .mesh model from a models folder under the executable folder's parent and
 * preview it. The constructor fills the combo box with file names minus the ".mesh" ending, and
 * selecting an item loads the matching .jpg thumbnail from the textures folder. OK builds a
 * ModelInfo from the chosen name and the spin-edit value and closes with DialogResult.OK. Callers
 * read PathFlyModelInfo afterwards, and it stays null unless OK ran with an item selected.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using RalteTec.G3DAnalysis.PathFly;
using RalteTec.TDEEditor.Plugin.Properties;
using System.IO;
using System.Reflection;
using RalteTec.PlugUtility;
using RalteTec.Scene3D;

namespace RalteTec.TDEEditor
{
    /// <summary>
    /// 模型选择窗体
    /// </summary>
    public partial class ModelSelForm : DevExpress.XtraEditors.XtraForm
    {
        private ModelInfo model;
        /// <summary>
        /// Parent of the executable's folder, shared by the model-list and thumbnail paths.
        /// </summary>
        private string gisPath = "";//程序根路径
        public ModelSelForm()
        {
            InitializeComponent();

            //获取程序根路径
            string pPath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
            int iPos = pPath.LastIndexOf("\\");
            // Drops the last folder, e.g. "C:\App\bin" becomes "C:\App".
            gisPath = pPath.Substring(0, iPos);

            //加载模型
            string modelpath = gisPath+"\\Program\\media\\PathFlyEdit\\models";
            string[] modelfile = Directory.GetFiles(modelpath);
            for (int i = 0; i < modelfile.Length; i++)
            {
                int imodel = modelfile[i].LastIndexOf("\\");
                // Keeps the leading backslash, so "...\tank.mesh" gives "\tank.mesh".
                string modelname = modelfile[i].Substring(imodel);
                int iprost = modelname.LastIndexOf(".mesh");
                if (iprost < 0)
                    continue;
                // Skips the backslash and stops before ".mesh": "\tank.mesh" has iprost 5, so
                // Substring(1, 4) gives "tank".
                string modelname1 =modelname.Substring(1,iprost-1);
                comboBoxEdit_SelModel.Properties.Items.Add(modelname1);
            }
            if (comboBoxEdit_SelModel.Properties.Items.Count>0)
            {
                // Setting the index raises SelectedIndexChanged, so the first model's thumbnail
                // shows on open.
                comboBoxEdit_SelModel.SelectedIndex = 0;
            }
           

        }
        /// <summary>
        /// 获取选择的模型
        /// </summary>
        public ModelInfo PathFlyModelInfo
        {
            get { return model; }
        }
        /// <summary>
        /// 确定事件
        /// </summary>
        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            if (comboBoxEdit_SelModel.SelectedItem == null)
                return;
            model = new ModelInfo();
            // SelectedItem is null if the folder held no .mesh files, so OK then does nothing.
            string modelName = comboBoxEdit_SelModel.SelectedItem.ToString();

            model.ModelName = modelName+".mesh";
            // The spin edit's value (up to 100000000) becomes the model size.
            model.ModelSize= Convert.ToSingle(spinEdit_Flyoffset.EditValue);
            model.ModelShowName = modelName;

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
        /// <summary>
        /// 切换模型加载缩略图
        /// </summary>
        private void comboBoxEdit_SelModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            string modelName = comboBoxEdit_SelModel.SelectedItem.ToString();
            string sImgPath = gisPath + "\\Program\\media\\PathFlyEdit\\textures\\" + modelName + ".jpg";
            Image ipg = null;
            if (File.Exists(sImgPath))
            {
                try
                {
                    using (Image imgFile = Image.FromFile(sImgPath))
                    {
                        // Copying into a new Bitmap lets the using block dispose the file image,
                        // so the .jpg is not held open.
                        ipg = new Bitmap(imgFile);
                    }
                }
                catch
                {
                }
            }
            if (ipg!=null)
            {
                SetPreviewImage(ipg);
                return;
            }

            // With no readable thumbnail, a 400×400 transparent image replaces the previous
            // preview.
            Bitmap bitNew = new Bitmap(400, 400);
            for (int i = 0; i < 400; i++)
            {
                for (int j = 0; j < 400; j++)
                {
                    bitNew.SetPixel(i, j, System.Drawing.Color.Transparent);
                }
            }
            SetPreviewImage(bitNew);

            RalteTec.PlugUtility.XMessageBox.Information(sImgPath + Resources.String_FailedInfo);
            return;
        }

        private void SetPreviewImage(Image img)
        {
            Image old = pictureEdit1.Image;
            pictureEdit1.Image = img;
            // Frees the image being replaced, but never the one just assigned.
            if (old != null && old != img)
                old.Dispose();
        }
        }
}
