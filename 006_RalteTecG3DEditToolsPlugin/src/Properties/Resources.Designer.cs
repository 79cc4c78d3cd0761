namespace RalteTec.G3DEditTools.Plugin.Properties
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
                    resourceMan = new global::System.Resources.ResourceManager("RalteTec.G3DEditTools.Plugin.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap Png_AddPnt
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_AddPnt", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_AttributeModifyAttr_16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_AttributeModifyAttr_16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_AttributeModifyParam_16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_AttributeModifyParam_16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_AutoUnionEntity
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_AutoUnionEntity", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_CatchSet
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_CatchSet", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_CheckEntSfclsTopo
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_CheckEntSfclsTopo", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_CicleToSurface
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_CicleToSurface", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_ContourLineToSurface
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_ContourLineToSurface", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_CopyItem
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_CopyItem", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_CutElement
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_CutElement", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_CutLin
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_CutLin", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_DelEntity
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_DelEntity", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_DelSurface
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_DelSurface", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_DeletePnt
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_DeletePnt", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_EditParam
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_EditParam", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_EntityAddSurface
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_EntityAddSurface", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_EntityDelSurface
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_EntityDelSurface", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_EntityPlusEntity
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_EntityPlusEntity", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_EntityToLine
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_EntityToLine", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_ExtendSurface
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_ExtendSurface", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_InputLine
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_InputLine", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_LineDel_16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_LineDel_16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_LinkLines
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_LinkLines", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_PasteItem
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_PasteItem", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_SeeSurface
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_SeeSurface", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_SelectObj
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_SelectObj", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_SfClsEntity_16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_SfClsEntity_16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_SfClsLin_16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_SfClsLin_16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_SfClsSurface_16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_SfClsSurface_16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_SmoothLineCls
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_SmoothLineCls", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_SubDivSurface
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_SubDivSurface", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_SurPlusSur
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_SurPlusSur", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_SurSurCut
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_SurSurCut", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_SurSurInter
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_SurSurInter", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_SurfaceAddPnt
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_SurfaceAddPnt", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_SurfaceColorEdit
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_SurfaceColorEdit", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_SurfaceDelPntFill
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_SurfaceDelPntFill", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_SurfaceDelPntHole
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_SurfaceDelPntHole", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_SurfaceToEntity
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_SurfaceToEntity", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_SurfaceToEntityDlg
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_SurfaceToEntityDlg", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_SurfaceToLine
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_SurfaceToLine", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_SurfaceToLineCls
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_SurfaceToLineCls", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_SurfaceTraceLine
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_SurfaceTraceLine", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_TextureSurface
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_TextureSurface", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_obj
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_obj", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Png_smoothSurface
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Png_smoothSurface", resourceCulture); }
        }

        internal static string String_Color
        {
            get { return ResourceManager.GetString("String_Color", resourceCulture); }
        }

        internal static string String_Index
        {
            get { return ResourceManager.GetString("String_Index", resourceCulture); }
        }

        internal static string String_LeftValue
        {
            get { return ResourceManager.GetString("String_LeftValue", resourceCulture); }
        }

        internal static string String_RightValue
        {
            get { return ResourceManager.GetString("String_RightValue", resourceCulture); }
        }

        internal static string String_StranceRange
        {
            get { return ResourceManager.GetString("String_StranceRange", resourceCulture); }
        }
    }
}
