// Stand-in for the desktop's shared resources: blank placeholder images of the size each name gives, blank
// cursors (as .cur file bytes) and the default layer configuration XML.
using System.Drawing;
using System.IO;

namespace RalteTec.Desktop
{
    public static class Resources
    {
        private static Bitmap Blank(int size)
        {
            return new Bitmap(size, size);
        }

        /// <summary>A 32x32 monochrome cursor file: a small cross with its hot spot in the middle.</summary>
        private static byte[] CursorData()
        {
            using (var stream = new MemoryStream())
            using (var writer = new BinaryWriter(stream))
            {
                writer.Write((short)0);
                writer.Write((short)2);
                writer.Write((short)1);
                writer.Write((byte)32);
                writer.Write((byte)32);
                writer.Write((short)0);
                writer.Write((short)16);
                writer.Write((short)16);
                writer.Write(40 + 8 + 128 + 128);
                writer.Write(22);
                writer.Write(40);
                writer.Write(32);
                writer.Write(64);
                writer.Write((short)1);
                writer.Write((short)1);
                for (int i = 0; i < 6; i++)
                    writer.Write(0);
                writer.Write(0);
                writer.Write(0x00FFFFFF);
                for (int row = 0; row < 32; row++)
                    writer.Write(0);
                for (int row = 0; row < 32; row++)
                {
                    uint mask = 0xFFFFFFFF;
                    if (row == 16)
                        mask = 0xFFFF00FF;
                    else if (row >= 12 && row <= 20)
                        mask = 0xFFFF7FFF;
                    writer.Write((byte)(mask >> 24));
                    writer.Write((byte)(mask >> 16));
                    writer.Write((byte)(mask >> 8));
                    writer.Write((byte)mask);
                }
                return stream.ToArray();
            }
        }

