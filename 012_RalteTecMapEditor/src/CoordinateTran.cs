/*
 * Converts points, rectangles and distances between the window, paper (Lp), device (Dp) and map
 * (Mp) coordinates of a Transformation. Each method follows the same bracket: it returns null,
 * false or 0 when tran is missing, points the transformation at a source spatial reference taken
 * from a MapLayer or an SRefData through OperTransformation.SetSourceSRef, runs one or two
 * Transformation calls, and then hands the value Set returned to ResumeSourceSRef. Conversions
 * with no direct Transformation call go through paper coordinates; for example, window to map is
 * WpToLp followed by LpToMp. The MapLayer and SRefData overloads are the same code apart from
 * where the reference comes from.
 */
using System.Drawing;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.SpatialRef;

namespace RalteTec.MapEditor
{
	/// <summary>
	/// 坐标转换
	/// </summary>
	public class CoordinateTran
	{
		/// <summary>
		/// 纸张坐标->设备坐标
		/// </summary>
		public static Rect LpToDp(Transformation tran, MapLayer layer, Rect lpRect)
		{
			Rect rect = null;
			if (tran == null || lpRect == null)
			{
				return rect;
			}

			// From here on, every return must pass ResumeSourceSRef with this value. An early
			// return between Set and Resume would leave the transformation on this layer's
			// reference.
			var transParam = OperTransformation.SetSourceSRef(tran, layer);

			double xmin = 0;
			double ymin = 0;
			double xmax = 0;
			double ymax = 0;
			// Only the two stored corners are converted. The Rect is built from the mapped points
			// in the order they come out, without re-sorting, so min and max follow the direction
			// the transformation gives each axis.
			tran.LpToDp(lpRect.XMin, lpRect.YMin, ref xmin, ref ymin);
			tran.LpToDp(lpRect.XMax, lpRect.YMax, ref xmax, ref ymax);

			rect = new Rect(xmin, ymin, xmax, ymax);

			OperTransformation.ResumeSourceSRef(transParam);
			return rect;
		}

		/// <summary>
		/// 地图坐标->设备坐标
		/// </summary>
		public static Rect MpToDp(Transformation tran, MapLayer layer, Rect lpRect)
		{
			Rect rect = null;

			if (tran == null || lpRect == null)
			{
				return rect;
			}

			var transParam = OperTransformation.SetSourceSRef(tran, layer);

			double xmin = 0;
			double ymin = 0;
			double xmax = 0;
			double ymax = 0;
			// This uses the same corner-by-corner scheme as LpToDp, but it starts from map
			// coordinates.
			tran.MpToDp(lpRect.XMin, lpRect.YMin, ref xmin, ref ymin);
			tran.MpToDp(lpRect.XMax, lpRect.YMax, ref xmax, ref ymax);

			rect = new Rect(xmin, ymin, xmax, ymax);

			OperTransformation.ResumeSourceSRef(transParam);
			return rect;
		}

		/// <summary>
		/// 设备距离->地图距离
		/// </summary>
		public static double DpToMp(Transformation tran, MapLayer layer, double disDp)
		{
			double disMp = 0;

			if (tran == null)
			{
				return disMp;
			}

			var transParam = OperTransformation.SetSourceSRef(tran, layer);

			// xdMin/ydMin is the device origin and xdMax/ydMax receives its map position.
			// xmMin/ymMin is the point disDp along x and xmMax/ymMax receives its map position.
			double xdMin = 0;
			double ydMin = 0;
			double xdMax = 0;
			double ydMax = 0;
			double xmMin = disDp;
			double ymMin = 0;
			double xmMax = 0;
			double ymMax = 0;
			tran.DpToMp(xdMin, ydMin, ref xdMax, ref ydMax);
			tran.DpToMp(xmMin, ymMin, ref xmMax, ref ymMax);

			// The distance is the difference in map x between the two mapped points. For example,
			// if device (0,0) maps to x=500 and device (10,0) maps to x=520, then disDp=10 gives
			// 20. Y is ignored, and the sign follows the x direction of the mapping.
			disMp = xmMax - xdMax;
			OperTransformation.ResumeSourceSRef(transParam);
			return disMp;
		}

