using DevExpress.XtraEditors;
using RalteTec.GDBManager.Plugin.General;
using RalteTec.GDBManager.Plugin.Properties;

namespace RalteTec.GDBManager.Plugin
{
    /// <summary>
    /// 预览设置：矢量数据预览的图元数上限，栅格数据预览的大小上限（MB）
    /// </summary>
    internal class PreviewSettings : GDBDialog
    {
        private static int vectorImageLimit = 100000;
        private static double rasterImageLimit = 100;
        private SpinEdit spinEdit_Vector;
        private SpinEdit spinEdit_Raster;

        /// <summary>矢量数据预览的图元数上限</summary>
        internal static int VectorImageLimit
        {
            get { return vectorImageLimit; }
            set { vectorImageLimit = value; }
        }

        /// <summary>栅格数据预览的大小上限（MB）</summary>
        internal static double RasterImageLimit
        {
            get { return rasterImageLimit; }
            set { rasterImageLimit = value; }
        }

        public PreviewSettings()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Text = Resources.String_PreviewOption;
            spinEdit_Vector = AddRow(Resources.String_VectorImageLimit, new SpinEdit { Name = "spinEdit_Vector" });
            spinEdit_Vector.Properties.MaxValue = int.MaxValue;
            spinEdit_Vector.Value = vectorImageLimit;
            spinEdit_Raster = AddRow(Resources.String_RasterImageLimit, new SpinEdit { Name = "spinEdit_Raster" });
            spinEdit_Raster.Properties.MaxValue = 100000;
            spinEdit_Raster.Properties.IsFloatValue = true;
            spinEdit_Raster.Value = (decimal)rasterImageLimit;
            AddButtons(true);
        }

        protected override bool Apply()
        {
            vectorImageLimit = (int)spinEdit_Vector.Value;
            rasterImageLimit = (double)spinEdit_Raster.Value;
            return true;
        }
    }
}
