using System.Windows.Forms;
using RalteTec.PluginEngine;
using RalteTec.Scene3D;
using RalteTec.G3DMappingBase;
using RalteTec.Geologic.Map;
using RalteTec.Geologic.Model.TraitModel;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoMap;
using RalteTec.Edit3D.History;

namespace RalteTec.G3DEditTools.Plugin
{
    /// <summary>
    /// 线类光滑：按光滑参数光滑当前编辑线图层中的每条线（一步撤销）
    /// </summary>
    public class CLineSFcls_Smooth_Cmd : ICommand
    {
        #region 接口实现
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return RalteTec.G3DEditTools.Plugin.Properties.Resources.Png_SmoothLineCls;
            }
        }

        public string Caption
        {
            get { return "线类光滑"; }
        }

        public string Category
        {
            get { return "编辑工具"; }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            get { return true; }
        }

        public string Message
        {
            get { return ""; }
        }

        public string Name
        {
            get { return "线类光滑"; }
        }

        public string Tooltip
        {
            get { return "线类光滑"; }
        }

        public void OnClick()
        {
            if (App == null)
            {
                return;
            }
            SceneControl Ctrl = GMRunTime.GetMapControl(App, CtrlType.GMW_SCENECTRL) as SceneControl;
            ActiveLayerMng actMng = ActiveLayerMng.CreateSingleton(Ctrl);
            GMSimpleLayer layer = actMng.GetActiveLayer(App, GeomType.GeomLin, true);
            SFeatureCls cls = actMng.GeoLinCls;
            if (layer == null || cls == null)
            {
                MessageBox.Show("请设置当前编辑线图层！", "提示");
                return;
            }
            RalteTec.Edit3DTools.SmoothParm dlg = new RalteTec.Edit3DTools.SmoothParm(SmoothData.SmoothType, SmoothData.SmoothDis);
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                dlg.Dispose();
                return;
            }
            SmoothData.SmoothType = dlg.sFun;
            SmoothData.SmoothDis = dlg.sDis;
            dlg.Dispose();

            int count = SmoothCls(Ctrl, cls);
            GMRunTime.UpdateModel(App, cls.URL);
            MessageBox.Show("已光滑" + count + "条线。", "提示");
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                App = hook;
            }
        }
        #endregion

        private IApplication App;

        /// <summary>
        /// 光滑参数（进程内保留）
        /// </summary>
        private static SmoothLinData SmoothData = new SmoothLinData();

        /// <summary>
        /// 光滑类中每条多于两点的线；返回光滑的线数
        /// </summary>
        private int SmoothCls(SceneControl Ctrl, SFeatureCls cls)
        {
            int count = 0;
            HistorySingle.Initialize(Ctrl);
            HistorySingle.Start("线类光滑");
            System.Collections.Generic.List<long> oids = new System.Collections.Generic.List<long>();
            RecordSet set = cls.SelectAllFeature();
            for (set.MoveFirst(); !set.IsEOF; set.MoveNext())
            {
                oids.Add(set.CurrentID);
            }
            set.Dispose();
            foreach (long oid in oids)
            {
                GeoVarLine line = cls.GetGeometry(oid) as GeoVarLine;
                if (line == null || line.DotNum <= 2)
                {
                    continue;
                }
                Dots3D dots = line.Get3Dots();
                Dots3D dots0 = new Dots3D();
                int ret = SmoothData.SmoothType == 1 ? GeoMode.CubicSplineInter3d(ref dots0, dots, SmoothData.SmoothDis, 10)
                    : GeoMode.InterpParaCurve(dots, SmoothData.SmoothDis, ref dots0);
                if (ret <= 0 || dots0.Count < 2)
                {
                    continue;
                }
                HistorySingle.AppendOperData(cls, oid, OperationType.SmoothLine);
                cls.Update(oid, new GeoVarLine(dots0), cls.GetAtt(oid), cls.GetInfo(oid));
                count++;
            }
            HistorySingle.End();
            return count;
        }
    }
}