		/// <summary>
		/// 窗口坐标->地图坐标
		/// </summary>
		public static bool WpToMp(Transformation tran, MapLayer layer, double wX, double wY, ref double mX, ref double mY)
		{
			bool bTran = false;
			if (tran == null)
			{
				return bTran;
			}

			var transParam = OperTransformation.SetSourceSRef(tran, layer);
			double lpX = 0;
			double lpY = 0;
			// The conversion goes through paper coordinates. If WpToLp fails, LpToMp is skipped,
			// mX and mY keep the caller's values, and false is returned.
			if (tran.WpToLp(wX, wY, ref lpX, ref lpY))
			{
				bTran = tran.LpToMp(lpX, lpY, ref mX, ref mY);
			}

			OperTransformation.ResumeSourceSRef(transParam);
			return bTran;
		}

		/// <summary>
		/// 窗口坐标->地图坐标
		/// </summary>
		public static Dot Wp2Mp(Transformation tran, MapLayer layer, Point pt)
		{
			Dot dt = null;
			if (tran == null)
			{
				return dt;
			}

			var transParam = OperTransformation.SetSourceSRef(tran, layer);
			double lpX = 0;
			double lpY = 0;
			// A Dot is produced only when both stages report success. On any failure the result is
			// null, not a point at the origin.
			if(tran.WpToLp(pt.X,pt.Y,ref lpX,ref lpY))
			{
				double mX=0;
				double mY=0;
				if(tran.LpToMp(lpX,lpY,ref mX,ref mY))
				{
					dt = new Dot(mX, mY);
				}
			}

			OperTransformation.ResumeSourceSRef(transParam);
			return dt;
		}

		/// <summary>
		/// 窗口坐标->地图坐标
		/// </summary>
		public static Dot Wp2Mp(Transformation tran, MapLayer layer, int X,int Y)
		{
			// The ints are wrapped in a System.Drawing.Point and passed to the Point overload,
			// which does the set/resume once.
			return Wp2Mp(tran, layer, new Point(X, Y));
		}

		/// <summary>
		/// 窗口坐标->纸面坐标
		/// </summary>
		public static Dot Wp2Lp(Transformation tran, MapLayer layer, Point pt)
		{
			Dot lpDot = null;
			if (tran == null)
			{
				return lpDot;
			}

			var transParam = OperTransformation.SetSourceSRef(tran, layer);
			double lpX = 0;
			double lpY = 0;
			if (tran.WpToLp(pt.X, pt.Y, ref lpX, ref lpY))
			{
				lpDot = new Dot(lpX, lpY);
			}

			OperTransformation.ResumeSourceSRef(transParam);
			return lpDot;
		}

		/// <summary>
		/// 窗口坐标->纸面坐标
		/// </summary>
		public static Dot Wp2Lp(Transformation tran, MapLayer layer, int X, int Y)
		{
			return Wp2Lp(tran, layer, new Point(X, Y));
		}

		/// <summary>
		/// 窗口坐标->纸面坐标（鼠标位置以实数给出）
		/// </summary>
		public static Dot Wp2Lp(Transformation tran, MapLayer layer, double X, double Y)
		{
			// Math.Round defaults to round-half-to-even, so 2.5 becomes 2 and 3.5 becomes 4 before
			// the int cast. Sub-pixel parts of the position do not reach the conversion.
			return Wp2Lp(tran, layer, new Point((int)System.Math.Round(X), (int)System.Math.Round(Y)));
		}

