/*
 * Creates or edits one raster symbol in a SymbolLibrary through a DevExpress dialog, working on a
 * clone of the symbol it is given. The constructor prepares that clone and InitFormData fills the
 * controls from it. Clicking the preview loads a pixel colour into R1/G1/B1, and AsTransColor
 * copies it into R2/G2/B2. For an existing symbol, AsTransColor also writes the colour into the
 * library at once, and Cancel writes the original colour back. Save checks the input, inserts or
 * updates the symbol, saves the library, reloads the stored symbol and passes it to
 * UpdateSymbolEvent subscribers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using RalteTec.GeoMap;
using RalteTec.MapEditor.Plugin.Properties;
using RalteTec.PlugUtility;
using RalteTec.UI.Controls;
using Color = System.Drawing.Color;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// Used for both new and existing symbols; isNewSymbol decides which controls are enabled and
    /// which library call Save makes.
    /// </summary>
    public class RasSymbolEditForm : XtraForm
    {
        #region 定义变量

        /// <summary>
        /// Library the form reads classes and free numbers from, and writes the symbol into.
        /// </summary>
        private SymbolLibrary symLib;
        /// <summary>
        /// Working copy of the symbol; after a successful library write it is replaced by the
        /// symbol reloaded from the library.
        /// </summary>
        private RasterSymbol rasSymbol;
        private bool isNewSymbol;
        /// <summary>
        /// Set once AsTransColor has been clicked; Cancel restores the original colour only when
        /// this is true.
        /// </summary>
        private bool isChangeTrasClr;
        /// <summary>
        /// Becomes true only when an imported image was read back successfully; Save refuses a new
        /// symbol while it is false.
        /// </summary>
        private bool isSetFile;
        /// <summary>
        /// Symbol numbers shown in comboBoxEdit_SymNo in the same order, so Save reads
        /// lst[SelectedIndex] to get the chosen number.
        /// </summary>
        private int[] lst;
        /// <summary>
        /// Thumbnail of the imported picture; AsTransColor previews each pick on a clone so picks
        /// do not build up on this bitmap.
        /// </summary>
        private Bitmap bmp;
        /// <summary>
        /// r, g and b hold the transparent colour the form opened with (white for a new symbol).
        /// AsTransColor uses locals with the same names, so these fields keep that value for
        /// Cancel.
        /// </summary>
        private byte r;
        private byte g;
        private byte b;
        /// <summary>
        /// Backing delegate for UpdateSymbolEvent, invoked directly by Save.
        /// </summary>
        private UpdateSymbolHandler updateSymbolHandler;
        #endregion

        #region 控件

        private IContainer components;
        private LabelControl labelControl5;
        private LabelControl labelControl4;
        private TextEdit textEdit_SymWidth;
        private TextEdit textEdit_SymHeight;
        private LabelControl labelControl3;
        private LabelControl labelControl2;
        private LabelControl labelControl1;
        private LabelControl labelControl8;
        private LabelControl labelControl7;
        private ComboBoxEdit comboBoxEdit_SymClassName;
        private TextEdit textEdit_SymPntY;
        private TextEdit textEdit_SymPntX;
        private LabelControl labelControl6;
        private SimpleButton simpleButton_Cancel;
        private SimpleButton simpleButton_Save;
        private TextEdit textEdit_B2;
        private LabelControl labelControl13;
        private TextEdit textEdit_G2;
        private LabelControl labelControl14;
        private TextEdit textEdit_R2;
        private LabelControl labelControl15;
        private LabelControl labelControl12;
        private SimpleButton simpleButton_AsTransColor;
        private TextEdit textEdit_B1;
        private LabelControl labelControl9;
        private TextEdit textEdit_G1;
        private LabelControl labelControl10;
        private TextEdit textEdit_R1;
        private LabelControl labelControl11;
        private TextEdit textEdit_SymType;
        private ComboBoxEdit comboBoxEdit_SymNo;
        private PictureEdit pictureEdit1;
        private GroupControl groupControl1;
        private GroupControl groupControl2;
        private SimpleButton simpleButton_ImportPicture;
        private TextEdit textEdit_SymName;

        #endregion

        #region 定义事件

        /// <summary>
        /// 修改符号事件
        /// </summary>
        public event UpdateSymbolHandler UpdateSymbolEvent
        {
            // Locking on the form makes concurrent add/remove calls apply one at a time.
            add { lock (this) { updateSymbolHandler += value; } }
            remove { lock (this) { updateSymbolHandler -= value; } }
        }

        #endregion

        #region 定义构造和析构函数


        /// <summary>
        /// 带点标志栅格符号编辑窗口
        /// </summary>
        /// <param name="symLib"></param>
        /// <param name="symbol"></param>
        /// <param name="isNewSymbol"></param>
        public RasSymbolEditForm(SymbolLibrary symLib, RasterSymbol symbol, bool isNewSymbol)
        {
            InitializeComponent();
            this.rasSymbol = symbol;
            this.isNewSymbol = isNewSymbol;
            this.symLib = symLib;
            // Edits go to a clone, so the caller's symbol is untouched until the library is
            // written and reloaded.
            this.rasSymbol = symbol.Clone() as RasterSymbol;
            if (this.isNewSymbol)
            {
                // Only the anchor point is carried over: a fresh symbol of the same geometry type
                // replaces the clone, so no raster content or name remains.
                SDot dot = rasSymbol.GetOrgXY();
                rasSymbol = new RasterSymbol(symbol.GeomType);
                rasSymbol.SetOrgXY(dot);

                // White default matches the colour made transparent when a picture is imported.
                r = 255;
                g = 255;
                b = 255;
                textEdit_SymName.ToolTip = Resources.String_SelRasFileModifySymbolName;
            }
            else
            {
                rasSymbol.GetTransparentColor(out r, out g, out b);
            }
            // Pictures can be imported only while creating a symbol.
            simpleButton_ImportPicture.Visible = this.isNewSymbol;
            this.InitFormData();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region 定义内部函数

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitFormData()
        {
            // An existing symbol keeps its number, so the number box is enabled only for new
            // symbols.
            this.comboBoxEdit_SymNo.Enabled = isNewSymbol;
            this.comboBoxEdit_SymNo.Properties.Buttons.Clear();
            if (this.isNewSymbol)
            {
                // Every free number except the last is labelled spare; the last is labelled
                // default and selected. Example: {3, 7, 12} gives "3(spare)", "7(spare)",
                // "12(default)" with index 2 selected. If the call returns null the box stays
                // empty and lst stays null.
                lst = symLib.GetCanUseSymbolNos(rasSymbol.GeomType);
                if (lst != null)
                {
                    for (int i = 0; i < lst.Length - 1; i++)
                    {
                        this.comboBoxEdit_SymNo.Properties.Items.Add(lst[i] + "(" + Resources.String_Spare + ")");
                    }
                    int index = comboBoxEdit_SymNo.Properties.Items.Add(lst[lst.Length - 1] + "(" + Resources.String_Default + ")");
                    comboBoxEdit_SymNo.SelectedIndex = index;
                }

                // Placeholder preview of fully transparent pixels until a picture is imported.
                Bitmap bit = new Bitmap(302, 241);
                for (int k = 0; k < 302; k++)
                {
                    for (int s = 0; s < 241; s++)
                    {
                        bit.SetPixel(k, s, Color.Transparent);
                    }
                }
                this.pictureEdit1.Image = bit;
            }
            else
            {
                // A one-element lst lets Save use lst[SelectedIndex] with index 0 to get the
                // existing number.
                lst = new int[1];
                lst[0] = rasSymbol.SymbolNo;
                this.textEdit_SymName.Text = rasSymbol.Name;
                this.comboBoxEdit_SymNo.Properties.Items.Add(lst[0]);
                this.comboBoxEdit_SymNo.SelectedIndex = 0;
                this.comboBoxEdit_SymClassName.EditValue = rasSymbol.ClassName;
                this.pictureEdit1.Image = GetImage();
            }
            // Class names are appended after the current class was set as the edit value, so the
            // existing symbol's class still shows.
            SymbolClasses classes = this.symLib.GetSymbolClasses();
            if (classes != null && classes.Count > 0)
            {
                for (int i = 0; i < classes.Count; i++)
                {
                    this.comboBoxEdit_SymClassName.Properties.Items.Add(classes.GetClassName(i));
                }
            }
            this.textEdit_SymType.Text = rasSymbol.GeomType == SymbolGeomType.sgtPoint ? Resources.String_PntSymbol : Resources.String_RegSymbol;
            this.textEdit_SymWidth.EditValue = rasSymbol.GetWidth();
            this.textEdit_SymHeight.EditValue = rasSymbol.GetHeight();
            // The anchor is stored as whole 1/10000 units; a stored X of 2500 shows as 0.25.
            this.textEdit_SymPntX.EditValue = rasSymbol.GetOrgXY().X / 10000.0;
            this.textEdit_SymPntY.EditValue = rasSymbol.GetOrgXY().Y / 10000.0;
            // Picked and transparent colour fields both start at the symbol's current transparent
            // colour.
            this.textEdit_R1.EditValue = r;
            this.textEdit_G1.EditValue = g;
            this.textEdit_B1.EditValue = b;
            this.textEdit_R2.EditValue = r;
            this.textEdit_G2.EditValue = g;
            this.textEdit_B2.EditValue = b;
        }

        /// <summary>
        /// 预览图片(缩略图)
        /// </summary>
        /// <returns></returns>
        private Image GetImage()
        {
            // Returns null when there is no system library or the renderer returns no bytes.
            Image image = null;
            if (symLib != null && symLib.GetSystemLibrary() != null)
            {
                // The library renders the stored symbol (by geometry type, number and sub-number)
                // at the preview's size and returns encoded image bytes, so the preview shows what
                // the library holds, not unsaved edits.
                byte[] bytes = DrawSymbolItem.DrawSymbol(rasSymbol.GeomType, rasSymbol.SymbolNo, rasSymbol.SymbolSubNo,
                                            pictureEdit1.Size, 9, symLib.GetSystemLibrary().Guid);
                if (bytes != null && bytes.Length > 0)
                {
                    // The stream is not disposed here; a GDI+ Bitmap built from a stream relies on
                    // that stream for the image's lifetime.
                    image = new Bitmap(new MemoryStream(bytes));
                }
            }
            return image;
        }
        #endregion

        #region 定义控件事件

        /// <summary>
        /// 获取图片的透明色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureEdit1_MouseDown(object sender, MouseEventArgs e)
        {
            // Clicks outside the image bounds, or with no bitmap shown, leave the picked colour
            // unchanged.
            Bitmap bit = this.pictureEdit1.Image as Bitmap;
            if (bit != null && e.X >= 0 && e.X < bit.Width && e.Y >= 0 && e.Y < bit.Height)
            {
                Color color = bit.GetPixel(e.X, e.Y);
                if (color.A == 0)//透明像素取控件背景色
                {
                    // A fully transparent pixel reports the control's background colour instead,
                    // because that is the colour shown on screen.
                    color = pictureEdit1.BackColor;
                }
                this.textEdit_R1.EditValue = color.R;
                this.textEdit_G1.EditValue = color.G;
                this.textEdit_B1.EditValue = color.B;
            }
        }

        private void simpleButton_ImportPicture_Click(object sender, EventArgs e)
        {
            if (isNewSymbol)
            {
                // Only .bmp, .ico, .emf and .gif files are offered.
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Filter = Resources.String_PictureFile + "(*.bmp;*.ico;*.emf;*.gif)|*.bmp;*.ico;*.emf;*.gif";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        //验证图片文件不能大于64即65536个字节
                        byte[] fileBytes = File.ReadAllBytes(dlg.FileName);
                        // Files over 65536 bytes are rejected with a message; a read failure
                        // returns silently without changing anything.
                        if (fileBytes.Length > 65536)
                        {
                            XMessageBox.Information(Resources.String_ImportFileNotMoreThan64K);
                            return;
                        }
                    }
                    catch
                    {
                        return;
                    }
                    // The symbol loads the file itself; the name, size fields and preview change
                    // only when this succeeds.
                    bool result = rasSymbol.SetRasterFile(dlg.FileName);
                    if (result)
                    {
                        // The name becomes the text after the last backslash, e.g.
                        // "C:\sym\tree.bmp" gives "tree.bmp".
                        int index = dlg.FileName.LastIndexOf("\\");
                        this.textEdit_SymName.Text = dlg.FileName.Substring(index+1);
                        Image img=null;
                        // Icons are converted through Icon; a load failure in either branch leaves
                        // img null, so no size, preview or isSetFile change follows.
                        if (dlg.FileName.EndsWith(".ico", StringComparison.CurrentCultureIgnoreCase))
                        {
                            try
                            {
                                Icon icon = new Icon(dlg.FileName);
                                img = icon.ToBitmap();
                            }
                            catch{}
                        }
                        else
                        {

                            try
                            {
                                img = Image.FromFile(dlg.FileName);
                            }
                            catch { }
                        }
                        if (img != null)
                        {
                            // Width and height come from the full image, before scaling to
                            // thumbnail size.
                            this.textEdit_SymWidth.EditValue = img.Width;
                            this.textEdit_SymHeight.EditValue = img.Height;

                            // The thumbnail is stretched to the preview control's size, and the
                            // full image is disposed once it exists.
                            bmp = img.GetThumbnailImage(pictureEdit1.Width, pictureEdit1.Height, null, IntPtr.Zero) as Bitmap;
                            img.Dispose();
                            // White becomes transparent to match the default transparent colour
                            // 255,255,255.
                            bmp.MakeTransparent(System.Drawing.Color.FromArgb(255,255, 255));
                            this.pictureEdit1.Image = bmp;
                          
                            isSetFile = true;
                        }
                    }
                    else
                    {
                        XMessageBox.Information(Resources.String_SetFileFailed);
                    }
                }
            }
        }
        private void simpleButton_AsTransColor_Click(object sender, EventArgs e)
        {
            isChangeTrasClr = true;
            this.textEdit_R2.EditValue = this.textEdit_R1.EditValue;
            this.textEdit_G2.EditValue = this.textEdit_G1.EditValue;
            this.textEdit_B2.EditValue = this.textEdit_B1.EditValue;
            // Convert.ToByte needs the fields to hold 0–255; the R2/G2/B2 validators and the Leave
            // handler keep them in that range and non-empty.
            byte r=Convert.ToByte(this.textEdit_R2.EditValue);
            byte g=Convert.ToByte(this.textEdit_G2.EditValue);
            byte b=Convert.ToByte(this.textEdit_B2.EditValue);
            // A new symbol with an imported picture only gets a preview; the colour reaches the
            // symbol when Save reads R2/G2/B2.
            if (isNewSymbol && bmp!=null)
            {
                Color color = Color.FromArgb(r, g, b);
                Bitmap temp=bmp.Clone() as Bitmap;
                temp.MakeTransparent(color);
                this.pictureEdit1.Image = temp;
                return;
            }
            // Otherwise the colour is written to the library and saved at once. The symbol is then
            // reloaded and re-rendered so the preview shows the stored result.
            rasSymbol.SetTransparentColor(r, g, b);
            bool result = symLib.Update(rasSymbol);
            if (result)
            {
                symLib.Save();
                //重新取符号
                rasSymbol =
                    symLib.GetSymbol(rasSymbol.GeomType, rasSymbol.SymbolNo, rasSymbol.SymbolSubNo) as RasterSymbol;
                this.pictureEdit1.Image = GetImage();
            }
        }

        private void simpleButton_Save_Click(object sender, EventArgs e)
        {
            // With no number list or library nothing is written, yet the dialog still closes with
            // OK.
            if (lst != null && symLib!=null)
            {
                if (string.IsNullOrEmpty(this.textEdit_SymName.Text))
                {
                    XMessageBox.Information(Resources.String_SymbolNotEmptyName);
                    return;
                }
                if (isNewSymbol)
                {
                    // The limit counts bytes in the system default encoding, so a character that
                    // takes two bytes counts twice toward 51.
                    byte[] bytes = Encoding.Default.GetBytes(textEdit_SymName.Text);
                    if (bytes.Length > 51)
                    {
                        XMessageBox.Information(Resources.String_NameLengthCannotGreaterThan51bytes);
                        return;
                    }
                    if (!isSetFile)
                    {
                        XMessageBox.Information(Resources.String_SetRasterFile);
                        return;
                    }
                }
                SDot orgXY = new SDot();
                // The anchor is scaled to 1/10000 units and cast to short. Example: 0.25 becomes
                // 2500. The ±3.2767 limit on the anchor fields keeps the scaled value within
                // ±32767.
                orgXY.X = (short)Math.Round(Convert.ToDouble(this.textEdit_SymPntX.EditValue) * 10000);
                orgXY.Y = (short)Math.Round(Convert.ToDouble(this.textEdit_SymPntY.EditValue) * 10000);

                //添加符号类型
                SymbolClasses classes = symLib.GetSymbolClasses();
                // Any non-empty class name typed or picked is appended to the library's class list
                // before the symbol is written.
                if (classes != null && !string.IsNullOrEmpty(comboBoxEdit_SymClassName.Text))
                {
                    classes.Append(comboBoxEdit_SymClassName.Text);
                }

                byte r = Convert.ToByte(this.textEdit_R2.EditValue);
                byte g = Convert.ToByte(this.textEdit_G2.EditValue);
                byte b = Convert.ToByte(this.textEdit_B2.EditValue);

                if (isNewSymbol)//新增符号
                {
                    // Changes go to a clone, so a failed insert leaves rasSymbol as it was.
                    RasterSymbol temp = this.rasSymbol.Clone();
                    temp.Name = textEdit_SymName.Text;
                    temp.ClassName = comboBoxEdit_SymClassName.Text;
                    temp.SetOrgXY(orgXY);
                    temp.SetTransparentColor(r, g, b);

                    // Insert succeeds when it returns a positive value. The library is then saved,
                    // and the symbol is reloaded under the chosen number and handed to
                    // subscribers. On failure nothing is reported.
                    if (symLib.Insert(lst[this.comboBoxEdit_SymNo.SelectedIndex], temp) > 0)//成功
                    {
                        symLib.Save();
                        rasSymbol =
                            symLib.GetSymbol(rasSymbol.GeomType, lst[this.comboBoxEdit_SymNo.SelectedIndex], rasSymbol.SymbolSubNo) as RasterSymbol;
                        if (updateSymbolHandler != null)
                        {
                            updateSymbolHandler(rasSymbol);
                        }

                    }
                }
                else
                {
                    // Existing symbols are changed in place on the working copy and written with
                    // Update.
                    this.rasSymbol.Name = this.textEdit_SymName.Text;  //修改名称
                    this.rasSymbol.ClassName = this.comboBoxEdit_SymClassName.Text;//修改类名
                    this.rasSymbol.SetOrgXY(orgXY);

                    rasSymbol.SetTransparentColor(r, g, b);
                    if (symLib.Update(this.rasSymbol))//成功
                    {
                        symLib.Save();
                        rasSymbol = symLib.GetSymbol(rasSymbol.GeomType, lst[this.comboBoxEdit_SymNo.SelectedIndex],
                            rasSymbol.SymbolSubNo) as RasterSymbol;//重新取符号
                        if (updateSymbolHandler != null)
                        {
                            updateSymbolHandler(rasSymbol);
                        }
                    }
                }
            }
            // OK is set whether or not the insert or update succeeded.
            this.DialogResult = DialogResult.OK;
        }
        private void simpleButton_Cancel_Click(object sender, EventArgs e)
        {
            // The button's DialogResult closes the form. Before that, an existing symbol whose
            // colour AsTransColor already saved gets its original colour written back and saved.
            if (!isNewSymbol && isChangeTrasClr)
            {
                rasSymbol.SetTransparentColor(r, g, b);
                if (symLib.Update(rasSymbol))//成功
                {
                    symLib.Save();
                }
            }
        }

        /// <summary>
        /// RGB文本编辑时，判断是否为合法数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textEditR2_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Shared by R2, G2 and B2. Empty text is allowed here and turned into "0" on Leave.
            // Non-integers and values outside 0–255 are refused: "256" and "abc" are both
            // cancelled.
            if (e.NewValue != null && !string.IsNullOrEmpty(e.NewValue.ToString()))
            {
                try
                {
                    int temp = Convert.ToInt32(e.NewValue.ToString());
                    if (temp < 0 || temp > 255)
                    {
                        e.Cancel = true;
                    }
                }
                catch
                {
                    e.Cancel = true;
                }
            }

        }
        private void textEditR2_Leave(object sender, EventArgs e)
        {
            TextEdit edit = sender as TextEdit;
            // Ensures the colour fields never stay empty, so later Convert.ToByte calls get a
            // number.
            if (string.IsNullOrEmpty(edit.Text))
            {
                edit.Text = "0";
            }
        }

        /// <summary>
        /// 名称不能大于51个字节
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textEdit_SymName_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Checked while typing only for existing symbols; Save checks new symbols. A null
            // value passes.
            if (!isNewSymbol)
            {
                if (e.NewValue != null)
                {
                    byte[] bytes = Encoding.Default.GetBytes(e.NewValue.ToString());
                    if (bytes.Length > 51)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }
        /// <summary>
        /// 符号锚点坐标编辑判断
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textEditSymPntX_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Shared by the X and Y anchor fields.
            if (e.NewValue != null && !string.IsNullOrEmpty(e.NewValue.ToString()))
            {
                try
                {
                    double temp = Convert.ToDouble(e.NewValue);
                    // Values beyond ±3.2767 are refused because they would overflow the short used
                    // after scaling by 10000.
                    if (Math.Abs(temp) >3.2767)
                    {
                        e.Cancel = true;
                    }
                    // More than four decimals is refused, since only four survive the 1/10000
                    // scaling. Example: 1.23456 is cancelled and 1.2345 is kept.
                    int i = temp.ToString().IndexOf('.');
                    if (i >= 0 && temp.ToString().Length - 1 - i > 4)
                    {
                        e.Cancel = true;
                    }
                }
                catch
                {
                    e.Cancel = true;
                }
            }
        }
        #endregion

        #region 窗体设计

        /// <summary>
        /// Layout and text come from the form's resources. R2/G2/B2 share one range validator, and
        /// the anchor fields share another. The picked colour, size and type fields are read-only.
        /// Save is the accept button and Cancel the cancel button.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RasSymbolEditForm));
            this.pictureEdit1 = new PictureEdit();
            this.textEdit_B2 = new TextEdit();
            this.labelControl13 = new LabelControl();
            this.textEdit_G2 = new TextEdit();
            this.labelControl14 = new LabelControl();
            this.textEdit_R2 = new TextEdit();
            this.labelControl15 = new LabelControl();
            this.labelControl12 = new LabelControl();
            this.simpleButton_AsTransColor = new SimpleButton();
            this.textEdit_B1 = new TextEdit();
            this.labelControl9 = new LabelControl();
            this.textEdit_G1 = new TextEdit();
            this.labelControl10 = new LabelControl();
            this.textEdit_R1 = new TextEdit();
            this.labelControl11 = new LabelControl();
            this.simpleButton_Cancel = new SimpleButton();
            this.simpleButton_Save = new SimpleButton();
            this.labelControl8 = new LabelControl();
            this.labelControl5 = new LabelControl();
            this.labelControl7 = new LabelControl();
            this.labelControl4 = new LabelControl();
            this.comboBoxEdit_SymClassName = new ComboBoxEdit();
            this.textEdit_SymPntY = new TextEdit();
            this.textEdit_SymPntX = new TextEdit();
            this.textEdit_SymWidth = new TextEdit();
            this.textEdit_SymHeight = new TextEdit();
            this.labelControl6 = new LabelControl();
            this.labelControl3 = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.labelControl1 = new LabelControl();
            this.textEdit_SymType = new TextEdit();
            this.comboBoxEdit_SymNo = new ComboBoxEdit();
            this.groupControl1 = new GroupControl();
            this.textEdit_SymName = new TextEdit();
            this.groupControl2 = new GroupControl();
            this.simpleButton_ImportPicture = new SimpleButton();
            ((ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit_B2.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit_G2.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit_R2.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit_B1.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit_G1.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit_R1.Properties)).BeginInit();
            ((ISupportInitialize)(this.comboBoxEdit_SymClassName.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit_SymPntY.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit_SymPntX.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit_SymWidth.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit_SymHeight.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEdit_SymType.Properties)).BeginInit();
            ((ISupportInitialize)(this.comboBoxEdit_SymNo.Properties)).BeginInit();
            ((ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((ISupportInitialize)(this.textEdit_SymName.Properties)).BeginInit();
            ((ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureEdit1
            // 
            resources.ApplyResources(this.pictureEdit1, "pictureEdit1");
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.AllowFocused = false;
            this.pictureEdit1.Properties.Appearance.ForeColor = ((Color)(resources.GetObject("pictureEdit1.Properties.Appearance.ForeColor")));
            this.pictureEdit1.Properties.Appearance.Options.UseForeColor = true;
            this.pictureEdit1.Properties.ShowMenu = false;
            this.pictureEdit1.Properties.SizeMode = PictureSizeMode.Zoom;
            this.pictureEdit1.MouseDown += new MouseEventHandler(this.pictureEdit1_MouseDown);
            // 
            // textEdit_B2
            // 
            resources.ApplyResources(this.textEdit_B2, "textEdit_B2");
            this.textEdit_B2.Name = "textEdit_B2";
            this.textEdit_B2.EditValueChanging += new ChangingEventHandler(this.textEditR2_EditValueChanging);
            this.textEdit_B2.Leave += new EventHandler(this.textEditR2_Leave);
            // 
            // labelControl13
            // 
            resources.ApplyResources(this.labelControl13, "labelControl13");
            this.labelControl13.Name = "labelControl13";
            // 
            // textEdit_G2
            // 
            resources.ApplyResources(this.textEdit_G2, "textEdit_G2");
            this.textEdit_G2.Name = "textEdit_G2";
            this.textEdit_G2.EditValueChanging += new ChangingEventHandler(this.textEditR2_EditValueChanging);
            this.textEdit_G2.Leave += new EventHandler(this.textEditR2_Leave);
            // 
            // labelControl14
            // 
            resources.ApplyResources(this.labelControl14, "labelControl14");
            this.labelControl14.Name = "labelControl14";
            // 
            // textEdit_R2
            // 
            resources.ApplyResources(this.textEdit_R2, "textEdit_R2");
            this.textEdit_R2.Name = "textEdit_R2";
            this.textEdit_R2.EditValueChanging += new ChangingEventHandler(this.textEditR2_EditValueChanging);
            this.textEdit_R2.Leave += new EventHandler(this.textEditR2_Leave);
            // 
            // labelControl15
            // 
            resources.ApplyResources(this.labelControl15, "labelControl15");
            this.labelControl15.Name = "labelControl15";
            // 
            // labelControl12
            // 
            resources.ApplyResources(this.labelControl12, "labelControl12");
            this.labelControl12.Name = "labelControl12";
            // 
            // simpleButton_AsTransColor
            // 
            resources.ApplyResources(this.simpleButton_AsTransColor, "simpleButton_AsTransColor");
            this.simpleButton_AsTransColor.Name = "simpleButton_AsTransColor";
            this.simpleButton_AsTransColor.Click += new EventHandler(this.simpleButton_AsTransColor_Click);
            // 
            // textEdit_B1
            // 
            resources.ApplyResources(this.textEdit_B1, "textEdit_B1");
            this.textEdit_B1.Name = "textEdit_B1";
            this.textEdit_B1.Properties.ReadOnly = true;
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // textEdit_G1
            // 
            resources.ApplyResources(this.textEdit_G1, "textEdit_G1");
            this.textEdit_G1.Name = "textEdit_G1";
            this.textEdit_G1.Properties.ReadOnly = true;
            // 
            // labelControl10
            // 
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // textEdit_R1
            // 
            resources.ApplyResources(this.textEdit_R1, "textEdit_R1");
            this.textEdit_R1.Name = "textEdit_R1";
            this.textEdit_R1.Properties.ReadOnly = true;
            // 
            // labelControl11
            // 
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Name = "labelControl11";
            // 
            // simpleButton_Cancel
            // 
            resources.ApplyResources(this.simpleButton_Cancel, "simpleButton_Cancel");
            this.simpleButton_Cancel.DialogResult = DialogResult.Cancel;
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            this.simpleButton_Cancel.Click += new EventHandler(this.simpleButton_Cancel_Click);
            // 
            // simpleButton_Save
            // 
            resources.ApplyResources(this.simpleButton_Save, "simpleButton_Save");
            this.simpleButton_Save.Name = "simpleButton_Save";
            this.simpleButton_Save.Click += new EventHandler(this.simpleButton_Save_Click);
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // comboBoxEdit_SymClassName
            // 
            resources.ApplyResources(this.comboBoxEdit_SymClassName, "comboBoxEdit_SymClassName");
            this.comboBoxEdit_SymClassName.Name = "comboBoxEdit_SymClassName";
            this.comboBoxEdit_SymClassName.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(((ButtonPredefines)(resources.GetObject("comboBoxEdit_SymClassName.Properties.Buttons"))))});
            // 
            // textEdit_SymPntY
            // 
            resources.ApplyResources(this.textEdit_SymPntY, "textEdit_SymPntY");
            this.textEdit_SymPntY.Name = "textEdit_SymPntY";
            this.textEdit_SymPntY.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_SymPntY.Properties.Mask.MaskType")));
            this.textEdit_SymPntY.EditValueChanging += new ChangingEventHandler(this.textEditSymPntX_EditValueChanging);
            // 
            // textEdit_SymPntX
            // 
            resources.ApplyResources(this.textEdit_SymPntX, "textEdit_SymPntX");
            this.textEdit_SymPntX.Name = "textEdit_SymPntX";
            this.textEdit_SymPntX.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_SymPntX.Properties.Mask.MaskType")));
            this.textEdit_SymPntX.EditValueChanging += new ChangingEventHandler(this.textEditSymPntX_EditValueChanging);
            // 
            // textEdit_SymWidth
            // 
            resources.ApplyResources(this.textEdit_SymWidth, "textEdit_SymWidth");
            this.textEdit_SymWidth.Name = "textEdit_SymWidth";
            this.textEdit_SymWidth.Properties.ReadOnly = true;
            // 
            // textEdit_SymHeight
            // 
            resources.ApplyResources(this.textEdit_SymHeight, "textEdit_SymHeight");
            this.textEdit_SymHeight.Name = "textEdit_SymHeight";
            this.textEdit_SymHeight.Properties.ReadOnly = true;
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // textEdit_SymType
            // 
            resources.ApplyResources(this.textEdit_SymType, "textEdit_SymType");
            this.textEdit_SymType.Name = "textEdit_SymType";
            this.textEdit_SymType.Properties.ReadOnly = true;
            // 
            // comboBoxEdit_SymNo
            // 
            resources.ApplyResources(this.comboBoxEdit_SymNo, "comboBoxEdit_SymNo");
            this.comboBoxEdit_SymNo.Name = "comboBoxEdit_SymNo";
            this.comboBoxEdit_SymNo.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(((ButtonPredefines)(resources.GetObject("comboBoxEdit_SymNo.Properties.Buttons"))))});
            this.comboBoxEdit_SymNo.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.labelControl8);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.comboBoxEdit_SymNo);
            this.groupControl1.Controls.Add(this.textEdit_B2);
            this.groupControl1.Controls.Add(this.labelControl7);
            this.groupControl1.Controls.Add(this.labelControl13);
            this.groupControl1.Controls.Add(this.textEdit_SymType);
            this.groupControl1.Controls.Add(this.textEdit_G2);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl14);
            this.groupControl1.Controls.Add(this.comboBoxEdit_SymClassName);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.textEdit_R2);
            this.groupControl1.Controls.Add(this.textEdit_SymPntY);
            this.groupControl1.Controls.Add(this.labelControl15);
            this.groupControl1.Controls.Add(this.labelControl6);
            this.groupControl1.Controls.Add(this.textEdit_SymPntX);
            this.groupControl1.Controls.Add(this.textEdit_SymWidth);
            this.groupControl1.Controls.Add(this.labelControl12);
            this.groupControl1.Controls.Add(this.textEdit_SymHeight);
            this.groupControl1.Controls.Add(this.textEdit_SymName);
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Name = "groupControl1";
            // 
            // textEdit_SymName
            // 
            resources.ApplyResources(this.textEdit_SymName, "textEdit_SymName");
            this.textEdit_SymName.Name = "textEdit_SymName";
            this.textEdit_SymName.EditValueChanging += new ChangingEventHandler(this.textEdit_SymName_EditValueChanging);
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.simpleButton_ImportPicture);
            this.groupControl2.Controls.Add(this.pictureEdit1);
            this.groupControl2.Controls.Add(this.textEdit_B1);
            this.groupControl2.Controls.Add(this.simpleButton_AsTransColor);
            this.groupControl2.Controls.Add(this.labelControl9);
            this.groupControl2.Controls.Add(this.textEdit_G1);
            this.groupControl2.Controls.Add(this.labelControl11);
            this.groupControl2.Controls.Add(this.labelControl10);
            this.groupControl2.Controls.Add(this.textEdit_R1);
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Name = "groupControl2";
            // 
            // simpleButton_ImportPicture
            // 
            resources.ApplyResources(this.simpleButton_ImportPicture, "simpleButton_ImportPicture");
            this.simpleButton_ImportPicture.Name = "simpleButton_ImportPicture";
            this.simpleButton_ImportPicture.Click += new EventHandler(this.simpleButton_ImportPicture_Click);
            // 
            // RasSymbolEditForm
            // 
            this.AcceptButton = this.simpleButton_Save;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_Save);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RasSymbolEditForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit_B2.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit_G2.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit_R2.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit_B1.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit_G1.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit_R1.Properties)).EndInit();
            ((ISupportInitialize)(this.comboBoxEdit_SymClassName.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit_SymPntY.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit_SymPntX.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit_SymWidth.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit_SymHeight.Properties)).EndInit();
            ((ISupportInitialize)(this.textEdit_SymType.Properties)).EndInit();
            ((ISupportInitialize)(this.comboBoxEdit_SymNo.Properties)).EndInit();
            ((ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((ISupportInitialize)(this.textEdit_SymName.Properties)).EndInit();
            ((ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
