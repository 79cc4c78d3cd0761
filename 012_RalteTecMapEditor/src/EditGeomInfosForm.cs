/*
 * Shows a modal dialog with four tabbed property grids for editing point, line, region and text
 * annotation parameters under one Guid. The constructor fills each field from the Clone of the
 * given info object, or from fixed defaults when that argument is null. Initialize then wraps each
 * field in a property object shown in its grid. OK pulls the edited values back into the fields
 * through GetGeomInfo, and ShowGraphParam returns them to the caller's ref variables only when the
 * dialog ends with OK.
 */
#region Using directives

using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Info;

#endregion


namespace RalteTec.MapEditor
{
    /**
    <summary>
    编辑点、线、区及注记参数信息的窗体。
    </summary>
    
    <remarks>
    编辑点、线、区及注记参数信息的窗体。
    </remarks>
    */
    internal partial class EditGeomInfosForm : DevExpress.XtraEditors.XtraForm
    {
        #region 类成员变量

        /// <summary>
        /// Working values for the four grids; the properties below expose them to the caller once
        /// the dialog closes.
        /// </summary>
        private PntInfo pntInfo;
        private LinInfo linInfo;
        private RegInfo regInfo;
        private TextAnnInfo annInfo;
        /// <summary>
        /// Passed unchanged to every property wrapper built in Initialize.
        /// </summary>
        private Guid guid;

        #endregion


        #region 构造函数 / 析构函数

        /**
        <summary>
        构造函数。
        </summary>
        
        <param name="guid">
        标识。
        </param>
        <param name="pntInfo">
        点参数信息。
        </param>
        <param name="linInfo">
        线参数信息。
        </param>
        <param name="regInfo">
        区参数信息。
        </param>
        <param name="annInfo">
        注记参数信息。
        </param>
        */
        public EditGeomInfosForm(Guid guid, PntInfo pntInfo, LinInfo linInfo, RegInfo regInfo, TextAnnInfo annInfo)
        {
            // Must run first so the four grids exist before Initialize assigns their
            // SelectedObject.
            InitializeComponent();

            this.guid = guid;

            // 点状符号相关的信息
            if (pntInfo == null)
            {
                // A null argument gets fixed defaults, so every grid always has an object to edit.
                this.pntInfo = new PntInfo();
                this.pntInfo.SymID = 2;
                this.pntInfo.Width = 8f;
                this.pntInfo.Height = 8f;
                this.pntInfo.Angle = 0f;
                this.pntInfo.OutClr = new int[] { 3, 4, 5 };
                this.pntInfo.Ovprnt = true;
            }
            else
            {
                // The Clone result is cast with as, so a Clone returning another type would leave
                // this field null and break Initialize and the OK handler.
                this.pntInfo = pntInfo.Clone() as PntInfo;
            }

            // 线状符号相关的信息
            if (linInfo == null)
            {
                this.linInfo = new LinInfo();

                this.linInfo.LinStyID = 1;
                this.linInfo.OutClr = new int[] { 3, 4, 5 };
                // Unlike OutClr with its three entries, the pen width array here holds a single
                // entry.
                this.linInfo.OutPenW = new float[] { 0.05f };
                this.linInfo.XScale = 10f;
                this.linInfo.YScale = 10f;
                this.linInfo.Ovprnt = true;
            }
            else
            {
                this.linInfo = linInfo.Clone() as LinInfo;
            }

            // 面状符号相关的信息
            if (regInfo == null)
            {
                this.regInfo = new RegInfo();
                this.regInfo.PatID = 0;
                this.regInfo.FillClr = 3;
                this.regInfo.PatHeight = 50;
                this.regInfo.PatWidth = 50;
                this.regInfo.OutPenW = 1.0f;
                this.regInfo.Angle = 0.0f;
                this.regInfo.PatClr = 3;
                this.regInfo.FillMode = 0;
                this.regInfo.Ovprnt = true;
            }
            else
            {
                this.regInfo = regInfo.Clone() as RegInfo;
            }

            //文字标注相关的信息
            if (annInfo == null)
            {
                this.annInfo = new TextAnnInfo();
                this.annInfo.Color = 1;
                this.annInfo.Height = 30;
                this.annInfo.Width = 30;
                this.annInfo.Ovprnt = true;
            }
            else
            {
                this.annInfo = annInfo.Clone() as TextAnnInfo;
            }

            // 初始化
            Initialize();
        }

