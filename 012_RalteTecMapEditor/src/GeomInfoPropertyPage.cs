using System.Windows.Forms;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Info;
using RalteTec.GISControl;
using RalteTec.UI.Controls;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 点、线、区属性页的公共部分：在属性表中编辑要素的图形参数，确定时写回
    /// </summary>
    internal abstract class GeomInfoPropertyPage : DevExpress.XtraEditors.XtraUserControl, IProperty
    {
        private readonly PropertyGrid propertyGrid = new PropertyGrid();
        private MapControl mapControl;
        private MapLayer layer;
        private long oid;
        private ZhGeomInfoProperty infoProperty;

        protected GeomInfoPropertyPage()
        {
            propertyGrid.Dock = DockStyle.Fill;
            propertyGrid.ToolbarVisible = false;
            Controls.Add(propertyGrid);
        }

        public Control PropertyUI
        {
            get { return this; }
        }

        public abstract string Title { get; }

        public bool NeedRefresh
        {
            get { return true; }
        }

        /// <summary>由要素的图形参数生成属性表对象</summary>
        protected abstract ZhGeomInfoProperty CreateInfoProperty(MapLayer layer, GeomInfo info);

        public void SetInfo(MapControl mapControl, MapLayer layer, long oid)
        {
            this.mapControl = mapControl;
            this.layer = layer;
            this.oid = oid;
            IVectorCls cls = layer == null ? null : layer.GetData() as IVectorCls;
            GeomInfo info = cls == null ? null : cls.GetInfo(oid);
            infoProperty = info == null ? null : CreateInfoProperty(layer, info.Clone());
            propertyGrid.SelectedObject = infoProperty;
        }

        public bool OnOK()
        {
            IVectorCls cls = layer == null ? null : layer.GetData() as IVectorCls;
            if (cls == null || infoProperty == null || oid <= 0)
                return true;
            GeomInfo info = infoProperty.GeoInfo;
            cls.UpdateInfo(oid, info);
            if (mapControl != null)
                mapControl.TryRefresh();
            return true;
        }

        public bool OnCancel()
        {
            return true;
        }
    }

    /// <summary>
    /// 点属性页
    /// </summary>
    internal class PntProperty : GeomInfoPropertyPage
    {
        public override string Title
        {
            get { return Plugin.Properties.Resources.String_PointProperty; }
        }

        protected override ZhGeomInfoProperty CreateInfoProperty(MapLayer layer, GeomInfo info)
        {
            return new ZhPntInfoProperty(layer, info as PntInfo);
        }
    }

    /// <summary>
    /// 线属性页
    /// </summary>
    internal class LinProperty : GeomInfoPropertyPage
    {
        public override string Title
        {
            get { return Plugin.Properties.Resources.String_LineProperty; }
        }

        protected override ZhGeomInfoProperty CreateInfoProperty(MapLayer layer, GeomInfo info)
        {
            return new ZhLinInfoProperty(layer, info as LinInfo);
        }
    }

    /// <summary>
    /// 区属性页
    /// </summary>
    internal class RegProperty : GeomInfoPropertyPage
    {
        public override string Title
        {
            get { return Plugin.Properties.Resources.String_RegionEditParam; }
        }

        protected override ZhGeomInfoProperty CreateInfoProperty(MapLayer layer, GeomInfo info)
        {
            return new ZhRegInfoProperty(layer, info as RegInfo);
        }
    }
}
