using RalteTec.GeoMap;

namespace RalteTec.MapEditor
{
	/// <summary>
	/// 选中对象的存储结构。
	/// </summary>
    internal class ItemInfo
    {
		/// <summary>
		/// 初始化图元存储结构的新实例。
		/// </summary>
		/// <param name="layer">图层。</param>
		/// <param name="id">id</param>
        public ItemInfo(MapLayer layer, long id)
        {
            // Both values are set only here and exposed read-only, so an instance keeps the same
            // layer and feature id for its lifetime.
            this.layer = layer;
            this.itemID = id;
        }

		/// <summary>
		/// 获取图层。
		/// </summary>
        public MapLayer Layer
        {
            get 
            {
                return this.layer;
            }
        }
		/// <summary>
		/// 获取图元id。
		/// </summary>
        public long ItemID
        {
            get 
            {
                return this.itemID;
            }
        }

        private long itemID;
        private MapLayer layer;
    }
}