        #endregion


        #region 属性成员

        /// <summary>
        /// Before OK this returns the constructor's value; after OK it returns the object written
        /// back by GetGeomInfo.
        /// </summary>
        public PntInfo PntInfo
        {
            get
            {
                return this.pntInfo;
            }
        }
        public LinInfo LinInfo
        {
            get
            {
                return this.linInfo;
            }
        }
        public RegInfo RegInfo
        {
            get
            {
                return this.regInfo;
            }
        }
        public TextAnnInfo TextAnnInfo
        {
            get
            {
                return this.annInfo;
            }
        }

        #endregion


        #region 类成员方法

        /// <summary>
        /// Must be called after all four fields are set, because each wrapper is built from the
        /// current field value.
        /// </summary>
        private void Initialize()
        {
            this.propertyGrid_Pnt.SelectedObject = new RalteTec.UI.Controls.ZhPntInfoProperty(guid, pntInfo);
            this.propertyGrid_Lin.SelectedObject = new RalteTec.UI.Controls.ZhLinInfoProperty(guid, linInfo);
            this.propertyGrid_Reg.SelectedObject = new RalteTec.UI.Controls.ZhRegInfoProperty(guid, regInfo);
            this.propertyGrid_Ann.SelectedObject = new RalteTec.UI.Controls.ZhAnnInfoProperty(guid, annInfo);

            // Expanding only works once SelectedObject is set, since the grid items come from the
            // wrapper objects.
            propertyGrid_Pnt.ExpandAllGridItems();
            propertyGrid_Lin.ExpandAllGridItems();
            propertyGrid_Reg.ExpandAllGridItems();
            propertyGrid_Ann.ExpandAllGridItems();
        }

        #endregion


        #region 事件处理方法

        /// <summary>
        /// The Cancel button carries DialogResult.Cancel from the designer, so cancelling skips
        /// this handler and nothing is read back from the grids.
        /// </summary>
        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            // GetGeomInfo takes its target as a GeomInfo by ref, so each field is upcast, filled
            // through the wrapper's item object, then cast back to its own type.
            GeomInfo info = pntInfo as GeomInfo;
            (((this.propertyGrid_Pnt.SelectedObject as RalteTec.UI.Controls.ZhPntInfoProperty).String_PointItemParam) as RalteTec.UI.Controls.ZhGeomInfo).GetGeomInfo(ref info);
            pntInfo = info as PntInfo;

            info = linInfo as GeomInfo;
            (((this.propertyGrid_Lin.SelectedObject as RalteTec.UI.Controls.ZhLinInfoProperty).String_LineItemParam) as RalteTec.UI.Controls.ZhGeomInfo).GetGeomInfo(ref info);
            linInfo = info as LinInfo;

            info = regInfo as GeomInfo;
            (((this.propertyGrid_Reg.SelectedObject as RalteTec.UI.Controls.ZhRegInfoProperty).String_RegionItemParam) as RalteTec.UI.Controls.ZhGeomInfo).GetGeomInfo(ref info);
            regInfo = info as RegInfo;

            info = annInfo as GeomInfo;
            (((this.propertyGrid_Ann.SelectedObject as RalteTec.UI.Controls.ZhAnnInfoProperty).String_AnnItemParam) as RalteTec.UI.Controls.ZhGeomInfo).GetGeomInfo(ref info);
            annInfo = info as TextAnnInfo;

            // Setting DialogResult closes the modal dialog, and ShowGraphParam then sees OK.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Passing null for any info shows its defaults, and those defaults are returned to the
        /// caller if the user confirms.
        /// </summary>
        public static void ShowGraphParam(Guid guid, ref PntInfo pntInfo, ref LinInfo linInfo, ref RegInfo regInfo, ref TextAnnInfo annInfo)
        {
            EditGeomInfosForm form = new EditGeomInfosForm(guid, pntInfo, linInfo, regInfo, annInfo);
            // On Cancel or any result other than OK, the caller's four references are left exactly
            // as they were.
            if (form.ShowDialog() == DialogResult.OK)
            {
                pntInfo = form.PntInfo;
                linInfo = form.LinInfo;
                regInfo = form.RegInfo;
                annInfo = form.TextAnnInfo;
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // after its results have been read.
            form.Dispose();
        }

        #endregion

    }
}
