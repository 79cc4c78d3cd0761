/*
 * Shows a modal dialog where the user picks one of five pipe cross-section shapes and edits its
 * numeric parameters, then builds a new section object from those values. The constructor stores
 * the incoming section and selects the combo entry that matches its runtime type while isInit is
 * true. That selection runs the SelectedIndexChanged handler, which copies the section's own
 * values into the spin editors. Afterwards the handler only relabels and shows or hides the
 * parameter rows and fills in per-shape defaults. On OK, the click handler reads the editors for
 * the selected shape, replaces pipeSection with a new object and sets DialogResult; callers read
 * the outcome through PipeSec.
 */
using System;
using System.Collections.Generic;
using System.Text;
using RalteTec;
using DevExpress.XtraEditors;
using RalteTec.GeoObjects;
using System.Windows.Forms;

namespace RalteTec.TDEEditor
{
    /// <summary>
    /// Dialog for choosing and parameterising a pipe section; the combo index ties the change
    /// handler and the OK handler together, because both switch on the same 0 to 4 mapping.
    /// </summary>
    public class PipeSectionSetForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Never assigned in InitializeComponent, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private LabelControl labelControl1;
        /// <summary>
        /// Index 0 is circle, 1 polygon, 2 star, 3 groove and 4 arch, as matched in the constructor
        /// and in both handlers; the item texts come from the form resources.
        /// </summary>
        private ComboBoxEdit comboBoxEdit1;
        private SimpleButton simpleButton_OK;
        private SimpleButton simpleButton_Cancel;
        private LabelControl labelControl_Para2;
        private LabelControl labelControl_Para3;
        private LabelControl labelControl_Para1;
        private LabelControl labelControl_Para4;
        private LabelControl labelControl_Para5;
        /// <summary>
        /// Always holds the thickness (Ply) for every shape; only the rows for Para2 to Para5
        /// change meaning per shape.
        /// </summary>
        private SpinEdit spinEdit_Para1;
        private SpinEdit spinEdit_Para2;
        private SpinEdit spinEdit_Para3;
        private SpinEdit spinEdit_Para4;
        private SpinEdit spinEdit_Para5;
        /// <summary>
        /// Holds the section passed in until OK replaces it with a newly constructed object of the
        /// selected shape.
        /// </summary>
        private RalteTec.G3DAnalysis.GeoModeling.PipeSection pipeSection;
        /// <summary>
        /// True only while the constructor sets the initial selection, so the change handler copies
        /// the existing section's values only then and uses defaults otherwise.
        /// </summary>
        private bool isInit;




        /// <summary>
        /// A null section leaves the combo unselected, so no parameter rows are relabelled or
        /// filled.
        /// </summary>
        public PipeSectionSetForm(RalteTec.G3DAnalysis.GeoModeling.PipeSection pipeSec)
        {
            InitializeComponent();
            pipeSection = pipeSec;
            if (pipeSection != null)
            {
                isInit = true;
                // If the section matches none of the five types, isInit is toggled without any
                // selection and no editor is filled.
                if (pipeSection is RalteTec.G3DAnalysis.GeoModeling.PipeCircleSec)
                {
                    comboBoxEdit1.SelectedIndex = 0;
                    
                }
                else if(pipeSection is RalteTec.G3DAnalysis.GeoModeling.PipePolySec)
                {
                    comboBoxEdit1.SelectedIndex = 1;
                    
                }
                else if (pipeSection is RalteTec.G3DAnalysis.GeoModeling.PipeStarSec)
                {
                    comboBoxEdit1.SelectedIndex = 2;
                    
                    
                }
                else if (pipeSection is RalteTec.G3DAnalysis.GeoModeling.PipiGrooveSec)
                {
                    comboBoxEdit1.SelectedIndex = 3;
                    
                    
                }
                else if (pipeSection is RalteTec.G3DAnalysis.GeoModeling.PipeArchSec)
                {
                    comboBoxEdit1.SelectedIndex = 4;
                    
                    
                }
                // Cleared so that later shape changes made by the user load defaults rather than
                // the stored section's values.
                isInit = false;
            }
        }

