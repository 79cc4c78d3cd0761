namespace RalteTec.G3DSectionEdit.Plugin.Properties
{
    /// <summary>The part's strings and images, from Resources.resx.</summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("RalteTec.G3DSectionEdit.Plugin.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap AddSection
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("AddSection", resourceCulture); }
        }

        internal static System.Drawing.Bitmap AutoMode
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("AutoMode", resourceCulture); }
        }

        internal static System.Drawing.Bitmap CreateEnt
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("CreateEnt", resourceCulture); }
        }

        internal static System.Drawing.Bitmap CreateLine
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("CreateLine", resourceCulture); }
        }

        internal static System.Drawing.Bitmap CreateSurface
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("CreateSurface", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_AddFault
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_AddFault", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_AddPointOnLine_16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_AddPointOnLine_16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_DeletePointOnLine1_16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_DeletePointOnLine1_16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_End
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_End", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_Jump
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_Jump", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_MovePointOnLine1_16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_MovePointOnLine1_16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_MovePointOnLine2_16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_MovePointOnLine2_16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_Redo_161
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_Redo_161", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_Reduce_16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_Reduce_16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_RegSplit_16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_RegSplit_16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_SmoothRegLine_16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_SmoothRegLine_16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_Start
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_Start", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_Undo_161
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_Undo_161", resourceCulture); }
        }

        internal static System.Drawing.Bitmap SaveMode2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("SaveMode2", resourceCulture); }
        }

        internal static System.Drawing.Bitmap SectionImport
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("SectionImport", resourceCulture); }
        }

        internal static System.Drawing.Bitmap SelMode0
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("SelMode0", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Stop
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Stop", resourceCulture); }
        }
    }
}