		/// <summary>
		/// 窗口坐标->设备坐标
		/// </summary>
		public static Dot Wp2Dp(Transformation tran, MapLayer layer, Point pt)
		{
			Dot dpDot = null;
			if (tran == null)
			{
				return dpDot;
			}

			var transParam = OperTransformation.SetSourceSRef(tran, layer);

			// Here a Dot is returned whenever tran is non-null. It starts at the window point and
			// is then set to whatever the two calls leave in dpX and dpY, which both start at 0.
			dpDot = new Dot(pt.X, pt.Y);

			double lpX = 0;
			double lpY = 0;
			tran.WpToLp(pt.X, pt.Y, ref lpX, ref lpY);

			double dpX = 0;
			double dpY = 0;
			tran.LpToDp(lpX, lpY, ref dpX, ref dpY);

			dpDot.X = dpX;
			dpDot.Y = dpY;

			OperTransformation.ResumeSourceSRef(transParam);
			return dpDot;
		}

		/// <summary>
		/// 纸面坐标->设备坐标
		/// </summary>
		public static Dot Lp2Dp(Transformation tran, MapLayer layer, Dot dt)
		{
			Dot dpDot = null;

			if (tran == null || dt == null)
			{
				return dpDot;
			}

			var transParam = OperTransformation.SetSourceSRef(tran, layer);

			double dpX = 0;
			double dpY = 0;
			// The Dot is created only when LpToDp reports success. A failed conversion returns
			// null.
			if (tran.LpToDp(dt.X, dt.Y, ref dpX, ref dpY))
			{
				dpDot = new Dot(dpX, dpY);
			}

			OperTransformation.ResumeSourceSRef(transParam);
			return dpDot;
		}

		/// <summary>
		/// 纸面坐标->窗口坐标
		/// </summary>
		public static Dot Lp2Wp(Transformation tran, MapLayer layer, Dot dt)
		{
			Dot dpDot = null;

			if (tran == null || dt == null)
			{
				return dpDot;
			}

			var transParam = OperTransformation.SetSourceSRef(tran, layer);

			double wpX = 0;
			double wpY = 0;
			// This is also the second stage of Mp2Wp, which passes in the paper point it computed.
			if (tran.LpToWp(dt.X, dt.Y, ref wpX, ref wpY))
			{
				dpDot = new Dot(wpX, wpY);
			}

			OperTransformation.ResumeSourceSRef(transParam);
			return dpDot;
		}

		/// <summary>
		/// 纸面坐标->地图坐标
		/// </summary>
		public static Dot Lp2Mp(Transformation tran, MapLayer layer, Dot dt)
		{
			Dot mpDot = null;

			if (tran == null || dt == null)
			{
				return mpDot;
			}

			var transParam = OperTransformation.SetSourceSRef(tran, layer);

			double mpX = 0;
			double mpY = 0;
			if (tran.LpToMp(dt.X, dt.Y, ref mpX, ref mpY))
			{
				mpDot = new Dot(mpX, mpY);
			}

			OperTransformation.ResumeSourceSRef(transParam);
			return mpDot;
		}

		/// <summary>
		/// 地图坐标->纸面坐标
		/// </summary>
		public static Dot Mp2Lp(Transformation tran, MapLayer layer, Dot dt)
		{
			Dot lpDot = null;

			if (tran == null || dt == null)
			{
				return lpDot;
			}

			var transParam = OperTransformation.SetSourceSRef(tran, layer);

			double lpX = 0;
			double lpY = 0;
			// Mp2Wp and Mp2Dp begin with this same MpToLp step before finishing in paper-to-window
			// or paper-to-device.
			if (tran.MpToLp(dt.X, dt.Y, ref lpX, ref lpY))
			{
				lpDot = new Dot(lpX, lpY);
			}

			OperTransformation.ResumeSourceSRef(transParam);
			return lpDot;
		}

		/// <summary>
		/// 设备坐标->纸面坐标
		/// </summary>
		public static Dot Dp2Lp(Transformation tran, MapLayer layer, Dot dt)
		{
			Dot lpDot = null;

			if (tran == null || dt == null)
			{
				return lpDot;
			}

			var transParam = OperTransformation.SetSourceSRef(tran, layer);

			double lpX = 0;
			double lpY = 0;
			if (tran.DpToLp(dt.X, dt.Y, ref lpX, ref lpY))
			{
				lpDot = new Dot(lpX, lpY);
			}

			OperTransformation.ResumeSourceSRef(transParam);
			return lpDot;
		}