        /// <summary>
        /// Returns the instance passed in unless OK was clicked, in which case it is the new object
        /// built from the editors.
        /// </summary>
        public RalteTec.G3DAnalysis.GeoModeling.PipeSection PipeSec
        {
            get { return pipeSection; }
        }

        /// <summary>
        /// Reconfigures the five parameter rows for the chosen shape and fills them, either from
        /// the existing section (during construction) or from fixed defaults.
        /// </summary>
        private void comboBoxEdit1_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (comboBoxEdit1.SelectedIndex)
            {
                case 0:
                    labelControl_Para2.Text = Plugin.Properties.Resources.String_ArcsNumber;
                    labelControl_Para3.Text = Plugin.Properties.Resources.String_Radius;
                    labelControl_Para4.Visible = false;
                    labelControl_Para5.Visible = false;
                    spinEdit_Para4.Visible = false;
                    spinEdit_Para5.Visible = false;
                    double thic = 5;
                    int arcNum = 20;
                    double radius = 20;
                    // Both checks are needed: isInit limits copying to the constructor's
                    // selection, and the type test skips a section of another shape. For example,
                    // editing a polygon with EdgeNum 8 and then switching to circle and back to
                    // polygon shows 6 edges, not 8.
                    if (isInit)
                    {
                        if (pipeSection is RalteTec.G3DAnalysis.GeoModeling.PipeCircleSec)
                        {
                            RalteTec.G3DAnalysis.GeoModeling.PipeCircleSec cirSec = pipeSection as RalteTec.G3DAnalysis.GeoModeling.PipeCircleSec;
                            thic = cirSec.Ply;
                            arcNum = cirSec.CirSecNum;
                            radius = cirSec.Radius;                            
                        }  
                    }
                    spinEdit_Para1.EditValue = thic;
                    spinEdit_Para2.EditValue = arcNum;
                    spinEdit_Para3.EditValue = radius;
                    break;
                // Polygon uses the same three rows as the circle, but Para2 holds an edge count
                // and Para3 holds the circumradius.
                case 1:
                    labelControl_Para2.Text = Plugin.Properties.Resources.String_EdgeNumber;
                    labelControl_Para3.Text = Plugin.Properties.Resources.String_Circumradius;
                    labelControl_Para4.Visible = false;
                    labelControl_Para5.Visible = false;
                    spinEdit_Para4.Visible = false;
                    spinEdit_Para5.Visible = false;
                    double thic1 = 5;
                    int edgeNum = 6;
                    double radius1 = 20;
                    if (isInit)
                    {
                        if (pipeSection is RalteTec.G3DAnalysis.GeoModeling.PipePolySec)
                        {
                            RalteTec.G3DAnalysis.GeoModeling.PipePolySec polySec = pipeSection as RalteTec.G3DAnalysis.GeoModeling.PipePolySec;
                            thic1 = polySec.Ply;
                            edgeNum = polySec.EdgeNum;
                            radius1 = polySec.Radius;
                        }
                    }
                    spinEdit_Para1.EditValue = thic1;
                    spinEdit_Para2.EditValue = edgeNum;
                    spinEdit_Para3.EditValue = radius1;
                    break;
                // Star adds a fourth row: Para3 is the inner radius (default 10) and Para4 is the
                // outer radius (default 20).
                case 2:
                    labelControl_Para2.Text = Plugin.Properties.Resources.String_StarCornerNumber;
                    labelControl_Para3.Text = Plugin.Properties.Resources.String_Inradius;
                    labelControl_Para4.Text = Plugin.Properties.Resources.String_Circumradius;
                    labelControl_Para4.Visible = true;
                    labelControl_Para5.Visible = false;
                    spinEdit_Para4.Visible = true;
                    spinEdit_Para5.Visible = false;
                    double thic2 = 5;
                    int cornerNum =5;
                    double inRadius = 10;
                    double outRadius = 20;
                    if (isInit)
                    {
                        if (pipeSection is RalteTec.G3DAnalysis.GeoModeling.PipeStarSec)
                        {
                            RalteTec.G3DAnalysis.GeoModeling.PipeStarSec starSec = pipeSection as RalteTec.G3DAnalysis.GeoModeling.PipeStarSec;
                            thic2 = starSec.Ply;
                            cornerNum = starSec.DegNum;
                            inRadius = starSec.InR;
                            outRadius = starSec.OutR;
                        }
                    }
                    spinEdit_Para1.EditValue = thic2;
                    spinEdit_Para2.EditValue =cornerNum;
                    spinEdit_Para3.EditValue = inRadius;
                    spinEdit_Para4.EditValue = outRadius;
                    break;
                // Groove uses all five rows, and Para2 holds a width rather than a count, which is
                // why the mask on Para2 is changed after the switch.
                case 3:
                    labelControl_Para2.Text = Plugin.Properties.Resources.String_OutsideWidth;
                    labelControl_Para3.Text = Plugin.Properties.Resources.String_OutsideHeight;
                    labelControl_Para4.Text = Plugin.Properties.Resources.String_InsideWidth;
                    labelControl_Para5.Text = Plugin.Properties.Resources.String_InsideHeight;
                    labelControl_Para4.Visible =true;
                    labelControl_Para5.Visible =true;
                    spinEdit_Para4.Visible = true;
                    spinEdit_Para5.Visible = true;
                    double thic3 = 5;
                    double outWidth = 40;
                    double outHeight =40;
                    double inWidth =20;
                    double inHeight =20;
                    if (isInit)
                    {
                        if (pipeSection is RalteTec.G3DAnalysis.GeoModeling.PipiGrooveSec)
                        {
                            RalteTec.G3DAnalysis.GeoModeling.PipiGrooveSec grooveSec = pipeSection as RalteTec.G3DAnalysis.GeoModeling.PipiGrooveSec;
                            thic3 = grooveSec.Ply;
                            outWidth = grooveSec.OutWidth;
                            outHeight = grooveSec.OutHeight;
                            inWidth = grooveSec.InWidth;
                            inHeight = grooveSec.InHeight;
                        }
                    }
                    spinEdit_Para1.EditValue = thic3;
                    spinEdit_Para2.EditValue =outWidth;
                    spinEdit_Para3.EditValue = outHeight;
                    spinEdit_Para4.EditValue =inWidth;
                    spinEdit_Para5.EditValue = inHeight;
                   
                    break;
                // Arch puts a count in Para2, then width, height and radius in Para3 to Para5.
                case 4:
                    labelControl_Para2.Text = Plugin.Properties.Resources.String_SectionNumber;
                    labelControl_Para3.Text = Plugin.Properties.Resources.String_Width;
                    labelControl_Para4.Text = Plugin.Properties.Resources.String_Height;
                    labelControl_Para5.Text = Plugin.Properties.Resources.String_Circumradius;
                    labelControl_Para4.Visible = true;
                    labelControl_Para5.Visible = true;
                    spinEdit_Para4.Visible = true;
                    spinEdit_Para5.Visible = true;
                    double thic4 = 5;
                    int sectionNum =5;
                    double width = 20;
                    double height = 10;
                    double radius4 = 20;
                    if (isInit)
                    {
                        if (pipeSection is RalteTec.G3DAnalysis.GeoModeling.PipeArchSec)
                        {
                            RalteTec.G3DAnalysis.GeoModeling.PipeArchSec archSec = pipeSection as RalteTec.G3DAnalysis.GeoModeling.PipeArchSec;
                            thic4 = archSec.Ply;
                            sectionNum = archSec.VltNum;
                            width = archSec.VltWidth;
                            height = archSec.VltHeight;
                            radius4 = archSec.Radius;
                        }
                    }
                    spinEdit_Para1.EditValue = thic4;
                    spinEdit_Para2.EditValue = sectionNum;
                    spinEdit_Para3.EditValue = width;
                    spinEdit_Para4.EditValue = height;
                    spinEdit_Para5.EditValue = radius4;
                    break;
            }

