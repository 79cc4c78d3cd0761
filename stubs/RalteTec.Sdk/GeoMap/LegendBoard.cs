// Stand-in for the GIS SDK's legend board.
namespace RalteTec.GeoMap
{
    public class LegendBoard
    {
        public bool Add(LegendBoardItemInfo newItemInfo)
        {
            return default;
        }
        public bool AddLegendClass(LegendClassInfo classInfo)
        {
            return default;
        }
        public void Close()
        {
        }
        public int Delete(int index)
        {
            return default;
        }
        public int GetCount()
        {
            return default;
        }
        public int GetIndex(LegendBoardItemInfo tag)
        {
            return default;
        }
        public bool GetInfo(int i, out LegendBoardItemInfo legendInfo)
        {
            legendInfo = default;
            return default;
        }
        public int GetLegendClassCount()
        {
            return default;
        }
        public bool GetLegendClassInfo(int i, out LegendClassInfo clsInfo)
        {
            clsInfo = default;
            return default;
        }
        public bool Insert(int allIndex, LegendBoardItemInfo newItemInfo)
        {
            return default;
        }
        public bool Open(string name)
        {
            return default;
        }
        public static int PickUpClnFromLayers(System.Collections.Generic.List<RalteTec.GeoObjects.Att.PickUpClnInfo> nodeList, string name)
        {
            return default;
        }
        public void Save(string name)
        {
        }
        public bool SetInfo(int index, LegendBoardItemInfo itemInfo)
        {
            return default;
        }
    }
}