		/// <summary>
		/// 地图坐标->窗口坐标
		/// </summary>
		public static Dot Mp2Wp(Transformation tran, MapLayer layer, Dot dt)
		{
			Dot wpDot = null;

			if (tran == null || dt == null)
			{
				return wpDot;
			}

			var transParam = OperTransformation.SetSourceSRef(tran, layer);

			double lpX = 0;
			double lpY = 0;
			if (tran.MpToLp(dt.X, dt.Y, ref lpX, ref lpY))
			{
				// Lp2Wp runs its own SetSourceSRef/ResumeSourceSRef pair for the same layer,
				// nested inside this method's pair. The outer ResumeSourceSRef below still runs
				// last.
				wpDot = Lp2Wp(tran, layer, new Dot(lpX, lpY));
			}

			OperTransformation.ResumeSourceSRef(transParam);
			return wpDot;
		}

		/// <summary>
		/// 地图坐标->设备坐标
		/// </summary>
		public static Dot Mp2Dp(Transformation tran, MapLayer layer, Dot dt)
		{
			Dot dpDot = null;

			if (tran == null || dt == null)
			{
				return dpDot;
			}

			var transParam = OperTransformation.SetSourceSRef(tran, layer);

			double lpX = 0;
			double lpY = 0;
			if (tran.MpToLp(dt.X, dt.Y, ref lpX, ref lpY))
			{
				// This is split at paper coordinates like Mp2Wp, finishing with Lp2Dp. Null is
				// returned if either MpToLp or Lp2Dp fails.
				dpDot = Lp2Dp(tran, layer, new Dot(lpX, lpY));
			}

			OperTransformation.ResumeSourceSRef(transParam);
			return dpDot;
		}

		/// <summary>
		/// 纸张坐标->设备坐标
		/// </summary>
		public static Rect LpToDp(Transformation tran, SRefData sfData, Rect lpRect)
		{
			Rect rect = null;
			if (tran == null || lpRect == null)
			{
				return rect;
			}

			// From here down the methods mirror the MapLayer overloads, but the source reference
			// comes from an SRefData, so no MapLayer is needed.
			var transParam = OperTransformation.SetSourceSRef(tran, sfData);

			double xmin = 0;
			double ymin = 0;
			double xmax = 0;
			double ymax = 0;
			tran.LpToDp(lpRect.XMin, lpRect.YMin, ref xmin, ref ymin);
			tran.LpToDp(lpRect.XMax, lpRect.YMax, ref xmax, ref ymax);

			rect = new Rect(xmin, ymin, xmax, ymax);

			OperTransformation.ResumeSourceSRef(transParam);
			return rect;
		}

		/// <summary>
		/// 设备距离->地图距离
		/// </summary>
		public static double DpToMp(Transformation tran, SRefData sfData, double disDp)
		{
			double disMp = 0;

			if (tran == null)
			{
				return disMp;
			}

			var transParam = OperTransformation.SetSourceSRef(tran, sfData);

			double xdMin = 0;
			double ydMin = 0;
			double xdMax = 0;
			double ydMax = 0;
			double xmMin = disDp;
			double ymMin = 0;
			double xmMax = 0;
			double ymMax = 0;
			tran.DpToMp(xdMin, ydMin, ref xdMax, ref ydMax);
			// Worked case: if device (0,0) maps to x=1000 and device (4,0) maps to x=1010, then
			// disDp=4 gives a map distance of 10.
			tran.DpToMp(xmMin, ymMin, ref xmMax, ref ymMax);

			disMp = xmMax - xdMax;
			OperTransformation.ResumeSourceSRef(transParam);
			return disMp;
		}

		/// <summary>
		/// 窗口坐标->地图坐标
		/// </summary>
		public static bool WpToMp(Transformation tran, SRefData sfData, double wX, double wY, ref double mX, ref double mY)
		{
			bool bTran = false;
			if (tran == null)
			{
				return bTran;
			}

			var transParam = OperTransformation.SetSourceSRef(tran, sfData);
			double lpX = 0;
			double lpY = 0;
			if (tran.WpToLp(wX, wY, ref lpX, ref lpY))
			{
				// The result is true only if both WpToLp and LpToMp succeed. The out values are
				// not touched when the first stage fails.
				bTran = tran.LpToMp(lpX, lpY, ref mX, ref mY);
			}

			OperTransformation.ResumeSourceSRef(transParam);
			return bTran;
		}