            ///如果是输入内外径，改变通用的控件的状态
            if (comboBoxEdit1.SelectedIndex == 3)
            {
                // These settings run after the switch has assigned the values. For the groove,
                // Para2 is a width, so the integer mask is removed and the minimum drops to 0,
                // which allows fractional widths such as 40.5.
                spinEdit_Para2.Properties.Mask.EditMask = null;
                spinEdit_Para2.Properties.MinValue = 0;
            }
            else
            {
                // For every other shape Para2 is a count, so the "d0" mask keeps it an integer and
                // the minimum is 3; for example, the polygon default of 6 edges passes.
                spinEdit_Para2.Properties.Mask.EditMask = "d0";
                spinEdit_Para2.Properties.MinValue = 3;
            }
        }

        /// <summary>
        /// Builds a brand-new section from the editor values for the selected shape; the original
        /// object is never modified. With no selection (index -1), no case matches, pipeSection is
        /// left unchanged and the dialog still returns OK.
        /// </summary>
        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            switch (comboBoxEdit1.SelectedIndex)
            {
                case 0:
                    {
                        double thic = Convert.ToDouble(spinEdit_Para1.EditValue);
                        // Convert.ToInt32 rounds half to even, so a count of 6.5 would become 6;
                        // the "d0" mask normally keeps the value integral.
                        int arcNum = Convert.ToInt32(spinEdit_Para2.EditValue);
                        double radius = Convert.ToDouble(spinEdit_Para3.EditValue);
                        // The constructor takes the count and radius first and the thickness last,
                        // the reverse of the on-screen order where thickness is row 1.
                        pipeSection = new RalteTec.G3DAnalysis.GeoModeling.PipeCircleSec( arcNum, radius, thic);
                        break;
                    }
                case 1:
                    {
                        double thic = Convert.ToDouble(spinEdit_Para1.EditValue);
                        int edgeNum = Convert.ToInt32(spinEdit_Para2.EditValue);

                        double radius = Convert.ToDouble(spinEdit_Para3.EditValue);
                        pipeSection = new RalteTec.G3DAnalysis.GeoModeling.PipePolySec(edgeNum, radius, thic);
                        break;
                    }
                case 2:
                    {
                        double thic = Convert.ToDouble(spinEdit_Para1.EditValue);
                        int cornerNum = Convert.ToInt32(spinEdit_Para2.EditValue);
                        double radius1 = Convert.ToDouble(spinEdit_Para3.EditValue);
                        double radius2 = Convert.ToDouble(spinEdit_Para4.EditValue);
                        // Arguments are corner count, inner radius (Para3), outer radius (Para4),
                        // then thickness.
                        pipeSection = new RalteTec.G3DAnalysis.GeoModeling.PipeStarSec(cornerNum, radius1, radius2, thic);
                        break;
                    }
                case 3:
                    {
                        double thic4 = Convert.ToDouble(spinEdit_Para1.EditValue);
                        double width = Convert.ToDouble(spinEdit_Para2.EditValue);
                        double height = Convert.ToDouble(spinEdit_Para3.EditValue);
                        double width1 = Convert.ToDouble(spinEdit_Para4.EditValue);
                        double height1 = Convert.ToDouble(spinEdit_Para5.EditValue);
                        // Arguments are outer width, outer height, inner width, inner height, then
                        // thickness.
                        pipeSection = new RalteTec.G3DAnalysis.GeoModeling.PipiGrooveSec(width, height, width1, height1, thic4);
                        break;
                    }
                case 4:
                    {
                        double thic = Convert.ToDouble(spinEdit_Para1.EditValue);
                        int num = Convert.ToInt32(spinEdit_Para2.EditValue);
                        double width = Convert.ToDouble(spinEdit_Para3.EditValue);
                        double height = Convert.ToDouble(spinEdit_Para4.EditValue);
                        double radius = Convert.ToDouble(spinEdit_Para5.EditValue);
                        // Arguments are count, width, height, radius, then thickness.
                        pipeSection = new RalteTec.G3DAnalysis.GeoModeling.PipeArchSec(num, width, height, radius, thic);
                        break;
                    }

            }
            // Closes the modal dialog with OK. The Cancel button closes it through its
            // designer-set DialogResult.Cancel without reaching this code, so PipeSec then still
            // returns the original section.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only base.Dispose does any real work here, because components is never created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PipeSectionSetForm));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl_Para2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Para3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Para1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Para4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Para5 = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_Para1 = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_Para2 = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_Para3 = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_Para4 = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_Para5 = new DevExpress.XtraEditors.SpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Para1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Para2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Para3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Para4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Para5.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // comboBoxEdit1
            // 
            resources.ApplyResources(this.comboBoxEdit1, "comboBoxEdit1");
            this.comboBoxEdit1.Name = "comboBoxEdit1";
            this.comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit1.Properties.Buttons"))))});
            this.comboBoxEdit1.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEdit1.Properties.Items"),
            resources.GetString("comboBoxEdit1.Properties.Items1"),
            resources.GetString("comboBoxEdit1.Properties.Items2"),
            resources.GetString("comboBoxEdit1.Properties.Items3"),
            resources.GetString("comboBoxEdit1.Properties.Items4")});
            this.comboBoxEdit1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEdit1.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit1_SelectedIndexChanged);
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
            // 
            // labelControl_Para2
            // 
            resources.ApplyResources(this.labelControl_Para2, "labelControl_Para2");
            this.labelControl_Para2.Name = "labelControl_Para2";
            // 
            // labelControl_Para3
            // 
            resources.ApplyResources(this.labelControl_Para3, "labelControl_Para3");
            this.labelControl_Para3.Name = "labelControl_Para3";
            // 
            // labelControl_Para1
            // 
            resources.ApplyResources(this.labelControl_Para1, "labelControl_Para1");
            this.labelControl_Para1.Name = "labelControl_Para1";
            // 
            // labelControl_Para4
            // 
            resources.ApplyResources(this.labelControl_Para4, "labelControl_Para4");
            this.labelControl_Para4.Name = "labelControl_Para4";
            // 
            // labelControl_Para5
            // 
            resources.ApplyResources(this.labelControl_Para5, "labelControl_Para5");
            this.labelControl_Para5.Name = "labelControl_Para5";
            // 
            // spinEdit_Para1
            // 
            resources.ApplyResources(this.spinEdit_Para1, "spinEdit_Para1");
            this.spinEdit_Para1.Name = "spinEdit_Para1";
            this.spinEdit_Para1.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Para1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_Para1.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spinEdit_Para1.Properties.MaxValue = new decimal(new int[] {
            1316134912,
            2328,
            0,
            0});
            // 
            // spinEdit_Para2
            // 
            resources.ApplyResources(this.spinEdit_Para2, "spinEdit_Para2");
            this.spinEdit_Para2.Name = "spinEdit_Para2";
            this.spinEdit_Para2.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Para2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_Para2.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spinEdit_Para2.Properties.MaxValue = new decimal(new int[] {
            1316134912,
            2328,
            0,
            0});
            // 
            // spinEdit_Para3
            // 
            resources.ApplyResources(this.spinEdit_Para3, "spinEdit_Para3");
            this.spinEdit_Para3.Name = "spinEdit_Para3";
            this.spinEdit_Para3.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Para3.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_Para3.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spinEdit_Para3.Properties.MaxValue = new decimal(new int[] {
            1316134912,
            2328,
            0,
            0});
            // 
            // spinEdit_Para4
            // 
            resources.ApplyResources(this.spinEdit_Para4, "spinEdit_Para4");
            this.spinEdit_Para4.Name = "spinEdit_Para4";
            this.spinEdit_Para4.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Para4.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_Para4.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spinEdit_Para4.Properties.MaxValue = new decimal(new int[] {
            1316134912,
            2328,
            0,
            0});
            // 
            // spinEdit_Para5
            // 
            resources.ApplyResources(this.spinEdit_Para5, "spinEdit_Para5");
            this.spinEdit_Para5.Name = "spinEdit_Para5";
            this.spinEdit_Para5.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Para5.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_Para5.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spinEdit_Para5.Properties.MaxValue = new decimal(new int[] {
            1316134912,
            2328,
            0,
            0});
            // 
            // PipeSectionSetForm
            // 
            this.AcceptButton = this.simpleButton_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.labelControl_Para5);
            this.Controls.Add(this.labelControl_Para4);
            this.Controls.Add(this.labelControl_Para1);
            this.Controls.Add(this.labelControl_Para3);
            this.Controls.Add(this.labelControl_Para2);
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.comboBoxEdit1);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.spinEdit_Para1);
            this.Controls.Add(this.spinEdit_Para2);
            this.Controls.Add(this.spinEdit_Para3);
            this.Controls.Add(this.spinEdit_Para4);
            this.Controls.Add(this.spinEdit_Para5);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PipeSectionSetForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Para1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Para2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Para3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Para4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Para5.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }

}
