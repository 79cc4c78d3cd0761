namespace RalteTec.TDEEditor.Plugin.Properties {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RalteTec.TDEEditor.Plugin.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap Png_3DTopoCheck_16 {
            get {
                object obj = ResourceManager.GetObject("Png_3DTopoCheck_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_3DTopoCheck_32 {
            get {
                object obj = ResourceManager.GetObject("Png_3DTopoCheck_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_AddDotsCommand_16 {
            get {
                object obj = ResourceManager.GetObject("Png_AddDotsCommand_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_AddWaterEffects_16 {
            get {
                object obj = ResourceManager.GetObject("Png_AddWaterEffects_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_AddWaterElement_16 {
            get {
                object obj = ResourceManager.GetObject("Png_AddWaterElement_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_AreaMeasureAnalyze_16 {
            get {
                object obj = ResourceManager.GetObject("Png_AreaMeasureAnalyze_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_BombToolAnalyze_16 {
            get {
                object obj = ResourceManager.GetObject("Png_BombToolAnalyze_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_BombToolAnalyze_32 {
            get {
                object obj = ResourceManager.GetObject("Png_BombToolAnalyze_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_BombToolReSet_16 {
            get {
                object obj = ResourceManager.GetObject("Png_BombToolReSet_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_BombToolReSet_32 {
            get {
                object obj = ResourceManager.GetObject("Png_BombToolReSet_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_BombToolSubItem_32 {
            get {
                object obj = ResourceManager.GetObject("Png_BombToolSubItem_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_ClearAnalyzeTool_16 {
            get {
                object obj = ResourceManager.GetObject("Png_ClearAnalyzeTool_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_CreateClosedEntitysByPickReg_16 {
            get {
                object obj = ResourceManager.GetObject("Png_CreateClosedEntitysByPickReg_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_CreateClosedEntitysByReg_16 {
            get {
                object obj = ResourceManager.GetObject("Png_CreateClosedEntitysByReg_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_CreateClosedSursByPickReg_16 {
            get {
                object obj = ResourceManager.GetObject("Png_CreateClosedSursByPickReg_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_CreateClosedSursByReg_16 {
            get {
                object obj = ResourceManager.GetObject("Png_CreateClosedSursByReg_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_CreateHorizontalEntitysByPickLine_16 {
            get {
                object obj = ResourceManager.GetObject("Png_CreateHorizontalEntitysByPickLine_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_CreateHorizontalSursByLine_16 {
            get {
                object obj = ResourceManager.GetObject("Png_CreateHorizontalSursByLine_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_CreateHorizontalSursByPickLine_16 {
            get {
                object obj = ResourceManager.GetObject("Png_CreateHorizontalSursByPickLine_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_CreateHorizontalSursByPickReg_16 {
            get {
                object obj = ResourceManager.GetObject("Png_CreateHorizontalSursByPickReg_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_CreateHorizontalSursByReg_16 {
            get {
                object obj = ResourceManager.GetObject("Png_CreateHorizontalSursByReg_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_CreateModelByLine_16 {
            get {
                object obj = ResourceManager.GetObject("Png_CreateModelByLine_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_CreateModelByLine_32 {
            get {
                object obj = ResourceManager.GetObject("Png_CreateModelByLine_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_CreateModelByPickLine_16 {
            get {
                object obj = ResourceManager.GetObject("Png_CreateModelByPickLine_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_CreateModelByPickLine_32 {
            get {
                object obj = ResourceManager.GetObject("Png_CreateModelByPickLine_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_CreateModelByPickReg_16 {
            get {
                object obj = ResourceManager.GetObject("Png_CreateModelByPickReg_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_CreateModelByPickReg_32 {
            get {
                object obj = ResourceManager.GetObject("Png_CreateModelByPickReg_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_CreateModelByReg_16 {
            get {
                object obj = ResourceManager.GetObject("Png_CreateModelByReg_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_CreateModelByReg_32 {
            get {
                object obj = ResourceManager.GetObject("Png_CreateModelByReg_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_CreatePipeEntitysByLine_16 {
            get {
                object obj = ResourceManager.GetObject("Png_CreatePipeEntitysByLine_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_CreatePipeSursByLine_16 {
            get {
                object obj = ResourceManager.GetObject("Png_CreatePipeSursByLine_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_CreateSkyLine_16 {
            get {
                object obj = ResourceManager.GetObject("Png_CreateSkyLine_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_CreateSkyLine_32 {
            get {
                object obj = ResourceManager.GetObject("Png_CreateSkyLine_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_CreateVerticalSursByLine_16 {
            get {
                object obj = ResourceManager.GetObject("Png_CreateVerticalSursByLine_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_CreateVerticalSursByPickLine_16 {
            get {
                object obj = ResourceManager.GetObject("Png_CreateVerticalSursByPickLine_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_CreateVerticalSursByPickReg_16 {
            get {
                object obj = ResourceManager.GetObject("Png_CreateVerticalSursByPickReg_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_CreateVerticalSursByReg_16 {
            get {
                object obj = ResourceManager.GetObject("Png_CreateVerticalSursByReg_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_CutByDrawSurface_16 {
            get {
                object obj = ResourceManager.GetObject("Png_CutByDrawSurface_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_CutByDrawSurface_32 {
            get {
                object obj = ResourceManager.GetObject("Png_CutByDrawSurface_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_CutEntityByDrawEntity_16 {
            get {
                object obj = ResourceManager.GetObject("Png_CutEntityByDrawEntity_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_CutEntityByDrawSurface_16 {
            get {
                object obj = ResourceManager.GetObject("Png_CutEntityByDrawSurface_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_CutEntityBySelect_16 {
            get {
                object obj = ResourceManager.GetObject("Png_CutEntityBySelect_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_CutSfclsByAB_16 {
            get {
                object obj = ResourceManager.GetObject("Png_CutSfclsByAB_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_CutSfclsByCylinder_16 {
            get {
                object obj = ResourceManager.GetObject("Png_CutSfclsByCylinder_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_CutSfclsByPipe_16 {
            get {
                object obj = ResourceManager.GetObject("Png_CutSfclsByPipe_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_CutSfclsByXYZ_16 {
            get {
                object obj = ResourceManager.GetObject("Png_CutSfclsByXYZ_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_CutSurfaceByDrawSurface_16 {
            get {
                object obj = ResourceManager.GetObject("Png_CutSurfaceByDrawSurface_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_CutSurfaceBySelect_16 {
            get {
                object obj = ResourceManager.GetObject("Png_CutSurfaceBySelect_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_DataConvert3D_16 {
            get {
                object obj = ResourceManager.GetObject("Png_DataConvert3D_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_DataConvert3D_32 {
            get {
                object obj = ResourceManager.GetObject("Png_DataConvert3D_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_Delete3DFeature_16 {
            get {
                object obj = ResourceManager.GetObject("Png_Delete3DFeature_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_DotsSubItem_16 {
            get {
                object obj = ResourceManager.GetObject("Png_DotsSubItem_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_DotsSubItem_32 {
            get {
                object obj = ResourceManager.GetObject("Png_DotsSubItem_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_DynamicViewShedAnalyze_16 {
            get {
                object obj = ResourceManager.GetObject("Png_DynamicViewShedAnalyze_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_DynamicViewShedAnalyze_32 {
            get {
                object obj = ResourceManager.GetObject("Png_DynamicViewShedAnalyze_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_EyeableRangeAnalyze_16 {
            get {
                object obj = ResourceManager.GetObject("Png_EyeableRangeAnalyze_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_FloodAnalyze_16 {
            get {
                object obj = ResourceManager.GetObject("Png_FloodAnalyze_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_FloodAnalyze_32 {
            get {
                object obj = ResourceManager.GetObject("Png_FloodAnalyze_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_GavageCal_16 {
            get {
                object obj = ResourceManager.GetObject("Png_GavageCal_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_Gen3DDataCache_16 {
            get {
                object obj = ResourceManager.GetObject("Png_Gen3DDataCache_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_GradeAnalyze_16 {
            get {
                object obj = ResourceManager.GetObject("Png_GradeAnalyze_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_Horizontal_16 {
            get {
                object obj = ResourceManager.GetObject("Png_Horizontal_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_ImageOutputCommand_16 {
            get {
                object obj = ResourceManager.GetObject("Png_ImageOutputCommand_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_IsEyeableOfTwoDots_16 {
            get {
                object obj = ResourceManager.GetObject("Png_IsEyeableOfTwoDots_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_MoveModel_16 {
            get {
                object obj = ResourceManager.GetObject("Png_MoveModel_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_Particle_Add_16 {
            get {
                object obj = ResourceManager.GetObject("Png_Particle_Add_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_Particle_Affector_16 {
            get {
                object obj = ResourceManager.GetObject("Png_Particle_Affector_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_Particle_Emitter_16 {
            get {
                object obj = ResourceManager.GetObject("Png_Particle_Emitter_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_Particle_FireWorks_16 {
            get {
                object obj = ResourceManager.GetObject("Png_Particle_FireWorks_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_Particle_Fountain_16 {
            get {
                object obj = ResourceManager.GetObject("Png_Particle_Fountain_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_Particle_Rain_16 {
            get {
                object obj = ResourceManager.GetObject("Png_Particle_Rain_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_Particle_Remove_16 {
            get {
                object obj = ResourceManager.GetObject("Png_Particle_Remove_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_Particle_Smog_16 {
            get {
                object obj = ResourceManager.GetObject("Png_Particle_Smog_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_ParticleManage_16 {
            get {
                object obj = ResourceManager.GetObject("Png_ParticleManage_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_ParticleManage_32 {
            get {
                object obj = ResourceManager.GetObject("Png_ParticleManage_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_PathFly_16 {
            get {
                object obj = ResourceManager.GetObject("Png_PathFly_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_PathFly_32 {
            get {
                object obj = ResourceManager.GetObject("Png_PathFly_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_Pick3DFeature_16 {
            get {
                object obj = ResourceManager.GetObject("Png_Pick3DFeature_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_RemoveDotsCommand_16 {
            get {
                object obj = ResourceManager.GetObject("Png_RemoveDotsCommand_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_RemoveWaterEffects_16 {
            get {
                object obj = ResourceManager.GetObject("Png_RemoveWaterEffects_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_RemoveWaterElement_16 {
            get {
                object obj = ResourceManager.GetObject("Png_RemoveWaterElement_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_RotateModel_16 {
            get {
                object obj = ResourceManager.GetObject("Png_RotateModel_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_SceneAttributeModify_16 {
            get {
                object obj = ResourceManager.GetObject("Png_SceneAttributeModify_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_SceneParamModify_16 {
            get {
                object obj = ResourceManager.GetObject("Png_SceneParamModify_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_SimplifyByPickModel_16 {
            get {
                object obj = ResourceManager.GetObject("Png_SimplifyByPickModel_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap Png_SimplifyByPickModel_32 {
            get {
                object obj = ResourceManager.GetObject("Png_SimplifyByPickModel_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap Png_SimplifyCommand_16 {
            get {
                object obj = ResourceManager.GetObject("Png_SimplifyCommand_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_SimplifyCommand_32 {
            get {
                object obj = ResourceManager.GetObject("Png_SimplifyCommand_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_SimplifySubItem_32 {
            get {
                object obj = ResourceManager.GetObject("Png_SimplifySubItem_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_SingleDotInfoQuery_16 {
            get {
                object obj = ResourceManager.GetObject("Png_SingleDotInfoQuery_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_SlopeDirectionAnalyze_16 {
            get {
                object obj = ResourceManager.GetObject("Png_SlopeDirectionAnalyze_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_SmoothByPickModel_16 {
            get {
                object obj = ResourceManager.GetObject("Png_SmoothByPickModel_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_SmoothByPickModel_32 {
            get {
                object obj = ResourceManager.GetObject("Png_SmoothByPickModel_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_SmoothCommand_16 {
            get {
                object obj = ResourceManager.GetObject("Png_SmoothCommand_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_SmoothCommand_32 {
            get {
                object obj = ResourceManager.GetObject("Png_SmoothCommand_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_SmoothSubItem_32 {
            get {
                object obj = ResourceManager.GetObject("Png_SmoothSubItem_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_StateClear_16 {
            get {
                object obj = ResourceManager.GetObject("Png_StateClear_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_SubdivisionByPickModel_16 {
            get {
                object obj = ResourceManager.GetObject("Png_SubdivisionByPickModel_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_SubdivisionByPickModel_32 {
            get {
                object obj = ResourceManager.GetObject("Png_SubdivisionByPickModel_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_SubdivisionCommand_16 {
            get {
                object obj = ResourceManager.GetObject("Png_SubdivisionCommand_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_SubdivisionCommand_32 {
            get {
                object obj = ResourceManager.GetObject("Png_SubdivisionCommand_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_SubdivisionSubItem_32 {
            get {
                object obj = ResourceManager.GetObject("Png_SubdivisionSubItem_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_SunshineAnalyze_16 {
            get {
                object obj = ResourceManager.GetObject("Png_SunshineAnalyze_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_TerrainAnalyze_16 {
            get {
                object obj = ResourceManager.GetObject("Png_TerrainAnalyze_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_TerrainAnalyze_32 {
            get {
                object obj = ResourceManager.GetObject("Png_TerrainAnalyze_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_TerrainSectionAnalyze_16 {
            get {
                object obj = ResourceManager.GetObject("Png_TerrainSectionAnalyze_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_TerrainSurdistanceCal_16 {
            get {
                object obj = ResourceManager.GetObject("Png_TerrainSurdistanceCal_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_Vertical_16 {
            get {
                object obj = ResourceManager.GetObject("Png_Vertical_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_VideoOutputCommand_16 {
            get {
                object obj = ResourceManager.GetObject("Png_VideoOutputCommand_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_WaterEffects_16 {
            get {
                object obj = ResourceManager.GetObject("Png_WaterEffects_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_WaterEffectsManage_16 {
            get {
                object obj = ResourceManager.GetObject("Png_WaterEffectsManage_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string String_3DAnalyze {
            get {
                return ResourceManager.GetString("String_3DAnalyze", resourceCulture);
            }
        }
        
        internal static string String_3DAnalyzeToolBar {
            get {
                return ResourceManager.GetString("String_3DAnalyzeToolBar", resourceCulture);
            }
        }
        
        internal static string String_3DCut {
            get {
                return ResourceManager.GetString("String_3DCut", resourceCulture);
            }
        }
        
        internal static string String_3DModeling {
            get {
                return ResourceManager.GetString("String_3DModeling", resourceCulture);
            }
        }
        
        internal static string String_3DModelingToolBar {
            get {
                return ResourceManager.GetString("String_3DModelingToolBar", resourceCulture);
            }
        }
        
        internal static string String_3DSFCls {
            get {
                return ResourceManager.GetString("String_3DSFCls", resourceCulture);
            }
        }
        
        internal static string String_3DTerrainAnalyze {
            get {
                return ResourceManager.GetString("String_3DTerrainAnalyze", resourceCulture);
            }
        }
        
        internal static string String_3DTopoCheck {
            get {
                return ResourceManager.GetString("String_3DTopoCheck", resourceCulture);
            }
        }
        
        internal static string String_AddAnno {
            get {
                return ResourceManager.GetString("String_AddAnno", resourceCulture);
            }
        }
        
        internal static string String_AddBubble {
            get {
                return ResourceManager.GetString("String_AddBubble", resourceCulture);
            }
        }
        
        internal static string String_AddDotsCloud {
            get {
                return ResourceManager.GetString("String_AddDotsCloud", resourceCulture);
            }
        }
        
        internal static string String_AddLabel {
            get {
                return ResourceManager.GetString("String_AddLabel", resourceCulture);
            }
        }
        
        internal static string String_AddParticleHere {
            get {
                return ResourceManager.GetString("String_AddParticleHere", resourceCulture);
            }
        }
        
        internal static string String_AddPicture {
            get {
                return ResourceManager.GetString("String_AddPicture", resourceCulture);
            }
        }
        
        internal static string String_AddTransFile {
            get {
                return ResourceManager.GetString("String_AddTransFile", resourceCulture);
            }
        }
        
        internal static string String_AddWaterEffects {
            get {
                return ResourceManager.GetString("String_AddWaterEffects", resourceCulture);
            }
        }
        
        internal static string String_Adelaide {
            get {
                return ResourceManager.GetString("String_Adelaide", resourceCulture);
            }
        }
        
        internal static string String_Affector {
            get {
                return ResourceManager.GetString("String_Affector", resourceCulture);
            }
        }
        
        internal static string String_AllowNull {
            get {
                return ResourceManager.GetString("String_AllowNull", resourceCulture);
            }
        }
        
        internal static string String_AmsterdamBerlinRomanParis {
            get {
                return ResourceManager.GetString("String_AmsterdamBerlinRomanParis", resourceCulture);
            }
        }
        
        internal static string String_ArbitraryPlaneCutting {
            get {
                return ResourceManager.GetString("String_ArbitraryPlaneCutting", resourceCulture);
            }
        }
        
        internal static string String_ArchRadius {
            get {
                return ResourceManager.GetString("String_ArchRadius", resourceCulture);
            }
        }
        
        internal static string String_ArcsNumber {
            get {
                return ResourceManager.GetString("String_ArcsNumber", resourceCulture);
            }
        }
        
        internal static string String_AreaMeasure {
            get {
                return ResourceManager.GetString("String_AreaMeasure", resourceCulture);
            }
        }
        
        internal static string String_AreaMeasurement {
            get {
                return ResourceManager.GetString("String_AreaMeasurement", resourceCulture);
            }
        }
        
        internal static string String_AucklandWellington {
            get {
                return ResourceManager.GetString("String_AucklandWellington", resourceCulture);
            }
        }
        
        internal static string String_BagdadKuwaitMoscow {
            get {
                return ResourceManager.GetString("String_BagdadKuwaitMoscow", resourceCulture);
            }
        }
        
        internal static string String_BangkokHanoiDjakarta {
            get {
                return ResourceManager.GetString("String_BangkokHanoiDjakarta", resourceCulture);
            }
        }
        
        internal static string String_BeijingHongKongTaiwanUrumqiChongqing {
            get {
                return ResourceManager.GetString("String_BeijingHongKongTaiwanUrumqiChongqing", resourceCulture);
            }
        }
        
        internal static string String_BombToolAnalyze {
            get {
                return ResourceManager.GetString("String_BombToolAnalyze", resourceCulture);
            }
        }
        
        internal static string String_BombToolReSet {
            get {
                return ResourceManager.GetString("String_BombToolReSet", resourceCulture);
            }
        }
        
        internal static string String_BombToolSubItem {
            get {
                return ResourceManager.GetString("String_BombToolSubItem", resourceCulture);
            }
        }
        
        internal static string String_CairoAthensJerusalem {
            get {
                return ResourceManager.GetString("String_CairoAthensJerusalem", resourceCulture);
            }
        }
        
        internal static string String_CanberraMelbourneSydney {
            get {
                return ResourceManager.GetString("String_CanberraMelbourneSydney", resourceCulture);
            }
        }
        
        internal static string String_CannotGenerateGlobeData {
            get {
                return ResourceManager.GetString("String_CannotGenerateGlobeData", resourceCulture);
            }
        }
        
        internal static string String_CanNotRecoverSureDel {
            get {
                return ResourceManager.GetString("String_CanNotRecoverSureDel", resourceCulture);
            }
        }
        
        internal static string String_Caucasia {
            get {
                return ResourceManager.GetString("String_Caucasia", resourceCulture);
            }
        }
        
        internal static string String_CenterPoint {
            get {
                return ResourceManager.GetString("String_CenterPoint", resourceCulture);
            }
        }
        
        internal static string String_CheckFailed {
            get {
                return ResourceManager.GetString("String_CheckFailed", resourceCulture);
            }
        }
        internal static string String_CircleRadius {
            get {
                return ResourceManager.GetString("String_CircleRadius", resourceCulture);
            }
        }
        
        internal static string String_Circumradius {
            get {
                return ResourceManager.GetString("String_Circumradius", resourceCulture);
            }
        }
        internal static string String_ClassCutting {
            get {
                return ResourceManager.GetString("String_ClassCutting", resourceCulture);
            }
        }
        
        internal static string String_ClearAnalyzeTool {
            get {
                return ResourceManager.GetString("String_ClearAnalyzeTool", resourceCulture);
            }
        }
        internal static string String_ContainsRepeatedDots {
            get {
                return ResourceManager.GetString("String_ContainsRepeatedDots", resourceCulture);
            }
        }
        internal static string String_ContainsUselessDots {
            get {
                return ResourceManager.GetString("String_ContainsUselessDots", resourceCulture);
            }
        }
        
        internal static string String_CreateClosedEntitysByPickReg {
            get {
                return ResourceManager.GetString("String_CreateClosedEntitysByPickReg", resourceCulture);
            }
        }
        internal static string String_CreateClosedEntitysByPickReg1 {
            get {
                return ResourceManager.GetString("String_CreateClosedEntitysByPickReg1", resourceCulture);
            }
        }
        internal static string String_CreateClosedEntitysByReg {
            get {
                return ResourceManager.GetString("String_CreateClosedEntitysByReg", resourceCulture);
            }
        }
        internal static string String_CreateClosedSursByPickReg {
            get {
                return ResourceManager.GetString("String_CreateClosedSursByPickReg", resourceCulture);
            }
        }
        internal static string String_CreateClosedSursByPickReg1 {
            get {
                return ResourceManager.GetString("String_CreateClosedSursByPickReg1", resourceCulture);
            }
        }
        internal static string String_CreateClosedSursByReg {
            get {
                return ResourceManager.GetString("String_CreateClosedSursByReg", resourceCulture);
            }
        }
        
        internal static string String_CreateFailed {
            get {
                return ResourceManager.GetString("String_CreateFailed", resourceCulture);
            }
        }
        internal static string String_CreateHorizontalSursByLine {
            get {
                return ResourceManager.GetString("String_CreateHorizontalSursByLine", resourceCulture);
            }
        }
        internal static string String_CreateHorizontalSursByPickLine {
            get {
                return ResourceManager.GetString("String_CreateHorizontalSursByPickLine", resourceCulture);
            }
        }
        internal static string String_CreateHorizontalSursByPickLine1 {
            get {
                return ResourceManager.GetString("String_CreateHorizontalSursByPickLine1", resourceCulture);
            }
        }
        internal static string String_CreateHorizontalSursByPickReg {
            get {
                return ResourceManager.GetString("String_CreateHorizontalSursByPickReg", resourceCulture);
            }
        }
        internal static string String_CreateHorizontalSursByPickReg1 {
            get {
                return ResourceManager.GetString("String_CreateHorizontalSursByPickReg1", resourceCulture);
            }
        }
        internal static string String_CreateHorizontalSursByReg {
            get {
                return ResourceManager.GetString("String_CreateHorizontalSursByReg", resourceCulture);
            }
        }
        internal static string String_CreateModelByLine {
            get {
                return ResourceManager.GetString("String_CreateModelByLine", resourceCulture);
            }
        }
        internal static string String_CreateModelByPickLine {
            get {
                return ResourceManager.GetString("String_CreateModelByPickLine", resourceCulture);
            }
        }
        internal static string String_CreateModelByPickReg {
            get {
                return ResourceManager.GetString("String_CreateModelByPickReg", resourceCulture);
            }
        }
        internal static string String_CreateModelByReg {
            get {
                return ResourceManager.GetString("String_CreateModelByReg", resourceCulture);
            }
        }
        internal static string String_CreatePipeEntitysByLine {
            get {
                return ResourceManager.GetString("String_CreatePipeEntitysByLine", resourceCulture);
            }
        }
        internal static string String_CreatePipeEntitysByPickLine {
            get {
                return ResourceManager.GetString("String_CreatePipeEntitysByPickLine", resourceCulture);
            }
        }
        internal static string String_CreatePipeEntitysByPickLine1 {
            get {
                return ResourceManager.GetString("String_CreatePipeEntitysByPickLine1", resourceCulture);
            }
        }
        internal static string String_CreatePipeSursByLine {
            get {
                return ResourceManager.GetString("String_CreatePipeSursByLine", resourceCulture);
            }
        }
        internal static string String_CreateSkyLine {
            get {
                return ResourceManager.GetString("String_CreateSkyLine", resourceCulture);
            }
        }
        internal static string String_CreateVerticalSursByLine {
            get {
                return ResourceManager.GetString("String_CreateVerticalSursByLine", resourceCulture);
            }
        }
        internal static string String_CreateVerticalSursByPickLine {
            get {
                return ResourceManager.GetString("String_CreateVerticalSursByPickLine", resourceCulture);
            }
        }
        internal static string String_CreateVerticalSursByPickLine1 {
            get {
                return ResourceManager.GetString("String_CreateVerticalSursByPickLine1", resourceCulture);
            }
        }
        internal static string String_CreateVerticalSursByPickReg {
            get {
                return ResourceManager.GetString("String_CreateVerticalSursByPickReg", resourceCulture);
            }
        }
        internal static string String_CreateVerticalSursByPickReg1 {
            get {
                return ResourceManager.GetString("String_CreateVerticalSursByPickReg1", resourceCulture);
            }
        }
        internal static string String_CreateVerticalSursByReg {
            get {
                return ResourceManager.GetString("String_CreateVerticalSursByReg", resourceCulture);
            }
        }
        
        internal static string String_CurveNotClosed {
            get {
                return ResourceManager.GetString("String_CurveNotClosed", resourceCulture);
            }
        }
        internal static string String_CurveSelfIntersect {
            get {
                return ResourceManager.GetString("String_CurveSelfIntersect", resourceCulture);
            }
        }
        internal static string String_CutByBox {
            get {
                return ResourceManager.GetString("String_CutByBox", resourceCulture);
            }
        }
        internal static string String_CutByDrawSurface {
            get {
                return ResourceManager.GetString("String_CutByDrawSurface", resourceCulture);
            }
        }
        internal static string String_CutFillEarthworkVolumeCalculation {
            get {
                return ResourceManager.GetString("String_CutFillEarthworkVolumeCalculation", resourceCulture);
            }
        }
        internal static string String_CutModel {
            get {
                return ResourceManager.GetString("String_CutModel", resourceCulture);
            }
        }
        internal static string String_CutModelToolBar {
            get {
                return ResourceManager.GetString("String_CutModelToolBar", resourceCulture);
            }
        }
        internal static string String_CutPicks {
            get {
                return ResourceManager.GetString("String_CutPicks", resourceCulture);
            }
        }
        internal static string String_CutSFcls {
            get {
                return ResourceManager.GetString("String_CutSFcls", resourceCulture);
            }
        }
        internal static string String_CuttingSFcls {
            get {
                return ResourceManager.GetString("String_CuttingSFcls", resourceCulture);
            }
        }
        internal static string String_CylinderCutting {
            get {
                return ResourceManager.GetString("String_CylinderCutting", resourceCulture);
            }
        }
        internal static string String_CylinderRadius {
            get {
                return ResourceManager.GetString("String_CylinderRadius", resourceCulture);
            }
        }
        internal static string String_D3Bar {
            get {
                return ResourceManager.GetString("String_D3Bar", resourceCulture);
            }
        }
        internal static string String_DecimalDigits {
            get {
                return ResourceManager.GetString("String_DecimalDigits", resourceCulture);
            }
        }
        internal static string String_DegenerativeTriangles {
            get {
                return ResourceManager.GetString("String_DegenerativeTriangles", resourceCulture);
            }
        }
        internal static string String_DeleteFeature {
            get {
                return ResourceManager.GetString("String_DeleteFeature", resourceCulture);
            }
        }
        internal static string String_DeleteFeature1 {
            get {
                return ResourceManager.GetString("String_DeleteFeature1", resourceCulture);
            }
        }
        internal static string String_DistanceMeasure {
            get {
                return ResourceManager.GetString("String_DistanceMeasure", resourceCulture);
            }
        }
        internal static string String_DistanceMeasurement {
            get {
                return ResourceManager.GetString("String_DistanceMeasurement", resourceCulture);
            }
        }
        internal static string String_DistanceMeasurementTerrain {
            get {
                return ResourceManager.GetString("String_DistanceMeasurementTerrain", resourceCulture);
            }
        }
        internal static string String_DotsSubItem {
            get {
                return ResourceManager.GetString("String_DotsSubItem", resourceCulture);
            }
        }
        internal static string String_DublinEdinburghLondonLisbon {
            get {
                return ResourceManager.GetString("String_DublinEdinburghLondonLisbon", resourceCulture);
            }
        }
        internal static string String_DynamicViewshedAnalyze {
            get {
                return ResourceManager.GetString("String_DynamicViewshedAnalyze", resourceCulture);
            }
        }
        internal static string String_EdgeNumber {
            get {
                return ResourceManager.GetString("String_EdgeNumber", resourceCulture);
            }
        }
        internal static string String_Edit3D {
            get {
                return ResourceManager.GetString("String_Edit3D", resourceCulture);
            }
        }
        internal static string String_Edit3DToolBar {
            get {
                return ResourceManager.GetString("String_Edit3DToolBar", resourceCulture);
            }
        }
        internal static string String_Effect {
            get {
                return ResourceManager.GetString("String_Effect", resourceCulture);
            }
        }
        internal static string String_Emitter {
            get {
                return ResourceManager.GetString("String_Emitter", resourceCulture);
            }
        }
        internal static string String_ExistRename {
            get {
                return ResourceManager.GetString("String_ExistRename", resourceCulture);
            }
        }
        internal static string String_ExistTopoErrors {
            get {
                return ResourceManager.GetString("String_ExistTopoErrors", resourceCulture);
            }
        }
        internal static string String_ExistUnLinkedSurfaces {
            get {
                return ResourceManager.GetString("String_ExistUnLinkedSurfaces", resourceCulture);
            }
        }
        internal static string String_ExportFailed {
            get {
                return ResourceManager.GetString("String_ExportFailed", resourceCulture);
            }
        }
        internal static string String_Fail {
            get {
                return ResourceManager.GetString("String_Fail", resourceCulture);
            }
        }
        internal static string String_FailedCreateAndInputPath {
            get {
                return ResourceManager.GetString("String_FailedCreateAndInputPath", resourceCulture);
            }
        }
        internal static string String_FailedCreateCutEntity {
            get {
                return ResourceManager.GetString("String_FailedCreateCutEntity", resourceCulture);
            }
        }
        internal static string String_FailedInfo {
            get {
                return ResourceManager.GetString("String_FailedInfo", resourceCulture);
            }
        }
        internal static string String_FailedToCreateSkyLine {
            get {
                return ResourceManager.GetString("String_FailedToCreateSkyLine", resourceCulture);
            }
        }
        internal static string String_FieldType {
            get {
                return ResourceManager.GetString("String_FieldType", resourceCulture);
            }
        }
        internal static string String_Files {
            get {
                return ResourceManager.GetString("String_Files", resourceCulture);
            }
        }
        internal static string String_Finish {
            get {
                return ResourceManager.GetString("String_Finish", resourceCulture);
            }
        }
        internal static string String_FinishedAimAtLayer {
            get {
                return ResourceManager.GetString("String_FinishedAimAtLayer", resourceCulture);
            }
        }
        internal static string String_FinishSimplifyProcessing {
            get {
                return ResourceManager.GetString("String_FinishSimplifyProcessing", resourceCulture);
            }
        }
        internal static string String_FinishTopologyChecking {
            get {
                return ResourceManager.GetString("String_FinishTopologyChecking", resourceCulture);
            }
        }
        internal static string String_FinishTopologyProcessing {
            get {
                return ResourceManager.GetString("String_FinishTopologyProcessing", resourceCulture);
            }
        }
        internal static string String_FireWorks {
            get {
                return ResourceManager.GetString("String_FireWorks", resourceCulture);
            }
        }
        internal static string String_FloodInundationAnalysis {
            get {
                return ResourceManager.GetString("String_FloodInundationAnalysis", resourceCulture);
            }
        }
        internal static string String_Fly {
            get {
                return ResourceManager.GetString("String_Fly", resourceCulture);
            }
        }
        internal static string String_FlyingModel1 {
            get {
                return ResourceManager.GetString("String_FlyingModel1", resourceCulture);
            }
        }
        internal static string String_FlyManager {
            get {
                return ResourceManager.GetString("String_FlyManager", resourceCulture);
            }
        }
        internal static string String_Fountain {
            get {
                return ResourceManager.GetString("String_Fountain", resourceCulture);
            }
        }
        internal static string String_Gen3DDataCache {
            get {
                return ResourceManager.GetString("String_Gen3DDataCache", resourceCulture);
            }
        }
        internal static string String_GenerateDataNow {
            get {
                return ResourceManager.GetString("String_GenerateDataNow", resourceCulture);
            }
        }
        internal static string String_GenerateFailed {
            get {
                return ResourceManager.GetString("String_GenerateFailed", resourceCulture);
            }
        }
        internal static string String_GenerateSuccess {
            get {
                return ResourceManager.GetString("String_GenerateSuccess", resourceCulture);
            }
        }
        internal static string String_GradeAnalyze {
            get {
                return ResourceManager.GetString("String_GradeAnalyze", resourceCulture);
            }
        }
        internal static string String_GreenwichMeanTime {
            get {
                return ResourceManager.GetString("String_GreenwichMeanTime", resourceCulture);
            }
        }
        internal static string String_Guam {
            get {
                return ResourceManager.GetString("String_Guam", resourceCulture);
            }
        }
        internal static string String_Height {
            get {
                return ResourceManager.GetString("String_Height", resourceCulture);
            }
        }
        internal static string String_ImageFileNotExist {
            get {
                return ResourceManager.GetString("String_ImageFileNotExist", resourceCulture);
            }
        }
        internal static string String_ImageFileNotValid {
            get {
                return ResourceManager.GetString("String_ImageFileNotValid", resourceCulture);
            }
        }
        internal static string String_ImageOutput {
            get {
                return ResourceManager.GetString("String_ImageOutput", resourceCulture);
            }
        }
        internal static string String_ImportData {
            get {
                return ResourceManager.GetString("String_ImportData", resourceCulture);
            }
        }
        internal static string String_ImportExternalModel {
            get {
                return ResourceManager.GetString("String_ImportExternalModel", resourceCulture);
            }
        }
        internal static string String_ImportFailed {
            get {
                return ResourceManager.GetString("String_ImportFailed", resourceCulture);
            }
        }
        internal static string String_ImportModel {
            get {
                return ResourceManager.GetString("String_ImportModel", resourceCulture);
            }
        }
        internal static string String_ImportTipsPart1 {
            get {
                return ResourceManager.GetString("String_ImportTipsPart1", resourceCulture);
            }
        }
        internal static string String_ImportTipsPart2 {
            get {
                return ResourceManager.GetString("String_ImportTipsPart2", resourceCulture);
            }
        }
        internal static string String_ImportTipsPart3 {
            get {
                return ResourceManager.GetString("String_ImportTipsPart3", resourceCulture);
            }
        }
        internal static string String_Inradius {
            get {
                return ResourceManager.GetString("String_Inradius", resourceCulture);
            }
        }
        internal static string String_InsideHeight {
            get {
                return ResourceManager.GetString("String_InsideHeight", resourceCulture);
            }
        }
        internal static string String_InsideWidth {
            get {
                return ResourceManager.GetString("String_InsideWidth", resourceCulture);
            }
        }
        internal static string String_Kabul {
            get {
                return ResourceManager.GetString("String_Kabul", resourceCulture);
            }
        }
        internal static string String_Katmandu {
            get {
                return ResourceManager.GetString("String_Katmandu", resourceCulture);
            }
        }
        internal static string String_Length {
            get {
                return ResourceManager.GetString("String_Length", resourceCulture);
            }
        }
        internal static string String_Model {
            get {
                return ResourceManager.GetString("String_Model", resourceCulture);
            }
        }
        internal static string String_ModelFile {
            get {
                return ResourceManager.GetString("String_ModelFile", resourceCulture);
            }
        }
        internal static string String_ModelLocation {
            get {
                return ResourceManager.GetString("String_ModelLocation", resourceCulture);
            }
        }
        internal static string String_ModifyRelevantAttr {
            get {
                return ResourceManager.GetString("String_ModifyRelevantAttr", resourceCulture);
            }
        }
        internal static string String_MoveModel {
            get {
                return ResourceManager.GetString("String_MoveModel", resourceCulture);
            }
        }
        internal static string String_MoveModel1 {
            get {
                return ResourceManager.GetString("String_MoveModel1", resourceCulture);
            }
        }
        internal static string String_MultiOutlines {
            get {
                return ResourceManager.GetString("String_MultiOutlines", resourceCulture);
            }
        }
        internal static string String_MustBeGreaterThan0 {
            get {
                return ResourceManager.GetString("String_MustBeGreaterThan0", resourceCulture);
            }
        }
        internal static string String_Name {
            get {
                return ResourceManager.GetString("String_Name", resourceCulture);
            }
        }
        internal static string String_NewDelhiBombay {
            get {
                return ResourceManager.GetString("String_NewDelhiBombay", resourceCulture);
            }
        }
        internal static string String_NewModelLayer {
            get {
                return ResourceManager.GetString("String_NewModelLayer", resourceCulture);
            }
        }
        internal static string String_NewParticleElement {
            get {
                return ResourceManager.GetString("String_NewParticleElement", resourceCulture);
            }
        }
        internal static string String_No {
            get {
                return ResourceManager.GetString("String_No", resourceCulture);
            }
        }
        internal static string String_None {
            get {
                return ResourceManager.GetString("String_None", resourceCulture);
            }
        }
        internal static string String_NoneErrorInfo {
            get {
                return ResourceManager.GetString("String_NoneErrorInfo", resourceCulture);
            }
        }
        internal static string String_NonsupportImportPolygonObjFile {
            get {
                return ResourceManager.GetString("String_NonsupportImportPolygonObjFile", resourceCulture);
            }
        }
        internal static string String_Novosibirsk {
            get {
                return ResourceManager.GetString("String_Novosibirsk", resourceCulture);
            }
        }
        internal static string String_Nukualofa {
            get {
                return ResourceManager.GetString("String_Nukualofa", resourceCulture);
            }
        }
        internal static string String_OsakaTokyo {
            get {
                return ResourceManager.GetString("String_OsakaTokyo", resourceCulture);
            }
        }
        internal static string String_OutsideHeight {
            get {
                return ResourceManager.GetString("String_OutsideHeight", resourceCulture);
            }
        }
        internal static string String_OutsideWidth {
            get {
                return ResourceManager.GetString("String_OutsideWidth", resourceCulture);
            }
        }
        internal static string String_ParticleElement {
            get {
                return ResourceManager.GetString("String_ParticleElement", resourceCulture);
            }
        }
        internal static string String_ParticleManage {
            get {
                return ResourceManager.GetString("String_ParticleManage", resourceCulture);
            }
        }
        internal static string String_ParticleSystem {
            get {
                return ResourceManager.GetString("String_ParticleSystem", resourceCulture);
            }
        }
        internal static string String_PathFiles {
            get {
                return ResourceManager.GetString("String_PathFiles", resourceCulture);
            }
        }
        internal static string String_PathFly {
            get {
                return ResourceManager.GetString("String_PathFly", resourceCulture);
            }
        }
        internal static string String_PathFlyCondition {
            get {
                return ResourceManager.GetString("String_PathFlyCondition", resourceCulture);
            }
        }
        internal static string String_PathNotValid {
            get {
                return ResourceManager.GetString("String_PathNotValid", resourceCulture);
            }
        }
        internal static string String_Picture {
            get {
                return ResourceManager.GetString("String_Picture", resourceCulture);
            }
        }
        internal static string String_PlaneCutting {
            get {
                return ResourceManager.GetString("String_PlaneCutting", resourceCulture);
            }
        }
        internal static string String_PolygonSidesCount {
            get {
                return ResourceManager.GetString("String_PolygonSidesCount", resourceCulture);
            }
        }
        internal static string String_ProcessingSFCls {
            get {
                return ResourceManager.GetString("String_ProcessingSFCls", resourceCulture);
            }
        }
        internal static string String_ProcessSelectedItems {
            get {
                return ResourceManager.GetString("String_ProcessSelectedItems", resourceCulture);
            }
        }
        internal static string String_Prompt {
            get {
                return ResourceManager.GetString("String_Prompt", resourceCulture);
            }
        }
        internal static string String_Radius {
            get {
                return ResourceManager.GetString("String_Radius", resourceCulture);
            }
        }
        internal static string String_Rain {
            get {
                return ResourceManager.GetString("String_Rain", resourceCulture);
            }
        }
        internal static string String_Rangoon {
            get {
                return ResourceManager.GetString("String_Rangoon", resourceCulture);
            }
        }
        internal static string String_Recording {
            get {
                return ResourceManager.GetString("String_Recording", resourceCulture);
            }
        }
        internal static string String_RelateScene {
            get {
                return ResourceManager.GetString("String_RelateScene", resourceCulture);
            }
        }
        internal static string String_RemoveAllElement {
            get {
                return ResourceManager.GetString("String_RemoveAllElement", resourceCulture);
            }
        }
        internal static string String_RemoveDotsCloud {
            get {
                return ResourceManager.GetString("String_RemoveDotsCloud", resourceCulture);
            }
        }
        internal static string String_RemoveElement {
            get {
                return ResourceManager.GetString("String_RemoveElement", resourceCulture);
            }
        }
        internal static string String_RepeatedTriangles {
            get {
                return ResourceManager.GetString("String_RepeatedTriangles", resourceCulture);
            }
        }
        internal static string String_RequestCancellationWait {
            get {
                return ResourceManager.GetString("String_RequestCancellationWait", resourceCulture);
            }
        }
        internal static string String_ReSetPath {
            get {
                return ResourceManager.GetString("String_ReSetPath", resourceCulture);
            }
        }
        internal static string String_ResultsNotEmptyInputRight {
            get {
                return ResourceManager.GetString("String_ResultsNotEmptyInputRight", resourceCulture);
            }
        }
        internal static string String_RotateModel {
            get {
                return ResourceManager.GetString("String_RotateModel", resourceCulture);
            }
        }
        internal static string String_RotateModel1 {
            get {
                return ResourceManager.GetString("String_RotateModel1", resourceCulture);
            }
        }
        internal static string String_SaveFailed {
            get {
                return ResourceManager.GetString("String_SaveFailed", resourceCulture);
            }
        }
        internal static string String_SavePath {
            get {
                return ResourceManager.GetString("String_SavePath", resourceCulture);
            }
        }
        internal static string String_SaveSuccessfully {
            get {
                return ResourceManager.GetString("String_SaveSuccessfully", resourceCulture);
            }
        }
        internal static string String_SceneAttributeModify {
            get {
                return ResourceManager.GetString("String_SceneAttributeModify", resourceCulture);
            }
        }
        internal static string String_SceneAttributeModify1 {
            get {
                return ResourceManager.GetString("String_SceneAttributeModify1", resourceCulture);
            }
        }
        internal static string String_SceneEdit {
            get {
                return ResourceManager.GetString("String_SceneEdit", resourceCulture);
            }
        }
        internal static string String_SceneParamModify {
            get {
                return ResourceManager.GetString("String_SceneParamModify", resourceCulture);
            }
        }
        internal static string String_SceneParamModify1 {
            get {
                return ResourceManager.GetString("String_SceneParamModify1", resourceCulture);
            }
        }
        internal static string String_SectionNumber {
            get {
                return ResourceManager.GetString("String_SectionNumber", resourceCulture);
            }
        }
        internal static string String_SectionsCount {
            get {
                return ResourceManager.GetString("String_SectionsCount", resourceCulture);
            }
        }
        internal static string String_SelectCacheCatalog {
            get {
                return ResourceManager.GetString("String_SelectCacheCatalog", resourceCulture);
            }
        }
        internal static string String_SelectResultCatalog {
            get {
                return ResourceManager.GetString("String_SelectResultCatalog", resourceCulture);
            }
        }
        internal static string String_SelectResultClassPath {
            get {
                return ResourceManager.GetString("String_SelectResultClassPath", resourceCulture);
            }
        }
        internal static string String_SelectSourceLayer {
            get {
                return ResourceManager.GetString("String_SelectSourceLayer", resourceCulture);
            }
        }
        internal static string String_Seoul {
            get {
                return ResourceManager.GetString("String_Seoul", resourceCulture);
            }
        }
        internal static string String_SetResultPath {
            get {
                return ResourceManager.GetString("String_SetResultPath", resourceCulture);
            }
        }
        internal static string String_SetSceneRelation {
            get {
                return ResourceManager.GetString("String_SetSceneRelation", resourceCulture);
            }
        }
        internal static string String_SetValidPath {
            get {
                return ResourceManager.GetString("String_SetValidPath", resourceCulture);
            }
        }
        internal static string String_SFCls {
            get {
                return ResourceManager.GetString("String_SFCls", resourceCulture);
            }
        }
        internal static string String_Simplify {
            get {
                return ResourceManager.GetString("String_Simplify", resourceCulture);
            }
        }
        internal static string String_SimplifyFailed {
            get {
                return ResourceManager.GetString("String_SimplifyFailed", resourceCulture);
            }
        }
        internal static string String_SimplifyModel {
            get {
                return ResourceManager.GetString("String_SimplifyModel", resourceCulture);
            }
        }
        internal static string String_SimplifyProcess {
            get {
                return ResourceManager.GetString("String_SimplifyProcess", resourceCulture);
            }
        }
        internal static string String_SimplifyProcessing {
            get {
                return ResourceManager.GetString("String_SimplifyProcessing", resourceCulture);
            }
        }
        internal static string String_SimplifySFCls {
            get {
                return ResourceManager.GetString("String_SimplifySFCls", resourceCulture);
            }
        }
        internal static string String_SimplifySubItem {
            get {
                return ResourceManager.GetString("String_SimplifySubItem", resourceCulture);
            }
        }
        internal static string String_SingaporeKualaLumpur {
            get {
                return ResourceManager.GetString("String_SingaporeKualaLumpur", resourceCulture);
            }
        }
        internal static string String_SingleDotInfoQuery {
            get {
                return ResourceManager.GetString("String_SingleDotInfoQuery", resourceCulture);
            }
        }
        internal static string String_SingleDotTerrainInfoQuery {
            get {
                return ResourceManager.GetString("String_SingleDotTerrainInfoQuery", resourceCulture);
            }
        }
        internal static string String_SlopeDirectionAnalyze {
            get {
                return ResourceManager.GetString("String_SlopeDirectionAnalyze", resourceCulture);
            }
        }
        internal static string String_Smog {
            get {
                return ResourceManager.GetString("String_Smog", resourceCulture);
            }
        }
        internal static string String_Smooth {
            get {
                return ResourceManager.GetString("String_Smooth", resourceCulture);
            }
        }
        internal static string String_SmoothFailed {
            get {
                return ResourceManager.GetString("String_SmoothFailed", resourceCulture);
            }
        }
        internal static string String_SmoothModel {
            get {
                return ResourceManager.GetString("String_SmoothModel", resourceCulture);
            }
        }
        internal static string String_SmoothSFCls {
            get {
                return ResourceManager.GetString("String_SmoothSFCls", resourceCulture);
            }
        }
        internal static string String_SmoothSubItem {
            get {
                return ResourceManager.GetString("String_SmoothSubItem", resourceCulture);
            }
        }
        internal static string String_Snow {
            get {
                return ResourceManager.GetString("String_Snow", resourceCulture);
            }
        }
        internal static string String_SolomonIslands {
            get {
                return ResourceManager.GetString("String_SolomonIslands", resourceCulture);
            }
        }
        internal static string String_StarCornerNumber {
            get {
                return ResourceManager.GetString("String_StarCornerNumber", resourceCulture);
            }
        }
        internal static string String_StartAimAtLayer {
            get {
                return ResourceManager.GetString("String_StartAimAtLayer", resourceCulture);
            }
        }
        internal static string String_StartFlying {
            get {
                return ResourceManager.GetString("String_StartFlying", resourceCulture);
            }
        }
        internal static string String_StartRecording {
            get {
                return ResourceManager.GetString("String_StartRecording", resourceCulture);
            }
        }
        internal static string String_StopFlying {
            get {
                return ResourceManager.GetString("String_StopFlying", resourceCulture);
            }
        }
        internal static string String_StructuralSurfaceCutClass {
            get {
                return ResourceManager.GetString("String_StructuralSurfaceCutClass", resourceCulture);
            }
        }
        internal static string String_StructuralSurfaceCutClass1 {
            get {
                return ResourceManager.GetString("String_StructuralSurfaceCutClass1", resourceCulture);
            }
        }
        internal static string String_StructuralSurfaceCutModel {
            get {
                return ResourceManager.GetString("String_StructuralSurfaceCutModel", resourceCulture);
            }
        }
        internal static string String_StructuralSurfaceCutModel1 {
            get {
                return ResourceManager.GetString("String_StructuralSurfaceCutModel1", resourceCulture);
            }
        }
        internal static string String_Subdivision {
            get {
                return ResourceManager.GetString("String_Subdivision", resourceCulture);
            }
        }
        internal static string String_SubdivisionFailed {
            get {
                return ResourceManager.GetString("String_SubdivisionFailed", resourceCulture);
            }
        }
        internal static string String_SubdivisionModel {
            get {
                return ResourceManager.GetString("String_SubdivisionModel", resourceCulture);
            }
        }
        internal static string String_SubdivisionSFCls {
            get {
                return ResourceManager.GetString("String_SubdivisionSFCls", resourceCulture);
            }
        }
        internal static string String_SubdivisionSubItem {
            get {
                return ResourceManager.GetString("String_SubdivisionSubItem", resourceCulture);
            }
        }
        internal static string String_Sucess {
            get {
                return ResourceManager.GetString("String_Sucess", resourceCulture);
            }
        }
        internal static string String_SunshineAnalyze {
            get {
                return ResourceManager.GetString("String_SunshineAnalyze", resourceCulture);
            }
        }
        internal static string String_TashkentIslamabad {
            get {
                return ResourceManager.GetString("String_TashkentIslamabad", resourceCulture);
            }
        }
        internal static string String_Teheran {
            get {
                return ResourceManager.GetString("String_Teheran", resourceCulture);
            }
        }
        internal static string String_TerrainAnalyze {
            get {
                return ResourceManager.GetString("String_TerrainAnalyze", resourceCulture);
            }
        }
        internal static string String_TerrainCutting {
            get {
                return ResourceManager.GetString("String_TerrainCutting", resourceCulture);
            }
        }
        internal static string String_TopologyCheckError {
            get {
                return ResourceManager.GetString("String_TopologyCheckError", resourceCulture);
            }
        }
        internal static string String_TopologyChecking {
            get {
                return ResourceManager.GetString("String_TopologyChecking", resourceCulture);
            }
        }
        internal static string String_TopologyNotConnected {
            get {
                return ResourceManager.GetString("String_TopologyNotConnected", resourceCulture);
            }
        }
        internal static string String_TopologyProcess {
            get {
                return ResourceManager.GetString("String_TopologyProcess", resourceCulture);
            }
        }
        internal static string String_TopologyProcessing {
            get {
                return ResourceManager.GetString("String_TopologyProcessing", resourceCulture);
            }
        }
        internal static string String_TopSegmentsCount {
            get {
                return ResourceManager.GetString("String_TopSegmentsCount", resourceCulture);
            }
        }
        internal static string String_TransDataNow {
            get {
                return ResourceManager.GetString("String_TransDataNow", resourceCulture);
            }
        }
        internal static string String_TransNow {
            get {
                return ResourceManager.GetString("String_TransNow", resourceCulture);
            }
        }
        internal static string String_TriangleDirection {
            get {
                return ResourceManager.GetString("String_TriangleDirection", resourceCulture);
            }
        }
        internal static string String_TriangleSideRefMore {
            get {
                return ResourceManager.GetString("String_TriangleSideRefMore", resourceCulture);
            }
        }
        internal static string String_TunnelCutting {
            get {
                return ResourceManager.GetString("String_TunnelCutting", resourceCulture);
            }
        }
        internal static string String_TunnelDepth {
            get {
                return ResourceManager.GetString("String_TunnelDepth", resourceCulture);
            }
        }
        internal static string String_TunnelSimulator {
            get {
                return ResourceManager.GetString("String_TunnelSimulator", resourceCulture);
            }
        }
        internal static string String_TurningBasicAngle {
            get {
                return ResourceManager.GetString("String_TurningBasicAngle", resourceCulture);
            }
        }
        internal static string String_TurningSectionNumber {
            get {
                return ResourceManager.GetString("String_TurningSectionNumber", resourceCulture);
            }
        }
        internal static string String_UsualTool {
            get {
                return ResourceManager.GetString("String_UsualTool", resourceCulture);
            }
        }
        internal static string String_VideoOutput {
            get {
                return ResourceManager.GetString("String_VideoOutput", resourceCulture);
            }
        }
        internal static string String_ViewshedAnalysis {
            get {
                return ResourceManager.GetString("String_ViewshedAnalysis", resourceCulture);
            }
        }
        internal static string String_VisibilityEstimation {
            get {
                return ResourceManager.GetString("String_VisibilityEstimation", resourceCulture);
            }
        }
        internal static string String_VisibilityEstimationTwoPoints {
            get {
                return ResourceManager.GetString("String_VisibilityEstimationTwoPoints", resourceCulture);
            }
        }
        internal static string String_Wait {
            get {
                return ResourceManager.GetString("String_Wait", resourceCulture);
            }
        }
        internal static string String_WaterEffectManage {
            get {
                return ResourceManager.GetString("String_WaterEffectManage", resourceCulture);
            }
        }
        internal static string String_WaterElement {
            get {
                return ResourceManager.GetString("String_WaterElement", resourceCulture);
            }
        }
        internal static string String_Width {
            get {
                return ResourceManager.GetString("String_Width", resourceCulture);
            }
        }
        internal static string String_XMinValueMustLessThanMax {
            get {
                return ResourceManager.GetString("String_XMinValueMustLessThanMax", resourceCulture);
            }
        }
        internal static string String_Yes {
            get {
                return ResourceManager.GetString("String_Yes", resourceCulture);
            }
        }
        internal static string String_YMinValueMustLessThanMax {
            get {
                return ResourceManager.GetString("String_YMinValueMustLessThanMax", resourceCulture);
            }
        }
    }
}