		/// <summary>
		/// 窗口坐标->地图坐标
		/// </summary>
		public static Dot Wp2Mp(Transformation tran, SRefData sfData, Point pt)
		{
			Dot dt = null;
			if (tran == null)
			{
				return dt;
			}

			var transParam = OperTransformation.SetSourceSRef(tran, sfData);
			double lpX = 0;
			double lpY = 0;
			if (tran.WpToLp(pt.X, pt.Y, ref lpX, ref lpY))
			{
				double mX = 0;
				double mY = 0;
				if (tran.LpToMp(lpX, lpY, ref mX, ref mY))
				{
					dt = new Dot(mX, mY);
				}
			}

			OperTransformation.ResumeSourceSRef(transParam);
			return dt;
		}

		/// <summary>
		/// 窗口坐标->地图坐标
		/// </summary>
		public static Dot Wp2Mp(Transformation tran, SRefData sfData, int X, int Y)
		{
			// This delegates to the Point overload, so the SRefData is set and resumed only there.
			return Wp2Mp(tran, sfData, new Point(X, Y));
		}

		/// <summary>
		/// 窗口坐标->纸面坐标
		/// </summary>
		public static Dot Wp2Lp(Transformation tran, SRefData sfData, Point pt)
		{
			Dot lpDot = null;
			if (tran == null)
			{
				return lpDot;
			}

			var transParam = OperTransformation.SetSourceSRef(tran, sfData);
			double lpX = 0;
			double lpY = 0;
			if (tran.WpToLp(pt.X, pt.Y, ref lpX, ref lpY))
			{
				lpDot = new Dot(lpX, lpY);
			}

			OperTransformation.ResumeSourceSRef(transParam);
			return lpDot;
		}

		/// <summary>
		/// 窗口坐标->纸面坐标
		/// </summary>
		public static Dot Wp2Lp(Transformation tran, SRefData sfData, int X, int Y)
		{
			return Wp2Lp(tran, sfData, new Point(X, Y));
		}

		/// <summary>
		/// 窗口坐标->设备坐标
		/// </summary>
		public static Dot Wp2Dp(Transformation tran, SRefData sfData, Point pt)
		{
			Dot dpDot = null;
			if (tran == null)
			{
				return dpDot;
			}

			var transParam = OperTransformation.SetSourceSRef(tran, sfData);

			dpDot = new Dot(pt.X, pt.Y);

			double lpX = 0;
			double lpY = 0;
			// The window point goes to paper and then to device. The same Dot that was built from
			// the window point receives the device values.
			tran.WpToLp(pt.X, pt.Y, ref lpX, ref lpY);

			double dpX = 0;
			double dpY = 0;
			tran.LpToDp(lpX, lpY, ref dpX, ref dpY);

			dpDot.X = dpX;
			dpDot.Y = dpY;

			OperTransformation.ResumeSourceSRef(transParam);
			return dpDot;
		}

		/// <summary>
		/// 纸面坐标->设备坐标
		/// </summary>
		public static Dot Lp2Dp(Transformation tran, SRefData sfData, Dot dt)
		{
			Dot dpDot = null;

			if (tran == null || dt == null)
			{
				return dpDot;
			}

			var transParam = OperTransformation.SetSourceSRef(tran, sfData);

			double dpX = 0;
			double dpY = 0;
			// A null Dot signals that LpToDp failed.
			if (tran.LpToDp(dt.X, dt.Y, ref dpX, ref dpY))
			{
				dpDot = new Dot(dpX, dpY);
			}

			OperTransformation.ResumeSourceSRef(transParam);
			return dpDot;
		}