        public static byte[] Cur_AnnMove { get { return CursorData(); } }
        public static byte[] Cur_Arrow { get { return CursorData(); } }
        public static byte[] Cur_Cur00001 { get { return CursorData(); } }
        public static byte[] Cur_Cur00002 { get { return CursorData(); } }
        public static byte[] Cur_Cur00004 { get { return CursorData(); } }
        public static byte[] Cur_CursorA { get { return CursorData(); } }
        public static byte[] Cur_CursorB { get { return CursorData(); } }
        public static byte[] Cur_CursorC { get { return CursorData(); } }
        public static byte[] Cur_CursorN { get { return CursorData(); } }
        public static byte[] Cur_HandMove { get { return CursorData(); } }
        public static byte[] Cur_MapMove1 { get { return CursorData(); } }
        public static byte[] Cur_MapMove2 { get { return CursorData(); } }
        public static byte[] Cur_MapZoomIn { get { return CursorData(); } }
        public static byte[] Cur_MapZoomOut { get { return CursorData(); } }
        public static byte[] Cur_Pickup { get { return CursorData(); } }
        public static byte[] Cur_PickupDot { get { return CursorData(); } }
        public static byte[] Cur_TopoEdit { get { return CursorData(); } }
        public static Bitmap Png_6xLin_16 { get { return Blank(16); } }
        public static Bitmap Png_6xPnt_16 { get { return Blank(16); } }
        public static Bitmap Png_6xReg_16 { get { return Blank(16); } }
        public static Bitmap Png_ACls_128 { get { return Blank(128); } }
        public static Bitmap Png_ACls_16 { get { return Blank(16); } }
        public static Bitmap Png_ACls_32 { get { return Blank(32); } }
        public static Bitmap Png_AbstractLine1_16 { get { return Blank(16); } }
        public static Bitmap Png_AbstractLine_16 { get { return Blank(16); } }
        public static Bitmap Png_AddAnn_16 { get { return Blank(16); } }
        public static Bitmap Png_AddAnn_32 { get { return Blank(32); } }
        public static Bitmap Png_AddBookmark_16 { get { return Blank(16); } }
        public static Bitmap Png_AddBookmark_32 { get { return Blank(32); } }
        public static Bitmap Png_AddPnt2_16 { get { return Blank(16); } }
        public static Bitmap Png_AddPnt_16 { get { return Blank(16); } }
        public static Bitmap Png_AddPointOnLine_16 { get { return Blank(16); } }
        public static Bitmap Png_AddServeLayer_16 { get { return Blank(16); } }
        public static Bitmap Png_AdvancedTools_16 { get { return Blank(16); } }
        public static Bitmap Png_AlignPntAndAnn_16 { get { return Blank(16); } }
        public static Bitmap Png_AllCutAutomatic_16 { get { return Blank(16); } }
        public static Bitmap Png_AnnAtt_16 { get { return Blank(16); } }
        public static Bitmap Png_AnnEdit_16 { get { return Blank(16); } }
        public static Bitmap Png_AnnGraphe_16 { get { return Blank(16); } }
        public static Bitmap Png_AnnItem_16 { get { return Blank(16); } }
        public static Bitmap Png_AnnStr_16 { get { return Blank(16); } }
        public static Bitmap Png_AnnToLayer_16 { get { return Blank(16); } }
        public static Bitmap Png_AnnoToAttr_16 { get { return Blank(16); } }
        public static Bitmap Png_ArrayCopy_16 { get { return Blank(16); } }
        public static Bitmap Png_AttriBrowser_16 { get { return Blank(16); } }
        public static Bitmap Png_AttributeModifyAttr_16 { get { return Blank(16); } }
        public static Bitmap Png_AttributeModifyParam_16 { get { return Blank(16); } }
        public static Bitmap Png_Attribute_16 { get { return Blank(16); } }
        public static Bitmap Png_AutoRvsToolCommand_16 { get { return Blank(16); } }
        public static Bitmap Png_AutoSearchChildReg_16 { get { return Blank(16); } }
        public static Bitmap Png_BluntAngle_16 { get { return Blank(16); } }
        public static Bitmap Png_BluntLineAngle_16 { get { return Blank(16); } }
        public static Bitmap Png_Bold_16 { get { return Blank(16); } }
        public static Bitmap Png_BookmarkManage_16 { get { return Blank(16); } }
        public static Bitmap Png_BookmarkManage_32 { get { return Blank(32); } }
        public static Bitmap Png_BookmarkWnd_16 { get { return Blank(16); } }
        public static Bitmap Png_BufferAnalyse_16 { get { return Blank(16); } }
        public static Bitmap Png_ChangeDirection_16 { get { return Blank(16); } }
        public static Bitmap Png_ChangeLine_16 { get { return Blank(16); } }
        public static Bitmap Png_CheckAttRule_16 { get { return Blank(16); } }
        public static Bitmap Png_CheckConnectRule_16 { get { return Blank(16); } }
        public static Bitmap Png_CheckRelRule_16 { get { return Blank(16); } }
        public static Bitmap Png_CheckTopoRule_16 { get { return Blank(16); } }
        public static Bitmap Png_CircleSelect_16 { get { return Blank(16); } }
        public static Bitmap Png_ClearCutByMouse_16 { get { return Blank(16); } }
        public static Bitmap Png_ClearOverlayLine_16 { get { return Blank(16); } }
        public static Bitmap Png_ClearReptPnt_16 { get { return Blank(16); } }
        public static Bitmap Png_ClearShortLine_16 { get { return Blank(16); } }
        public static Bitmap Png_CleatSelfCross_16 { get { return Blank(16); } }
        public static Bitmap Png_ClipTools_16 { get { return Blank(16); } }
        public static Bitmap Png_ClipTools_32 { get { return Blank(32); } }
        public static Bitmap Png_Close_16 { get { return Blank(16); } }
        public static Bitmap Png_Close_32 { get { return Blank(32); } }
        public static Bitmap Png_CollectionSubItem_16 { get { return Blank(16); } }
        public static Bitmap Png_CollectionSubItem_32 { get { return Blank(32); } }
        public static Bitmap Png_ColorLib_16 { get { return Blank(16); } }
        public static Bitmap Png_CombinateFeature_16 { get { return Blank(16); } }
        public static Bitmap Png_ConnectLineByLine_16 { get { return Blank(16); } }
        public static Bitmap Png_ConnectLineByMapSheet_16 { get { return Blank(16); } }
        public static Bitmap Png_CopyElement_16 { get { return Blank(16); } }
        public static Bitmap Png_CopyItem_16 { get { return Blank(16); } }
        public static Bitmap Png_CopyLine_16 { get { return Blank(16); } }
        public static Bitmap Png_CopyReg_16 { get { return Blank(16); } }
        public static Bitmap Png_CreatLabel_16 { get { return Blank(16); } }
        public static Bitmap Png_CutALine_16 { get { return Blank(16); } }
        public static Bitmap Png_CutElement_16 { get { return Blank(16); } }
        public static Bitmap Png_CutIncLinDdf_16 { get { return Blank(16); } }
        public static Bitmap Png_CutIntersect_32 { get { return Blank(32); } }
        public static Bitmap Png_CutIntsectLineRM_16 { get { return Blank(16); } }
        public static Bitmap Png_CutLin_16 { get { return Blank(16); } }
        public static Bitmap Png_CutLineAdv_16 { get { return Blank(16); } }
        public static Bitmap Png_CutLineSubItem_16 { get { return Blank(16); } }
        public static Bitmap Png_CutString_16 { get { return Blank(16); } }
        public static Bitmap Png_DecomposeFeature_16 { get { return Blank(16); } }
        public static Bitmap Png_DelCurAnnLayer_16 { get { return Blank(16); } }
        public static Bitmap Png_DelCurLinLayer_16 { get { return Blank(16); } }
        public static Bitmap Png_DelCurPntLayer_16 { get { return Blank(16); } }
        public static Bitmap Png_DelCurRegLayer_16 { get { return Blank(16); } }
        public static Bitmap Png_DeletePnt_16 { get { return Blank(16); } }
        public static Bitmap Png_DeletePointOnLine1_16 { get { return Blank(16); } }
        public static Bitmap Png_Details_16 { get { return Blank(16); } }
        public static Bitmap Png_DirEnvironment_16 { get { return Blank(16); } }
        public static Bitmap Png_DirEnvironment_32 { get { return Blank(32); } }
        public static Bitmap Png_DisMeasure_16 { get { return Blank(16); } }
        public static Bitmap Png_EagleEyeRestore_16 { get { return Blank(16); } }
        public static Bitmap Png_EagleEyeZoomIn_16 { get { return Blank(16); } }
        public static Bitmap Png_EagleEye_16 { get { return Blank(16); } }
        public static Bitmap Png_EditDelete_16 { get { return Blank(16); } }
        public static Bitmap Png_EditFields_16 { get { return Blank(16); } }
        public static Bitmap Png_EditGeomInfo_16 { get { return Blank(16); } }
        public static Bitmap Png_EditGeomInfo_32 { get { return Blank(32); } }
        public static Bitmap Png_EditParam_16 { get { return Blank(16); } }
        public static Bitmap Png_Error_16 { get { return Blank(16); } }
        public static Bitmap Png_Exit_16 { get { return Blank(16); } }
        public static Bitmap Png_ExtractFeature_16 { get { return Blank(16); } }
        public static Bitmap Png_FDs_128 { get { return Blank(128); } }
        public static Bitmap Png_FDs_16 { get { return Blank(16); } }
        public static Bitmap Png_FDs_32 { get { return Blank(32); } }
        public static Bitmap Png_FindAndReplaceAnnText_16 { get { return Blank(16); } }
        public static Bitmap Png_Folder_128 { get { return Blank(128); } }
        public static Bitmap Png_FontLib_16 { get { return Blank(16); } }
        public static Bitmap Png_FormatBrushOption_16 { get { return Blank(16); } }
        public static Bitmap Png_FormatBrush_16 { get { return Blank(16); } }
        public static Bitmap Png_Forward_16 { get { return Blank(16); } }
        public static Bitmap Png_GDBServerError_32 { get { return Blank(32); } }
        public static Bitmap Png_GDBServer_32 { get { return Blank(32); } }
        public static Bitmap Png_GDataBaseError_128 { get { return Blank(128); } }
        public static Bitmap Png_GDataBaseError_16 { get { return Blank(16); } }
        public static Bitmap Png_GDataBase_128 { get { return Blank(128); } }
        public static Bitmap Png_GDataBase_16 { get { return Blank(16); } }
        public static Bitmap Png_GenerateFrameSubItem_32 { get { return Blank(32); } }
        public static Bitmap Png_GeoCheckCommand_16 { get { return Blank(16); } }
        public static Bitmap Png_GeoCheckCommand_32 { get { return Blank(32); } }
        public static Bitmap Png_GeoGoVector_32 { get { return Blank(32); } }
        public static Bitmap Png_HeightTakeValueToolCommand_16 { get { return Blank(16); } }
        public static Bitmap Png_Horizontal_48 { get { return Blank(48); } }
        public static Bitmap Png_IArvsConnerToolCommand_16 { get { return Blank(16); } }
        public static Bitmap Png_IArvsMidToolCommand_16 { get { return Blank(16); } }
        public static Bitmap Png_IArvsOutToolCommand_16 { get { return Blank(16); } }
        public static Bitmap Png_IArvsToolCommand_16 { get { return Blank(16); } }
        public static Bitmap Png_InputAnnoDef_16 { get { return Blank(16); } }
        public static Bitmap Png_InputAnnoDef_32 { get { return Blank(32); } }
        public static Bitmap Png_InputAnnoKeyb_16 { get { return Blank(16); } }
        public static Bitmap Png_InputAnnoParam_16 { get { return Blank(16); } }
        public static Bitmap Png_InputBrokenReg_16 { get { return Blank(16); } }
        public static Bitmap Png_InputCombinePnt_16 { get { return Blank(16); } }
        public static Bitmap Png_InputDoubleLine_16 { get { return Blank(16); } }
        public static Bitmap Png_InputLayoutAnno_16 { get { return Blank(16); } }
        public static Bitmap Png_InputLinArc3Point_16 { get { return Blank(16); } }
        public static Bitmap Png_InputLinArc3Point_48 { get { return Blank(48); } }
        public static Bitmap Png_InputLinArcCenterRadius_16 { get { return Blank(16); } }
        public static Bitmap Png_InputLinArcCenterRadius_48 { get { return Blank(48); } }
        public static Bitmap Png_InputLinBroken_16 { get { return Blank(16); } }
        public static Bitmap Png_InputLinBroken_48 { get { return Blank(48); } }
        public static Bitmap Png_InputLinCircleCenterRadius_16 { get { return Blank(16); } }
        public static Bitmap Png_InputLinCircleCenterRadius_48 { get { return Blank(48); } }
        public static Bitmap Png_InputLinCircleIn_16 { get { return Blank(16); } }
        public static Bitmap Png_InputLinCircleIn_48 { get { return Blank(48); } }
        public static Bitmap Png_InputLinCircleOut_16 { get { return Blank(16); } }
        public static Bitmap Png_InputLinCircleOut_48 { get { return Blank(48); } }
        public static Bitmap Png_InputLinCompose_16 { get { return Blank(16); } }
        public static Bitmap Png_InputLinCompose_48 { get { return Blank(48); } }
        public static Bitmap Png_InputLinDouble_16 { get { return Blank(16); } }
        public static Bitmap Png_InputLinDouble_48 { get { return Blank(48); } }
        public static Bitmap Png_InputLinEllipse_16 { get { return Blank(16); } }
        public static Bitmap Png_InputLinEllipse_48 { get { return Blank(48); } }
        public static Bitmap Png_InputLinFromRegEdge_16 { get { return Blank(16); } }
        public static Bitmap Png_InputLinFromRegEdge_48 { get { return Blank(48); } }
        public static Bitmap Png_InputLinKeyboard_16 { get { return Blank(16); } }
        public static Bitmap Png_InputLinKeyboard_48 { get { return Blank(48); } }
        public static Bitmap Png_InputLinLinkPoint_16 { get { return Blank(16); } }
        public static Bitmap Png_InputLinParalleWith_16 { get { return Blank(16); } }
        public static Bitmap Png_InputLinParalleWith_48 { get { return Blank(48); } }
        public static Bitmap Png_InputLinParalle_16 { get { return Blank(16); } }
        public static Bitmap Png_InputLinParalle_48 { get { return Blank(48); } }
        public static Bitmap Png_InputLinRect_16 { get { return Blank(16); } }
        public static Bitmap Png_InputLinRect_48 { get { return Blank(48); } }
        public static Bitmap Png_InputLinSmooth_16 { get { return Blank(16); } }
        public static Bitmap Png_InputLinSmooth_48 { get { return Blank(48); } }
        public static Bitmap Png_InputLinVertRect_16 { get { return Blank(16); } }
        public static Bitmap Png_InputLinVertRect_48 { get { return Blank(48); } }
        public static Bitmap Png_InputLinVert_16 { get { return Blank(16); } }
        public static Bitmap Png_InputLinVert_48 { get { return Blank(48); } }
        public static Bitmap Png_InputLine_16 { get { return Blank(16); } }
        public static Bitmap Png_InputPictureAnno_16 { get { return Blank(16); } }
        public static Bitmap Png_InputPntDefault_16 { get { return Blank(16); } }
        public static Bitmap Png_InputPntDefault_32 { get { return Blank(32); } }
        public static Bitmap Png_InputPntOnline_16 { get { return Blank(16); } }
        public static Bitmap Png_InputPntParam_16 { get { return Blank(16); } }
        public static Bitmap Png_InputPoint_16 { get { return Blank(16); } }
        public static Bitmap Png_InputRegArc3Point_16 { get { return Blank(16); } }
        public static Bitmap Png_InputRegArc3Point_48 { get { return Blank(48); } }
        public static Bitmap Png_InputRegArcCenterRadius_16 { get { return Blank(16); } }
        public static Bitmap Png_InputRegArcCenterRadius_48 { get { return Blank(48); } }
        public static Bitmap Png_InputRegBrokenLine_16 { get { return Blank(16); } }
        public static Bitmap Png_InputRegBrokenLine_48 { get { return Blank(48); } }
        public static Bitmap Png_InputRegCircleCenterRadius_16 { get { return Blank(16); } }
        public static Bitmap Png_InputRegCircleCenterRadius_48 { get { return Blank(48); } }
        public static Bitmap Png_InputRegCircleIn_16 { get { return Blank(16); } }
        public static Bitmap Png_InputRegCircleIn_48 { get { return Blank(48); } }
        public static Bitmap Png_InputRegCircleOut_16 { get { return Blank(16); } }
        public static Bitmap Png_InputRegCircleOut_48 { get { return Blank(48); } }
        public static Bitmap Png_InputRegEllipse_16 { get { return Blank(16); } }
        public static Bitmap Png_InputRegEllipse_48 { get { return Blank(48); } }
        public static Bitmap Png_InputRegLinkPoint_16 { get { return Blank(16); } }
        public static Bitmap Png_InputRegManualTopo_16 { get { return Blank(16); } }
        public static Bitmap Png_InputRegManualTopo_48 { get { return Blank(48); } }
        public static Bitmap Png_InputRegParalle_16 { get { return Blank(16); } }
        public static Bitmap Png_InputRegParalle_48 { get { return Blank(48); } }
        public static Bitmap Png_InputRegRect_16 { get { return Blank(16); } }
        public static Bitmap Png_InputRegRect_48 { get { return Blank(48); } }
        public static Bitmap Png_InputRegSmoothLine_16 { get { return Blank(16); } }
        public static Bitmap Png_InputRegSmoothLine_48 { get { return Blank(48); } }
        public static Bitmap Png_InputRegVertLine_16 { get { return Blank(16); } }
        public static Bitmap Png_InputRegVertLine_48 { get { return Blank(48); } }
        public static Bitmap Png_InputRegVertRect_16 { get { return Blank(16); } }
        public static Bitmap Png_InputRegVertRect_48 { get { return Blank(48); } }
        public static Bitmap Png_InputRegWithHole_16 { get { return Blank(16); } }
        public static Bitmap Png_InputRegWithHole_48 { get { return Blank(48); } }
        public static Bitmap Png_InputRegWithLineTopo_16 { get { return Blank(16); } }
        public static Bitmap Png_InputRegWithLineTopo_48 { get { return Blank(48); } }
        public static Bitmap Png_InputRegion_16 { get { return Blank(16); } }
        public static Bitmap Png_Italic_16 { get { return Blank(16); } }
        public static Bitmap Png_ItemMirror_16 { get { return Blank(16); } }
        public static Bitmap Png_ItemMirror_32 { get { return Blank(32); } }
        public static Bitmap Png_JoinLine_16 { get { return Blank(16); } }
        public static Bitmap Png_KeybordMapCov_16 { get { return Blank(16); } }
        public static Bitmap Png_LabelLayer_16 { get { return Blank(16); } }
        public static Bitmap Png_LabelUnion_16 { get { return Blank(16); } }
        public static Bitmap Png_LargeImage_16 { get { return Blank(16); } }
        public static Bitmap Png_LayoutView_16 { get { return Blank(16); } }
        public static Bitmap Png_LinItem_16 { get { return Blank(16); } }
        public static Bitmap Png_LinSymbol_16 { get { return Blank(16); } }
        public static Bitmap Png_LineAtt_16 { get { return Blank(16); } }
        public static Bitmap Png_LineDel_16 { get { return Blank(16); } }
        public static Bitmap Png_LineGraphe_16 { get { return Blank(16); } }
        public static Bitmap Png_LineToRegion_16 { get { return Blank(16); } }
        public static Bitmap Png_LineTopError_16 { get { return Blank(16); } }
        public static Bitmap Png_LinkString_16 { get { return Blank(16); } }
        public static Bitmap Png_Loading_128 { get { return Blank(128); } }
        public static Bitmap Png_LookLegendBoardMenuItem_16 { get { return Blank(16); } }
        public static Bitmap Png_LookUpAttribute_16 { get { return Blank(16); } }
        public static Bitmap Png_MapAdd_16 { get { return Blank(16); } }
        public static Bitmap Png_MapDelete_16 { get { return Blank(16); } }
        public static Bitmap Png_MapEdit_16 { get { return Blank(16); } }
        public static Bitmap Png_MapFrameBasicCommand_16 { get { return Blank(16); } }
        public static Bitmap Png_MapFrameCustomCommand_16 { get { return Blank(16); } }
        public static Bitmap Png_MapFrameGridCommand_16 { get { return Blank(16); } }
        public static Bitmap Png_MapFrameStandardCommand_16 { get { return Blank(16); } }
        public static Bitmap Png_MapFrmNoCommand_16 { get { return Blank(16); } }
        public static Bitmap Png_MapFrmNoCommand_32 { get { return Blank(32); } }
        public static Bitmap Png_MapView_16 { get { return Blank(16); } }
        public static Bitmap Png_Mapset_128 { get { return Blank(128); } }
        public static Bitmap Png_Mapset_16 { get { return Blank(16); } }
        public static Bitmap Png_Mapset_32 { get { return Blank(32); } }
        public static Bitmap Png_MeasureAngle_16 { get { return Blank(16); } }
        public static Bitmap Png_MeasureArea_16 { get { return Blank(16); } }
        public static Bitmap Png_MeasureElement_16 { get { return Blank(16); } }
        public static Bitmap Png_MeasureTools_32 { get { return Blank(32); } }
        public static Bitmap Png_MergeElement_16 { get { return Blank(16); } }
        public static Bitmap Png_ModifyLayerName_16 { get { return Blank(16); } }
        public static Bitmap Png_ModifyLayerName_32 { get { return Blank(32); } }
        public static Bitmap Png_ModifyUniform_16 { get { return Blank(16); } }
        public static Bitmap Png_MouseLug_16 { get { return Blank(16); } }
        public static Bitmap Png_MouseLug_32 { get { return Blank(32); } }
        public static Bitmap Png_MouseMapCov_16 { get { return Blank(16); } }
        public static Bitmap Png_MoveElement_16 { get { return Blank(16); } }
        public static Bitmap Png_MoveLine_16 { get { return Blank(16); } }
        public static Bitmap Png_MovePnt_16 { get { return Blank(16); } }
        public static Bitmap Png_MovePointOnLine1_16 { get { return Blank(16); } }
        public static Bitmap Png_MoveReg_16 { get { return Blank(16); } }
        public static Bitmap Png_MoveUpBM_16 { get { return Blank(16); } }
        public static Bitmap Png_Move_16 { get { return Blank(16); } }
        public static Bitmap Png_MultiPolygonCls_16 { get { return Blank(16); } }
        public static Bitmap Png_NearLineAPnt_16 { get { return Blank(16); } }
        public static Bitmap Png_NearLineDef_16 { get { return Blank(16); } }
        public static Bitmap Png_NetCls_128 { get { return Blank(128); } }
        public static Bitmap Png_NetCls_16 { get { return Blank(16); } }
        public static Bitmap Png_NetCls_32 { get { return Blank(32); } }
        public static Bitmap Png_NewMapLayer_16 { get { return Blank(16); } }
        public static Bitmap Png_New_16 { get { return Blank(16); } }
        public static Bitmap Png_New_32 { get { return Blank(32); } }
        public static Bitmap Png_NodeActive_16 { get { return Blank(16); } }
        public static Bitmap Png_NodeConcent_16 { get { return Blank(16); } }
        public static Bitmap Png_NodeEditable_16 { get { return Blank(16); } }
        public static Bitmap Png_NodeUnVisible_16 { get { return Blank(16); } }
        public static Bitmap Png_NodeVisible_16 { get { return Blank(16); } }
        public static Bitmap Png_OCls_128 { get { return Blank(128); } }
        public static Bitmap Png_OCls_16 { get { return Blank(16); } }
        public static Bitmap Png_OCls_32 { get { return Blank(32); } }
        public static Bitmap Png_OneDisplay_32 { get { return Blank(32); } }
        public static Bitmap Png_Open_16 { get { return Blank(16); } }
        public static Bitmap Png_Open_32 { get { return Blank(32); } }
        public static Bitmap Png_OriginMiirror_16 { get { return Blank(16); } }
        public static Bitmap Png_OriginalLayout_16 { get { return Blank(16); } }
        public static Bitmap Png_Other_16 { get { return Blank(16); } }
        public static Bitmap Png_OutEPSFile_16 { get { return Blank(16); } }
        public static Bitmap Png_OutEPSFile_32 { get { return Blank(32); } }
        public static Bitmap Png_OutRasterFile_16 { get { return Blank(16); } }
        public static Bitmap Png_OutRasterFile_32 { get { return Blank(32); } }
        public static Bitmap Png_OutputFileSubItem_16 { get { return Blank(16); } }
        public static Bitmap Png_OverlayAnalyse_16 { get { return Blank(16); } }
        public static Bitmap Png_ParallelLine_16 { get { return Blank(16); } }
        public static Bitmap Png_PasteItem_16 { get { return Blank(16); } }
        public static Bitmap Png_PntAtt_16 { get { return Blank(16); } }
        public static Bitmap Png_PntAttributeToAnn_16 { get { return Blank(16); } }
        public static Bitmap Png_PntCopy_16 { get { return Blank(16); } }
        public static Bitmap Png_PntDel_16 { get { return Blank(16); } }
        public static Bitmap Png_PntEdit_16 { get { return Blank(16); } }
        public static Bitmap Png_PntGraphe_16 { get { return Blank(16); } }
        public static Bitmap Png_PntItem_16 { get { return Blank(16); } }
        public static Bitmap Png_PntMove_16 { get { return Blank(16); } }
        public static Bitmap Png_PntSymbol_16 { get { return Blank(16); } }
        public static Bitmap Png_PolygonSelect_16 { get { return Blank(16); } }
        public static Bitmap Png_PringCanon_16 { get { return Blank(16); } }
        public static Bitmap Png_PringEpson_16 { get { return Blank(16); } }
        public static Bitmap Png_PringHP_16 { get { return Blank(16); } }
        public static Bitmap Png_PrintPreView_16 { get { return Blank(16); } }
        public static Bitmap Png_PrintPreView_32 { get { return Blank(32); } }
        public static Bitmap Png_PrintSetting_16 { get { return Blank(16); } }
        public static Bitmap Png_PrintSetting_32 { get { return Blank(32); } }
        public static Bitmap Png_ProjectClip_16 { get { return Blank(16); } }
        public static Bitmap Png_ProlongOrShorten_16 { get { return Blank(16); } }
        public static Bitmap Png_RCls_128 { get { return Blank(128); } }
        public static Bitmap Png_RCls_16 { get { return Blank(16); } }
        public static Bitmap Png_RCls_32 { get { return Blank(32); } }
        public static Bitmap Png_RalteTecCatalog_16 { get { return Blank(16); } }
        public static Bitmap Png_RasterCatalog_128 { get { return Blank(128); } }
        public static Bitmap Png_RasterCatalog_16 { get { return Blank(16); } }
        public static Bitmap Png_RasterCatalog_32 { get { return Blank(32); } }
        public static Bitmap Png_RasterDs_128 { get { return Blank(128); } }
        public static Bitmap Png_RasterDs_16 { get { return Blank(16); } }
        public static Bitmap Png_RasterDs_32 { get { return Blank(32); } }
        public static Bitmap Png_RasterPrintSubItem_16 { get { return Blank(16); } }
        public static Bitmap Png_Redo_16 { get { return Blank(16); } }
        public static Bitmap Png_Refresh_32 { get { return Blank(32); } }
        public static Bitmap Png_RegAtt_16 { get { return Blank(16); } }
        public static Bitmap Png_RegChange_16 { get { return Blank(16); } }
        public static Bitmap Png_RegDel_16 { get { return Blank(16); } }
        public static Bitmap Png_RegEdgeToLine_16 { get { return Blank(16); } }
        public static Bitmap Png_RegEdit_16 { get { return Blank(16); } }
        public static Bitmap Png_RegFileClip_16 { get { return Blank(16); } }
        public static Bitmap Png_RegGraphe_16 { get { return Blank(16); } }
        public static Bitmap Png_RegItem_16 { get { return Blank(16); } }
        public static Bitmap Png_RegRotate_16 { get { return Blank(16); } }
        public static Bitmap Png_RegSearchChild_16 { get { return Blank(16); } }
        public static Bitmap Png_RegSplitByLin_16 { get { return Blank(16); } }
        public static Bitmap Png_RegSplit_16 { get { return Blank(16); } }
        public static Bitmap Png_RegSymbol_16 { get { return Blank(16); } }
        public static Bitmap Png_RegTopoCheck_16 { get { return Blank(16); } }
        public static Bitmap Png_RegUnion_16 { get { return Blank(16); } }
        public static Bitmap Png_RegionI_16 { get { return Blank(16); } }
        public static Bitmap Png_RegionP_16 { get { return Blank(16); } }
        public static Bitmap Png_RegionU_16 { get { return Blank(16); } }
        public static Bitmap Png_RegionV_16 { get { return Blank(16); } }
        public static Bitmap Png_RegionW_16 { get { return Blank(16); } }
        public static Bitmap Png_ReplaceAnnLayerNo_16 { get { return Blank(16); } }
        public static Bitmap Png_ReplaceLinLayerNo_16 { get { return Blank(16); } }
        public static Bitmap Png_ReplacePntLayerNo_16 { get { return Blank(16); } }
        public static Bitmap Png_ReplaceRegLayerNo_16 { get { return Blank(16); } }
        public static Bitmap Png_Restore_16 { get { return Blank(16); } }
        public static Bitmap Png_Right_16 { get { return Blank(16); } }
        public static Bitmap Png_RoatePnt_16 { get { return Blank(16); } }
        public static Bitmap Png_RotateLine_16 { get { return Blank(16); } }
        public static Bitmap Png_RuleCheck_16 { get { return Blank(16); } }
        public static Bitmap Png_RuleCheck_32 { get { return Blank(32); } }
        public static Bitmap Png_RunPrint_16 { get { return Blank(16); } }
        public static Bitmap Png_RunPrint_32 { get { return Blank(32); } }
        public static Bitmap Png_RvsSetOppositeToolCommand_16 { get { return Blank(16); } }
        public static Bitmap Png_RvsValueSetCommand_16 { get { return Blank(16); } }
        public static Bitmap Png_SRefGeoFolder_128 { get { return Blank(128); } }
        public static Bitmap Png_SRefGeoFolder_16 { get { return Blank(16); } }
        public static Bitmap Png_SRefGeoFolder_32 { get { return Blank(32); } }
        public static Bitmap Png_SRefGeo_128 { get { return Blank(128); } }
        public static Bitmap Png_SRefGeo_16 { get { return Blank(16); } }
        public static Bitmap Png_SRef_16 { get { return Blank(16); } }
        public static Bitmap Png_SRef_32 { get { return Blank(32); } }
        public static Bitmap Png_SaveAs_16 { get { return Blank(16); } }
        public static Bitmap Png_SaveCurAnnLayer_16 { get { return Blank(16); } }
        public static Bitmap Png_SaveCurLinLayer_16 { get { return Blank(16); } }
        public static Bitmap Png_SaveCurPntLayer_16 { get { return Blank(16); } }
        public static Bitmap Png_SaveCurRegLayer_16 { get { return Blank(16); } }
        public static Bitmap Png_Save_16 { get { return Blank(16); } }
        public static Bitmap Png_SceneOption_16 { get { return Blank(16); } }
        public static Bitmap Png_SceneReferMap_16 { get { return Blank(16); } }
        public static Bitmap Png_SceneReferMap_32 { get { return Blank(32); } }
        public static Bitmap Png_SceneView_16 { get { return Blank(16); } }
        public static Bitmap Png_SearchSubRegSelf_16 { get { return Blank(16); } }
        public static Bitmap Png_SearchSubRegSelf_32 { get { return Blank(32); } }
        public static Bitmap Png_Search_16 { get { return Blank(16); } }
        public static Bitmap Png_SelectAll_16 { get { return Blank(16); } }
        public static Bitmap Png_SelectAnnItem_16 { get { return Blank(16); } }
        public static Bitmap Png_SelectAnnItem_32 { get { return Blank(32); } }
        public static Bitmap Png_SelectByAttribute_16 { get { return Blank(16); } }
        public static Bitmap Png_SelectLinItem_16 { get { return Blank(16); } }
        public static Bitmap Png_SelectLinItem_32 { get { return Blank(32); } }
        public static Bitmap Png_SelectPntItem_16 { get { return Blank(16); } }
        public static Bitmap Png_SelectPntItem_32 { get { return Blank(32); } }
        public static Bitmap Png_SelectRegItem_16 { get { return Blank(16); } }
        public static Bitmap Png_SelectRegItem_32 { get { return Blank(32); } }
        public static Bitmap Png_SelectRow_16 { get { return Blank(16); } }
        public static Bitmap Png_SeparaFeatureByLayerNoItem_16 { get { return Blank(16); } }
        public static Bitmap Png_SetCurAnnLayerNo_16 { get { return Blank(16); } }
        public static Bitmap Png_SetCurLinLayerNo_16 { get { return Blank(16); } }
        public static Bitmap Png_SetCurPntLayerNo_16 { get { return Blank(16); } }
        public static Bitmap Png_SetCurRegLayerNo_16 { get { return Blank(16); } }
        public static Bitmap Png_SetLegendBoardMenuItem_16 { get { return Blank(16); } }
        public static Bitmap Png_SfClsEntity_128 { get { return Blank(128); } }
        public static Bitmap Png_SfClsEntity_16 { get { return Blank(16); } }
        public static Bitmap Png_SfClsEntity_32 { get { return Blank(32); } }
        public static Bitmap Png_SfClsLin_128 { get { return Blank(128); } }
        public static Bitmap Png_SfClsLin_16 { get { return Blank(16); } }
        public static Bitmap Png_SfClsLin_32 { get { return Blank(32); } }
        public static Bitmap Png_SfClsPnt_128 { get { return Blank(128); } }
        public static Bitmap Png_SfClsPnt_16 { get { return Blank(16); } }
        public static Bitmap Png_SfClsPnt_32 { get { return Blank(32); } }
        public static Bitmap Png_SfClsReg_128 { get { return Blank(128); } }
        public static Bitmap Png_SfClsReg_16 { get { return Blank(16); } }
        public static Bitmap Png_SfClsReg_32 { get { return Blank(32); } }
        public static Bitmap Png_SfClsSurface_128 { get { return Blank(128); } }
        public static Bitmap Png_SfClsSurface_16 { get { return Blank(16); } }
        public static Bitmap Png_SfClsSurface_32 { get { return Blank(32); } }
        public static Bitmap Png_SfCls_128 { get { return Blank(128); } }
        public static Bitmap Png_SfCls_32 { get { return Blank(32); } }
        public static Bitmap Png_SmallImage_16 { get { return Blank(16); } }
        public static Bitmap Png_SmoothLine1_16 { get { return Blank(16); } }
        public static Bitmap Png_SmoothLine_16 { get { return Blank(16); } }
        public static Bitmap Png_SpacialData_16 { get { return Blank(16); } }
        public static Bitmap Png_SpacialData_32 { get { return Blank(32); } }
        public static Bitmap Png_SpatialQuery_16 { get { return Blank(16); } }
        public static Bitmap Png_StateClear_16 { get { return Blank(16); } }
        public static Bitmap Png_StdFrmClip_16 { get { return Blank(16); } }
        public static Bitmap Png_StyleLibManager_16 { get { return Blank(16); } }
        public static Bitmap Png_StyleLibManager_32 { get { return Blank(32); } }
        public static Bitmap Png_SubItemProject_32 { get { return Blank(32); } }
        public static Bitmap Png_Symbol_16 { get { return Blank(16); } }
        public static Bitmap Png_SymmetryMirror_16 { get { return Blank(16); } }
        public static Bitmap Png_SysLib_16 { get { return Blank(16); } }
        public static Bitmap Png_SystemLibCommand_16 { get { return Blank(16); } }
        public static Bitmap Png_SystemLibCommand_32 { get { return Blank(32); } }
        public static Bitmap Png_TTF_16 { get { return Blank(16); } }
        public static Bitmap Png_ThemeDensity_16 { get { return Blank(16); } }
        public static Bitmap Png_ThemeManager_16 { get { return Blank(16); } }
        public static Bitmap Png_ThemeSimple_16 { get { return Blank(16); } }
        public static Bitmap Png_ThemeSymbol_16 { get { return Blank(16); } }
        public static Bitmap Png_Title_16 { get { return Blank(16); } }
        public static Bitmap Png_SnapEnd_16 { get { return Blank(16); } }
        public static Bitmap Png_SnapCoord_16 { get { return Blank(16); } }
        public static Bitmap Png_EnableSnap_16 { get { return Blank(16); } }
        public static Bitmap Png_SnapOption_16 { get { return Blank(16); } }
        public static Bitmap Png_ToolBox_16 { get { return Blank(16); } }
        public static Bitmap Png_TopoProcess_32 { get { return Blank(32); } }
        public static Bitmap Png_TopoReCreate_16 { get { return Blank(16); } }
        public static Bitmap Png_TurnOnOffAnnLayer_16 { get { return Blank(16); } }
        public static Bitmap Png_TurnOnOffLayerItem_16 { get { return Blank(16); } }
        public static Bitmap Png_TurnOnOffLinLayer_16 { get { return Blank(16); } }
        public static Bitmap Png_TurnOnOffPntLayer_16 { get { return Blank(16); } }
        public static Bitmap Png_TurnOnOffRegLayer_16 { get { return Blank(16); } }
        public static Bitmap Png_Underline_16 { get { return Blank(16); } }
        public static Bitmap Png_Undo_16 { get { return Blank(16); } }
        public static Bitmap Png_UpdateAnnLayerNo_16 { get { return Blank(16); } }
        public static Bitmap Png_UpdateLinLayerNo_16 { get { return Blank(16); } }
        public static Bitmap Png_UpdatePntLayerNo_16 { get { return Blank(16); } }
        public static Bitmap Png_UpdateRegLayerNo_16 { get { return Blank(16); } }
        public static Bitmap Png_VTTF_16 { get { return Blank(16); } }
        public static Bitmap Png_Vertical_48 { get { return Blank(48); } }
        public static Bitmap Png_ViewFieldValue_16 { get { return Blank(16); } }
        public static Bitmap Png_ViewFieldValue_32 { get { return Blank(32); } }
        public static Bitmap Png_ViewOptions_16 { get { return Blank(16); } }
        public static Bitmap Png_WholeMapTrasfer_16 { get { return Blank(16); } }
        public static Bitmap Png_WholeMapTrasfer_32 { get { return Blank(32); } }
        public static Bitmap Png_WholeSparse_16 { get { return Blank(16); } }
        public static Bitmap Png_WorkSpace_16 { get { return Blank(16); } }
        public static Bitmap Png_ZoomIn_16 { get { return Blank(16); } }
        public static Bitmap Png_ZoomOut_16 { get { return Blank(16); } }
        public static string Xml_LayerConfigFile { get { return "<LayerConfig><Layer No=\"0\" Name=\"Default\" /></LayerConfig>"; } }
        public static Bitmap Bmp_TreeMinus_9 { get { return Blank(9); } }
        public static Bitmap Bmp_TreePlus_9 { get { return Blank(9); } }
    }
}
