/*
 * Displays, in read-only fields, the full extent, tile origin and zoom range of a tile map server.
 * SetInfo first resets everything to defaults: extent 0, origin -180 and 90, zoom 0 to 19. It then
 * overwrites each group only when the server is non-null and valid and the matching query
 * succeeds, so a failed query leaves that group at its defaults.
 */
using Geo = RalteTec.GeoMap;
using GIS = RalteTec.GeoObjects;

namespace RalteTec.WorkSpace
{
	internal partial class TileMapServerUI : DevExpress.XtraEditors.XtraUserControl
	{
		private readonly string zoomFormat;

		public TileMapServerUI()
		{
			InitializeComponent();
			// The designer text is kept as the format before being replaced, so later Format calls
			// still find its placeholders.
			zoomFormat = this.labelControl_MinMaxZoom.Text;
			this.labelControl_MinMaxZoom.Text = string.Format(zoomFormat, 0, 19);
		}

		public void SetInfo(Geo::MapServer server)
		{
			this.textEdit_XMin.Text = this.textEdit_XMax.Text = this.textEdit_YMin.Text = this.textEdit_YMax.Text = "0";
			this.textEdit_X.Text = "-180";
			this.textEdit_Y.Text = "90";
			this.textEdit_StartZoom.EditValue = 0;
			this.textEdit_EndZoom.EditValue = 19;
			this.labelControl_MinMaxZoom.Text = string.Format(zoomFormat, 0, 19);
			if (null != server && server.IsValid)
			{
				GIS::Geometry.Rect range = server.EntireExtent;
				if (null != range)
				{
					this.textEdit_XMin.Text = range.XMin.ToString();
					this.textEdit_XMax.Text = range.XMax.ToString();
					this.textEdit_YMin.Text = range.YMin.ToString();
					this.textEdit_YMax.Text = range.YMax.ToString();
				}
				GIS::Geometry.Dot origin = null;
				if (server.GetTileOrigin(ref origin) && null != origin)
				{
					this.textEdit_X.Text = origin.X.ToString();
					this.textEdit_Y.Text = origin.Y.ToString();
				}
				int minZoom = 0;
				int maxZoom = 0;
				if (server.GetZoomCapacity(ref minZoom, ref maxZoom))
				{
					this.labelControl_MinMaxZoom.Text = string.Format(zoomFormat, minZoom, maxZoom);
					this.textEdit_StartZoom.EditValue = minZoom;
					this.textEdit_EndZoom.EditValue = maxZoom;
				}
			}
		}
	}
}