		/// <summary>
		/// 纸面坐标->窗口坐标
		/// </summary>
		public static Dot Lp2Wp(Transformation tran, SRefData sfData, Dot dt)
		{
			Dot dpDot = null;

			if (tran == null || dt == null)
			{
				return dpDot;
			}

			var transParam = OperTransformation.SetSourceSRef(tran, sfData);

			double wpX = 0;
			double wpY = 0;
			if (tran.LpToWp(dt.X, dt.Y, ref wpX, ref wpY))
			{
				dpDot = new Dot(wpX, wpY);
			}

			OperTransformation.ResumeSourceSRef(transParam);
			return dpDot;
		}

		/// <summary>
		/// 纸面坐标->地图坐标
		/// </summary>
		public static Dot Lp2Mp(Transformation tran, SRefData sfData, Dot dt)
		{
			Dot mpDot = null;

			if (tran == null || dt == null)
			{
				return mpDot;
			}

			var transParam = OperTransformation.SetSourceSRef(tran, sfData);

			double mpX = 0;
			double mpY = 0;
			if (tran.LpToMp(dt.X, dt.Y, ref mpX, ref mpY))
			{
				mpDot = new Dot(mpX, mpY);
			}

			OperTransformation.ResumeSourceSRef(transParam);
			return mpDot;
		}

		/// <summary>
		/// 地图坐标->纸面坐标
		/// </summary>
		public static Dot Mp2Lp(Transformation tran, SRefData sfData, Dot dt)
		{
			Dot lpDot = null;

			if (tran == null || dt == null)
			{
				return lpDot;
			}

			var transParam = OperTransformation.SetSourceSRef(tran, sfData);

			double lpX = 0;
			double lpY = 0;
			if (tran.MpToLp(dt.X, dt.Y, ref lpX, ref lpY))
			{
				lpDot = new Dot(lpX, lpY);
			}

			OperTransformation.ResumeSourceSRef(transParam);
			return lpDot;
		}

		/// <summary>
		/// 设备坐标->纸面坐标
		/// </summary>
		public static Dot Dp2Lp(Transformation tran, SRefData sfData, Dot dt)
		{
			Dot lpDot = null;

			if (tran == null || dt == null)
			{
				return lpDot;
			}

			var transParam = OperTransformation.SetSourceSRef(tran, sfData);

			double lpX = 0;
			double lpY = 0;
			if (tran.DpToLp(dt.X, dt.Y, ref lpX, ref lpY))
			{
				lpDot = new Dot(lpX, lpY);
			}

			OperTransformation.ResumeSourceSRef(transParam);
			return lpDot;
		}

		/// <summary>
		/// 地图坐标->窗口坐标
		/// </summary>
		public static Dot Mp2Wp(Transformation tran, SRefData sfData, Dot dt)
		{
			Dot wpDot = null;

			if (tran == null || dt == null)
			{
				return wpDot;
			}

			var transParam = OperTransformation.SetSourceSRef(tran, sfData);

			double lpX = 0;
			double lpY = 0;
			if (tran.MpToLp(dt.X, dt.Y, ref lpX, ref lpY))
			{
				// The nested Lp2Wp sets and resumes the same SRefData inside this method's own
				// set/resume pair.
				wpDot = Lp2Wp(tran, sfData, new Dot(lpX, lpY));
			}

			OperTransformation.ResumeSourceSRef(transParam);
			return wpDot;
		}

		/// <summary>
		/// 地图坐标->设备坐标
		/// </summary>
		public static Dot Mp2Dp(Transformation tran, SRefData sfData, Dot dt)
		{
			Dot dpDot = null;

			if (tran == null || dt == null)
			{
				return dpDot;
			}

			var transParam = OperTransformation.SetSourceSRef(tran, sfData);

			double lpX = 0;
			double lpY = 0;
			if (tran.MpToLp(dt.X, dt.Y, ref lpX, ref lpY))
			{
				// Null is returned if MpToLp fails here or if Lp2Dp fails.
				dpDot = Lp2Dp(tran, sfData, new Dot(lpX, lpY));
			}

			OperTransformation.ResumeSourceSRef(transParam);
			return dpDot;
		}
	}
}
