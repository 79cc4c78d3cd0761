namespace RalteTec.Edit3DTools.Properties {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        /// <summary>
        ///   返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RalteTec.Edit3DTools.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   使用此强类型资源类，为所有资源查找
        ///   重写当前线程的 CurrentUICulture 属性。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static byte[] CatchDot2 {
            get {
                object obj = ResourceManager.GetObject("CatchDot2", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] CursorAddDot {
            get {
                object obj = ResourceManager.GetObject("CursorAddDot", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] doMove {
            get {
                object obj = ResourceManager.GetObject("doMove", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_CopyEntityItem {
            get {
                object obj = ResourceManager.GetObject("Png_CopyEntityItem", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_CopyLine {
            get {
                object obj = ResourceManager.GetObject("Png_CopyLine", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_CopySurfaceItem {
            get {
                object obj = ResourceManager.GetObject("Png_CopySurfaceItem", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_InputArcLine {
            get {
                object obj = ResourceManager.GetObject("Png_InputArcLine", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_InputLineSeg {
            get {
                object obj = ResourceManager.GetObject("Png_InputLineSeg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_InputSmoothLine {
            get {
                object obj = ResourceManager.GetObject("Png_InputSmoothLine", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_JoinPnt3D {
            get {
                object obj = ResourceManager.GetObject("Png_JoinPnt3D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_KeyboardInputLine_16 {
            get {
                object obj = ResourceManager.GetObject("Png_KeyboardInputLine_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_LineToSurface {
            get {
                object obj = ResourceManager.GetObject("Png_LineToSurface", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_MoveEntity {
            get {
                object obj = ResourceManager.GetObject("Png_MoveEntity", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_MoveLine {
            get {
                object obj = ResourceManager.GetObject("Png_MoveLine", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_MovePnt3D {
            get {
                object obj = ResourceManager.GetObject("Png_MovePnt3D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_MoveSurface {
            get {
                object obj = ResourceManager.GetObject("Png_MoveSurface", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_RotateModel_16 {
            get {
                object obj = ResourceManager.GetObject("Png_RotateModel_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_RotateModel_161 {
            get {
                object obj = ResourceManager.GetObject("Png_RotateModel_161", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_SegSmoothLine {
            get {
                object obj = ResourceManager.GetObject("Png_SegSmoothLine", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_SmoothLine_16 {
            get {
                object obj = ResourceManager.GetObject("Png_SmoothLine_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_SmoothMovePnt3d {
            get {
                object obj = ResourceManager.GetObject("Png_SmoothMovePnt3d", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_Stop_16 {
            get {
                object obj = ResourceManager.GetObject("Png_Stop_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_SurfaceJoinPnt {
            get {
                object obj = ResourceManager.GetObject("Png_SurfaceJoinPnt", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_SurfaceMovePnt {
            get {
                object obj = ResourceManager.GetObject("Png_SurfaceMovePnt", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_SurfaceSmoothMovePnt {
            get {
                object obj = ResourceManager.GetObject("Png_SurfaceSmoothMovePnt", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Png_TriangleEdit {
            get {
                object obj = ResourceManager.GetObject("Png_TriangleEdit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap redo {
            get {
                object obj = ResourceManager.GetObject("redo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap undo {
            get {
                object obj = ResourceManager.GetObject("undo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
