/*
 * A maximized print-preview window that shows either a Document or a Map inside one
 * PreviewControl, laid out on paper built from the given printer's orientation and margins and the
 * passed width and height. Both constructors start the control at one page across and one down
 * with fixed margins and shadow, and show the paper size in the status bar when a printer is
 * given. The toolbar button and the popup grid items all go through SetViewInfo, which rewrites
 * the control's page counts and relayouts it, while BeforePopup syncs the check marks back from
 * those counts. Printing is left to whoever subscribes to PrintEvent. The main window is hidden
 * while the preview is shown and made visible again on close.
 */
using System;
using System.Windows.Forms;
using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;
using RalteTec.PlugUtility;
using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor
{
    internal partial class PreviewForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// All layout state, such as page counts and paper, lives in this control; each constructor
        /// docks it to fill the form and adds it to Controls.
        /// </summary>
        private PreviewControl			previewControl=new PreviewControl();
        /// <summary>
        /// Stays zero until Shown runs, and FormClosed later reads it to find the window to
        /// restore.
        /// </summary>
        private IntPtr					mainWindowHandle = IntPtr.Zero;      

        //构造函数:预览文档
        public PreviewForm(Document doc, Printer ptr, int width, int height)
        {
            // Must run before the lines below, because the bar items and the printer field they
            // use are created or declared in the designer part.
            InitializeComponent();
            this.printer = ptr;
			
            this.previewControl.Document = doc;
			this.previewControl.Dock=DockStyle.Fill;
            this.Controls.Add(this.previewControl);

			// The 1 by 1 starting grid matches barCheckItem_RC11, the only item the designer marks
			// as checked.
			PreviewInfo info=new PreviewInfo();
			info.FrameMargin = 100;
			info.HPageNum = 1;
			info.VPageNum = 1;
			info.PageMargin = 30;
			info.ShadowWidth = 5;
			info.ShowPageNo = true;
			this.previewControl.SetViewParam(info);

			// With a null printer no paper info is set and the paper-size caption keeps its
			// resource text.
			if(ptr != null)
			{
				RalteTec.GISControl.PaperInfo paperInfo=new RalteTec.GISControl.PaperInfo();
				if(ptr.Orientation==PageOrientation.Landscape)
                    paperInfo.Orientation = PaperOrientation.Landscape;
				else
					paperInfo.Orientation=PaperOrientation.Vertical;
				// The four printer margins are passed as the Rect arguments in left, top, right,
				// bottom order.
				paperInfo.Edge=new Rect(ptr.LeftMargin,ptr.TopMargin,ptr.RightMargin,ptr.BottomMargin);
				paperInfo.Width=width;
				paperInfo.Height=height;
				this.previewControl.SetPaperInfo(paperInfo);

				// For width 210 and height 297 the caption reads the size label, a colon, then
				// 210x297 and the unit text.
				this.barStaticItem_PaperSize.Caption=Resources.String_PaperSizeWH+":"+width+"x"+height+Resources.String_MM;
			}       
            this.barButtonItem_OnePage.Glyph =  RalteTec.Desktop.Resources.Png_OneDisplay_32;
            this.barButtonItem_Print.Glyph =  RalteTec.Desktop.Resources.Png_RunPrint_32;
            this.barButtonItem_Refresh.Glyph =  RalteTec.Desktop.Resources.Png_Refresh_32;
            this.barButtonItem_Exit.Glyph =  RalteTec.Desktop.Resources.Png_Close_32;
        }

        //构造函数:预览地图
        public PreviewForm(Map map,Printer ptr, int width, int height, System.Drawing.Rectangle mapRange)
        {
            InitializeComponent();
            this.printer = ptr;

            this.previewControl.Dock = DockStyle.Fill;
            this.Controls.Add(this.previewControl);

            PreviewInfo info = new PreviewInfo();
            info.FrameMargin = 100;
            info.HPageNum = 1;
            info.VPageNum = 1;
            info.PageMargin = 30;
            info.ShadowWidth = 5;
            info.ShowPageNo = true;
            this.previewControl.SetViewParam(info);

            if (ptr != null)
            {
                RalteTec.GISControl.PaperInfo paperInfo = new RalteTec.GISControl.PaperInfo();
                if (ptr.Orientation == PageOrientation.Landscape)
                    paperInfo.Orientation = PaperOrientation.Landscape;
                else
                    paperInfo.Orientation = PaperOrientation.Vertical;
                paperInfo.Edge = new Rect(ptr.LeftMargin, ptr.TopMargin, ptr.RightMargin, ptr.BottomMargin);
                paperInfo.Width = width;
                paperInfo.Height = height;
                this.previewControl.SetPaperInfo(paperInfo);

                this.barStaticItem_PaperSize.Caption = Resources.String_PaperSizeWH + ":" + width + "x" + height + Resources.String_MM;
            }
            // Here the map and its output rectangle reach the control only after the view and
            // paper settings, whereas the document constructor assigns Document first.
            this.previewControl.Map = map;
            this.previewControl.SetMapOutPutRect(mapRange);

            this.barButtonItem_OnePage.Glyph = RalteTec.Desktop.Resources.Png_OneDisplay_32;
            this.barButtonItem_Print.Glyph = RalteTec.Desktop.Resources.Png_RunPrint_32;
            this.barButtonItem_Refresh.Glyph = RalteTec.Desktop.Resources.Png_Refresh_32;
            this.barButtonItem_Exit.Glyph = RalteTec.Desktop.Resources.Png_Close_32;
        }    

        //设置打印参数信息
        public void SetPaperInfo(RalteTec.GISControl.PaperInfo paperInfo)
        {
            // Replaces the paper settings after construction and relayouts so the change shows at
            // once; the paper-size caption is not updated here.
            this.previewControl.SetPaperInfo(paperInfo);
            this.previewControl.Relayout(true);
        }

		private void barButtonItem_OnePage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{          
            // Always returns the grid to 1 by 1, whatever is picked in the attached dropdown.
            this.SetViewInfo(1, 1);           
        }

		private void barButtonItem_Print_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// With no subscriber the Print button does nothing.
			if(PrintEvent!=null)
				PrintEvent(this,EventArgs.Empty);
		}

		private void barButtonItem_Refresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			this.previewControl.Relayout(true);
		}

		private void endBtn_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			this.Close();
		}

		public event EventHandler PrintEvent;

        //设置视图信息
        private void SetViewInfo(int vNum, int hNum)
        {
            // Starts from the control's current parameters so margins, shadow and page-number
            // settings survive and only the two counts change. The row count comes first:
            // SetViewInfo(1, 2) gives one row of two pages across.
            PreviewInfo viewInfo = this.previewControl.GetViewParam();
            viewInfo.HPageNum = hNum;
            viewInfo.VPageNum = vNum;
            this.previewControl.SetViewParam(viewInfo);
            this.previewControl.Relayout(true);
        }

        //预览菜单项
        private void popupMenu_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // All seven items are cleared first so at most one stays checked; a grid with no
            // matching item, such as one across and three down, leaves none checked.
            PreviewInfo viewInfo=this.previewControl.GetViewParam();
            this.barCheckItem_RC11.Checked = false;
            this.barCheckItem_RC12.Checked = false;
            this.barCheckItem_RC13.Checked = false;
            this.barCheckItem_RC21.Checked = false;
            this.barCheckItem_RC22.Checked = false;
            this.barCheckItem_RC23.Checked = false;
            this.barCheckItem_RC33.Checked = false;

            int hPageNum=viewInfo.HPageNum;
            int vPageNum=viewInfo.VPageNum;
            if(hPageNum==1 && vPageNum==1)
            {
                this.barCheckItem_RC11.Checked = true;
                return;
            }
            // Item names read rows then columns, so RC12 means VPageNum 1 and HPageNum 2.
            if (hPageNum == 2 && vPageNum == 1)
            {
                this.barCheckItem_RC12.Checked = true;
                return;
            }
            if (hPageNum == 3 && vPageNum == 1)
            {
                this.barCheckItem_RC13.Checked = true;
                return;
            }
            if (hPageNum == 1 && vPageNum == 2)
            {
                this.barCheckItem_RC21.Checked = true;
                return;
            }
            if (hPageNum == 2 && vPageNum == 2)
            {
                this.barCheckItem_RC22.Checked = true;
                return;
            }
            if (hPageNum == 3 && vPageNum == 2)
            {
                this.barCheckItem_RC23.Checked = true;
                return;
            }
            if (hPageNum == 3 && vPageNum == 3)
            {
                this.barCheckItem_RC33.Checked = true;
                return;
            }
        }

        //预览菜单项
        private void barCheckItem_RC11_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.SetViewInfo(1, 1);
        }

        private void barCheckItem_RC12_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // One row, two pages across, matching the RC12 case in BeforePopup.
            this.SetViewInfo(1, 2);
        }

        private void barCheckItem_RC13_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.SetViewInfo(1, 3);
        }

        private void barCheckItem_RC21_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.SetViewInfo(2, 1);
        }

        private void barCheckItem_RC22_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.SetViewInfo(2, 2);
        }

        private void barCheckItem_RC23_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Two rows of three pages across, six pages in all.
            this.SetViewInfo(2, 3);
        }

        private void barCheckItem_RC33_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.SetViewInfo(3, 3);
        }
       
        private void PreviewForm_Load(object sender, EventArgs e)
        {
            // Lays the pages out again once the form loads, after the constructors have set view
            // and paper.
            this.previewControl.Relayout(true);
        }

        private void PreviewForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Brings back the window hidden in Shown; if no WinForms control owns the stored
            // handle, FromHandle gives null and nothing is restored.
            System.Windows.Forms.Control win = System.Windows.Forms.Control.FromHandle(this.mainWindowHandle);
            if (win != null)
            {
                win.Visible = true;
                win.Refresh();
            }
        }

        private void PreviewForm_Shown(object sender, EventArgs e)
        {
            // The handle is stored so FormClosed can show the same window again.
            this.mainWindowHandle = RalteTec.PlugUtility.XHelp.GetMainWindowHandle();
            System.Windows.Forms.Control win = System.Windows.Forms.Control.FromHandle(this.mainWindowHandle);
            if (win != null)
            {
                win.Visible = false;
            }
        }

        private void PreviewForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on in the designer, so Escape reaches the form even when a child
            // control has focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
    }
}
