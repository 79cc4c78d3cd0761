/*
 * Shows the features of a selection set on a map control, either by flashing them or by pushing
 * them as focus data. Both paths walk every item returned by SelectSet.Get(), pass each feature ID
 * with that item's layer to the control, and dispose the item's layer afterwards.
 */
using RalteTec.GISControl;
using RalteTec.GeoMap;

namespace RalteTec.MapEditor
{
	/// <summary>
	/// 闪烁显示选中集要素
	/// </summary>
	public class FlashSelectSet
	{
		#region 公开方法
		/// <summary>
		/// 开始闪烁
		/// </summary>
		/// <param name="mapControl">地图控件</param>
		/// <param name="selectSet">选中集</param>
		public static void StartFlash(MapControl mapControl, SelectSet selectSet)
		{
			if (mapControl == null || selectSet == null)
			{
				return;
			}

			// Any flash already running is stopped first, so earlier flashes do not continue
			// alongside this set.
			mapControl.EndFlash();

			var setItems = selectSet.Get();
			if(setItems!=null)
			{
				for (int i = 0; i < setItems.Count; i++)
				{
					foreach (var id in setItems[i].IDList)
					{
						// Each feature ID of the item is flashed separately on that item's layer.
						mapControl.StartFlash(setItems[i].Layer, id, 500, 5, 6);
					}

					// The item's layer is disposed only after all of its IDs have been handed to
					// the control.
					setItems[i].Layer.Dispose();
				}
			}
		}

		/// <summary>
		/// 用临时变颜色的方法显示选中集里的要素
		/// </summary>
		/// <param name="mapControl">地图控件</param>
		/// <param name="selectSet">选中集</param>
		public static void PushFocusData(MapControl mapControl, SelectSet selectSet)
		{
			if (mapControl == null || selectSet == null)
			{
				return;
			}

			var setItems = selectSet.Get();
			if (setItems != null)
			{
				for (int i = 0; i < setItems.Count; i++)
				{
					foreach (var id in setItems[i].IDList)
					{
						// Unlike StartFlash, no running flash is ended before the focus data is
						// pushed.
						mapControl.PushFocusData(setItems[i].Layer, id);
					}

					setItems[i].Layer.Dispose();
				}
			}
		}
		
		/// <summary>
		/// 结束闪烁
		/// </summary>
		public static void EndFlash(MapControl mapControl)
		{
			// This requires a non-null mapControl, because there is no guard here as in the other
			// two methods.
			mapControl.EndFlash();
		}
		#endregion
	}
}
