/*
 * Print and export commands that the plugin engine lists under the print category, plus two
 * submenu headers that group them. The host creates each command, passes the application through
 * OnCreate, and OnClick later reads it from a field. The print-settings, print, raster-file and
 * EPS-file commands choose an editor by the active view: a map view goes to the map editor's
 * interaction function and any other view to the layout editor's, each invoked with a fixed action
 * name and the application. The raster-print commands instead ask for an image file and pass it
 * straight to FileOutput.RasterPrint. The web-picture command runs an export dialog and writes the
 * chosen map to an image file.
 */
using RalteTec.PluginEngine;
using RalteTec.WorkSpace;
using RalteTec.GeoMap;
using System.Drawing.Printing;
using RalteTec.WorkSpace.Plugin.Properties;

namespace RalteTec.WorkSpace.Plugin
{
    /// <summary>
    /// 系统打印设置
    /// </summary>
    public class PrintSetting : ICommand, IPlugin
    {
        /// <summary>
        /// Set by OnCreate; while it is null, the CommMethods checks in OnClick return false and
        /// nothing is invoked.
        /// </summary>
        private IApplication hk = null;
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                // Uses the _32 resource when the host runs with a ribbon interface, and the _16
                // resource for the classic menus and toolbars.
                if (!Application.IsRibbon)
                {
                    return RalteTec.Desktop.Resources.Png_PrintSetting_16;
                }
                else
                {
                    return RalteTec.Desktop.Resources.Png_PrintSetting_32;
                }
            }
        }

        public string Caption
        {
            get
            {
                return Resources.String_PrintSetting;
            }
        }

        /// <summary>
        /// Every command in this file returns String_Print here, so the host files them all under
        /// one category.
        /// </summary>
        public string Category
        {
            get
            {
                return Resources.String_Print;
            }
        }

        public bool Checked
        {
            get
            {
                // Always false, so the host never draws this command as checked.
                return false;
            }
        }

        public bool Enabled
        {
            get
            {
                // Always true, even when neither editor is loaded; in that case OnClick finds no
                // function and does nothing.
                return true;
            }
        }

        public string Message
        {
            get
            {
                return Resources.String_Print;
            }
        }

        public string Name
        {
            get
            {
                // Fixed identifier, independent of the localized Caption, so it stays the same
                // across UI languages.
                return "PrintSetting";
            }
        }

        public void OnClick()
        {
            // Sends the 'LayoutMapSetting' action to the map editor when a map view is active, and
            // otherwise to the layout editor.
            if (CommMethods.IsMapView(hk))
            {
                if (CommMethods.HasLoadedMapEditor(hk))
                {
                    IFunction fun = CommMethods.GetMapEditorFunction(hk);
                    // fun was fetched by a second lookup after the Has check, so it is tested
                    // again before Invoke.
                    if (fun != null)
                        fun.Invoke("LayoutMapSetting", hk);
                }
            }
            else
            {
                // This branch covers every view that is not a map view, including no active view
                // at all. In that case only the layout editor's registration is checked before
                // invoking.
                if (CommMethods.HasLoadedLayoutEditor(hk))
                {
                    IFunction fun = CommMethods.GetLayoutEditorFunction(hk);
                    if (fun != null)
                        fun.Invoke("LayoutMapSetting", hk);
                }
            }
        }

        public void OnCreate(IApplication hook)
        {
            // A null hook is ignored, which keeps any application stored by an earlier call.
            if (hook != null)
            {
                this.hk = hook;
            }
        }

        public string Tooltip
        {
            get
            {
                return Resources.String_Print;
            }
        }

        /// <summary>
        /// Builds a GeoMap Printer from Windows PrinterSettings. With null settings, the returned
        /// Printer keeps whatever defaults its constructor sets.
        /// </summary>
        private Printer GetPrinter(PrinterSettings pss)
        {
            Printer printer = new Printer();

            if (pss != null)
            {
                printer.Name = pss.PrinterName;
                // Margins are ints in hundredths of an inch, so /10 is integer division before
                // *2.54: 100 gives 10 * 2.54 = 25.4, and 105 also gives 25.4 because the remainder
                // is dropped. All four margins use this same conversion.
                printer.BottomMargin = pss.DefaultPageSettings.Margins.Bottom / 10 * 2.54;
                printer.CopyCount = pss.Copies;
                printer.CurPaper = 1;
                // Copies the paper size's RawKind, the numeric size code reported by the printer
                // settings.
                printer.CurPaperSource = pss.DefaultPageSettings.PaperSize.RawKind;
                printer.FromPage = pss.FromPage;
                // True only for the CurrentPage range; a SomePages or Selection range leaves it
                // false, although FromPage and ToPage are still copied.
                printer.IsPartialPrint = pss.PrintRange == PrintRange.CurrentPage;
                printer.LeftMargin = pss.DefaultPageSettings.Margins.Left / 10 * 2.54;
                // Maps the Landscape flag onto GeoMap's two orientation values.
                printer.Orientation = pss.DefaultPageSettings.Landscape ? RalteTec.GeoMap.PageOrientation.Landscape : RalteTec.GeoMap.PageOrientation.Portrait;
                printer.RightMargin = pss.DefaultPageSettings.Margins.Right / 10 * 2.54;
                printer.ToPage = pss.ToPage;
                printer.TopMargin = pss.DefaultPageSettings.Margins.Top / 10 * 2.54;
            }
            return printer;
        }
    }

    /// <summary>
    /// Windows打印
    /// </summary>
    public class Print : ICommand, IPlugin
    {
        /// <summary>
        /// Receives the application from OnCreate; OnClick uses it for the same view-based routing
        /// as PrintSetting.
        /// </summary>
        private IApplication hk = null;

        public System.Drawing.Bitmap Bitmap
        {
            // Returns the _16 resource only, with no ribbon check as PrintSetting has.
            get { return RalteTec.Desktop.Resources.Png_RunPrint_16; }
        }

        public string Caption
        {
            // In Windows Forms menu text, "&P" makes P the access key for this item.
            get { return Resources.String_Print + "(&P)"; }
        }

        public string Category
        {
            get
            {
                return Resources.String_Print;
            }
        }

        public bool Checked
        {
            get
            {
                return false;
            }
        }

        public bool Enabled
        {
            get
            {
                return true;
            }
        }

        public string Message
        {
            get { return Resources.String_Print; }
        }

        public string Name
        {
            get { return "WindowsPrint"; }
        }

        public void OnClick()
        {
            // Invokes the 'Print' action on the map editor for a map view, or on the layout editor
            // for any other view; if the chosen editor is not registered, nothing happens.
            if (CommMethods.IsMapView(hk))
            {
                if (CommMethods.HasLoadedMapEditor(hk))
                {
                    IFunction fun = CommMethods.GetMapEditorFunction(hk);
                    if (fun != null)
                        fun.Invoke("Print", hk);
                }
            }
            else
            {
                if (CommMethods.HasLoadedLayoutEditor(hk))
                {
                    IFunction fun = CommMethods.GetLayoutEditorFunction(hk);
                    if (fun != null)
                        fun.Invoke("Print", hk);
                }
            }
        }

        public void OnCreate(IApplication hook)
        {
            // A null hook leaves the stored application unchanged.
            if (hook != null)
            {
                this.hk = hook;
            }
        }

        public string Tooltip
        {
            get
            {
                return Resources.String_Print;
            }
        }

        private Printer GetPrinter(PrinterSettings pss)
        {
            // Same mapping as PrintSetting.GetPrinter, including margins truncated to whole tenths
            // of an inch before scaling by 2.54.
            Printer printer = new Printer();

            if (pss != null)
            {
                printer.Name = pss.PrinterName;
                printer.BottomMargin = pss.DefaultPageSettings.Margins.Bottom / 10 * 2.54;
                printer.CopyCount = pss.Copies;
                printer.CurPaper = 1;
                printer.CurPaperSource = pss.DefaultPageSettings.PaperSize.RawKind;
                printer.FromPage = pss.FromPage;
                printer.IsPartialPrint = pss.PrintRange == PrintRange.CurrentPage;
                printer.LeftMargin = pss.DefaultPageSettings.Margins.Left / 10 * 2.54;
                printer.Orientation = pss.DefaultPageSettings.Landscape ? RalteTec.GeoMap.PageOrientation.Landscape : RalteTec.GeoMap.PageOrientation.Portrait;
                printer.RightMargin = pss.DefaultPageSettings.Margins.Right / 10 * 2.54;
                printer.ToPage = pss.ToPage;
                printer.TopMargin = pss.DefaultPageSettings.Margins.Top / 10 * 2.54;
            }
            return printer;
        }
    }

    #region 输出文件子菜单

    /// <summary>
    /// ToolStripMenuItem的菜单-输出文件
    /// </summary>
    public class OutputFileSubItem : ISubItem
    {
        /// <summary>
        /// Submenu header with no command behaviour; it supplies only an image and display text.
        /// </summary>
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return RalteTec.Desktop.Resources.Png_OutputFileSubItem_16;
            }
        }

        public string Caption
        {
            get { return Resources.String_OutputFile; }
        }

        public string Message
        {
            get
            {
                return Resources.String_OutputFile;
            }
        }

        public string Name
        {
            // ToString is not overridden in this class, so Name is the full type name,
            // RalteTec.WorkSpace.Plugin.OutputFileSubItem.
            get { return this.ToString(); }
        }

        public string Tooltip
        {
            get
            {
                return Resources.String_OutputFile;
            }
        }

        public bool Group
        {
            // Always false; the same fixed value is returned by the other submenu header.
            get { return false; }
        }
    }

    /// <summary>
    /// 输出栅格文件
    /// </summary>
    public class OutRasterFile : RalteTec.PluginEngine.ICommand, IPlugin
    {
        /// <summary>
        /// OnCreate assigns this unconditionally, so a later call with a null hook clears an
        /// earlier application, unlike the print commands.
        /// </summary>
        private IApplication app = null;
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                if (!Application.IsRibbon)
                {
                    return RalteTec.Desktop.Resources.Png_OutRasterFile_16;
                }
                else
                {
                    return RalteTec.Desktop.Resources.Png_OutRasterFile_32;
                }
            }
        }

        public string Caption
        {
            get { return Resources.String_OutputRasterFile; }
        }

        public string Category
        {
            get
            {
                return Resources.String_Print;
            }
        }

        public bool Checked
        {
            get
            {
                return false;
            }
        }

        public bool Enabled
        {
            get
            {
                return true;
            }
        }

        public string Message
        {
            get
            {
                return Resources.String_OutputRasterFile;
            }
        }

        public string Name
        {
            get
            {
                return "OutRasterFile";
            }
        }

        public void OnClick()
        {
            // Same view-based routing as the print commands, with the action name 'OutRasterFile'.
            if (CommMethods.IsMapView(app))
            {
                if (CommMethods.HasLoadedMapEditor(app))
                {
                    IFunction fun = CommMethods.GetMapEditorFunction(app);
                    if (fun != null)
                        fun.Invoke("OutRasterFile", app);
                }
            }
            else
            {
                if (CommMethods.HasLoadedLayoutEditor(app))
                {
                    IFunction fun = CommMethods.GetLayoutEditorFunction(app);
                    if (fun != null)
                        fun.Invoke("OutRasterFile", app);
                }
            }
        }

        public void OnCreate(IApplication hook)
        {
            this.app = hook;
        }

        public string Tooltip
        {
            get
            {
                return Resources.String_OutputRasterFile;
            }
        }
    }

    /// <summary>
    /// 输出矢量文件
    /// </summary>
    public class OutEPSFile : RalteTec.PluginEngine.ICommand, IPlugin
    {
        /// <summary>
        /// OnCreate also assigns this without a null check, as in OutRasterFile.
        /// </summary>
        private IApplication app = null;
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                if (!Application.IsRibbon)
                {
                    return RalteTec.Desktop.Resources.Png_OutEPSFile_16;
                }
                else
                {
                    return RalteTec.Desktop.Resources.Png_OutEPSFile_32;
                }
            }
        }

        public string Caption
        {
            // Caption, Message and Tooltip use String_OutputPSFile, while Name and the invoked
            // action stay "OutEPSFile".
            get { return Resources.String_OutputPSFile; }
        }

        public string Category
        {
            get
            {
                return Resources.String_Print;
            }
        }

        public bool Checked
        {
            get
            {
                return false;
            }
        }

        public bool Enabled
        {
            get
            {
                return true;
            }
        }

        public string Message
        {
            get
            {
                return Resources.String_OutputPSFile;
            }
        }

        public string Name
        {
            get
            {
                return "OutEPSFile";
            }
        }

        public void OnClick()
        {
            // Invokes 'OutEPSFile' on the map editor for a map view, and otherwise on the layout
            // editor if it is registered.
            if (CommMethods.IsMapView(app))
            {
                if (CommMethods.HasLoadedMapEditor(app))
                {
                    IFunction fun = CommMethods.GetMapEditorFunction(app);
                    if (fun != null)
                        fun.Invoke("OutEPSFile", app);
                }
            }
            else
            {
                if (CommMethods.HasLoadedLayoutEditor(app))
                {
                    IFunction fun = CommMethods.GetLayoutEditorFunction(app);
                    if (fun != null)
                        fun.Invoke("OutEPSFile", app);
                }
            }
        }

        public void OnCreate(IApplication hook)
        {
            this.app = hook;
        }

        public string Tooltip
        {
            get
            {
                return Resources.String_OutputPSFile;
            }
        }
    }
    #endregion

    #region 输出栅格图像的子菜单

    /// <summary>
    /// 位图图像打印的子菜单
    /// </summary>
    public class RasterPrintSubItem : ISubItem
    {
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return RalteTec.Desktop.Resources.Png_RasterPrintSubItem_16;
            }
        }

        public string Caption
        {
            get { return Resources.String_RasterPrint; }
        }

        public string Message
        {
            get
            {
                return Resources.String_RasterPrint;
            }
        }

        public string Name
        {
            // ToString is not overridden, so this resolves to the full type name,
            // RalteTec.WorkSpace.Plugin.RasterPrintSubItem.
            get { return this.ToString(); }
        }

        public string Tooltip
        {
            get
            {
                return Resources.String_RasterPrint;
            }
        }

        public bool Group
        {
            get { return false; }
        }
    }

    /// <summary>
    /// hp打印机
    /// </summary>
    public class HPPrint : RalteTec.PluginEngine.ICommand, IPlugin
    {
        private IApplication hk = null;
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return RalteTec.Desktop.Resources.Png_PringHP_16;
            }
        }

        public string Caption
        {
            get { return Resources.String_HPPrint; }
        }

        public string Category
        {
            get
            {
                return Resources.String_Print;
            }
        }

        public bool Checked
        {
            get
            {
                return false;
            }
        }

        public bool Enabled
        {
            get
            {
                return true;
            }
        }

        public string Message
        {
            get
            {
                return Resources.String_HPPrint;
            }
        }

        public string Name
        {
            get { return "HPPrint"; }
        }

        public void OnClick()
        {
            // No view or editor check: the command prints from a file chosen on disk, so it runs
            // even when no map or layout is open.
            System.Windows.Forms.OpenFileDialog pFileDialog = new System.Windows.Forms.OpenFileDialog();
            // Pre-fills the name box with .jpg; the JPG entry is listed first in the filter, so it
            // is the default selection.
            pFileDialog.FileName = ".jpg";
            pFileDialog.Filter = "JPG Files(*.jpg)|*.jpg|TIF Files(*.tif)|*.tif|NV1 Files(*.nv1)|*.nv1";
            // Prints only on an OK result; on cancel the dialog is just disposed.
            if (pFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The chosen path is passed unchanged; among the three raster-print commands, only
                // the PrintStyle argument differs.
                RalteTec.GeoMap.FileOutput.RasterPrint(pFileDialog.FileName, RalteTec.GeoMap.PrintStyle.HPLASERJET);
            }
            // Releases the dialog's native resources after either outcome.
            pFileDialog.Dispose();
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                this.hk = hook;
            }
        }

        public string Tooltip
        {
            get
            {
                return Resources.String_HPPrint;
            }
        }
    }

    /// <summary>
    /// 佳能打印机
    /// </summary>
    public class CanonPrint : RalteTec.PluginEngine.ICommand, IPlugin
    {
        private IApplication hk = null;
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return RalteTec.Desktop.Resources.Png_PringCanon_16;
            }
        }

        public string Caption
        {
            get { return Resources.String_CanonPrint; }
        }

        public string Category
        {
            get
            {
                return Resources.String_Print;
            }
        }

        public bool Checked
        {
            get
            {
                return false;
            }
        }

        public bool Enabled
        {
            get
            {
                return true;
            }
        }

        public string Message
        {
            get { return Resources.String_CanonPrint; }
        }

        public string Name
        {
            get { return "CanonPrint"; }
        }

        public void OnClick()
        {
            // Same dialog and file types as the previous raster-print command.
            System.Windows.Forms.OpenFileDialog pFileDialog = new System.Windows.Forms.OpenFileDialog();
            pFileDialog.FileName = ".jpg";
            pFileDialog.Filter = "JPG Files(*.jpg)|*.jpg|TIF Files(*.tif)|*.tif|NV1 Files(*.nv1)|*.nv1";
            if (pFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Only the PrintStyle value differs from the previous command.
                RalteTec.GeoMap.FileOutput.RasterPrint(pFileDialog.FileName, RalteTec.GeoMap.PrintStyle.CANONRGP);
            }
            pFileDialog.Dispose();
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                this.hk = hook;
            }
        }

        public string Tooltip
        {
            get
            {
                return Resources.String_CanonPrint;
            }
        }
    }

    /// <summary>
    /// 爱普生打印
    /// </summary>
    public class EpsonPrint : RalteTec.PluginEngine.ICommand, IPlugin
    {
        private IApplication hk = null;
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return RalteTec.Desktop.Resources.Png_PringEpson_16;
            }
        }

        public string Caption
        {
            get { return Resources.String_EpsonPrint; }
        }

        public string Category
        {
            get
            {
                return Resources.String_Print;
            }
        }

        public bool Checked
        {
            get
            {
                return false;
            }
        }

        public bool Enabled
        {
            get
            {
                return true;
            }
        }

        public string Message
        {
            get { return Resources.String_EpsonPrint; }
        }

        public string Name
        {
            get { return "EpsonPrint"; }
        }

        public void OnClick()
        {
            // Same open-file flow as the other raster-print commands.
            System.Windows.Forms.OpenFileDialog pFileDialog = new System.Windows.Forms.OpenFileDialog();
            pFileDialog.FileName = ".jpg";
            pFileDialog.Filter = "JPG Files(*.jpg)|*.jpg|TIF Files(*.tif)|*.tif|NV1 Files(*.nv1)|*.nv1";
            if (pFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Uses PrintStyle.TEJET; the rest of the flow matches the other two commands.
                RalteTec.GeoMap.FileOutput.RasterPrint(pFileDialog.FileName, RalteTec.GeoMap.PrintStyle.TEJET);
            }
            pFileDialog.Dispose();
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                this.hk = hook;
            }
        }

        public string Tooltip
        {
            get
            {
                return Resources.String_EpsonPrint;
            }
        }
    }

    /// <summary>
    /// 输出WEB应用的专用图像
    /// </summary>
    public class OutputWebPicture : RalteTec.PluginEngine.ICommand, IPlugin
    {
        /// <summary>
        /// Its Document is passed to the export dialog in OnClick.
        /// </summary>
        private IApplication hk = null;
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                // Returns null, so the host receives no image for this command.
                return null;
            }
        }

        public string Caption
        {
            get { return Resources.String_OutputWebPicture; }
        }

        public string Category
        {
            get
            {
                return Resources.String_Print;
            }
        }

        public bool Checked
        {
            get
            {
                return false;
            }
        }

        public bool Enabled
        {
            get
            {
                return true;
            }
        }

        public string Message
        {
            get { return Resources.String_OutputWebPicture; }
        }

        public string Name
        {
            get { return "OutputWebPicture"; }
        }

        public void OnClick()
        {
            // The dialog gets the current document and null as its second argument; after OK it
            // exposes the selected map and all output options.
            OutputWebImg DLG = new OutputWebImg(hk.Document, null);
            if (DLG.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                RalteTec.GeoMap.Map map = DLG.SelectMap;
                // After OK, SelectMap can still be null, and then nothing is written. Otherwise
                // file name, size, image type, background and quality all come from the dialog.
                if (map != null)
                    map.OutputToImageFile(DLG.FileName, DLG.ImageWidth, DLG.ImageHeight, DLG.ImageType, DLG.TransparentBK, DLG.BKColor, DLG.HighQuality);
            }
            // Disposed whether or not the user confirmed.
            DLG.Dispose();
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                this.hk = hook;
            }
        }

        public string Tooltip
        {
            get
            {
                return Resources.String_OutputWebPicture;
            }
        }
    }

    #endregion
}
