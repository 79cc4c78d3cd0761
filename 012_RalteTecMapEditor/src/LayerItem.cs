/*
 * Holds a layer's name, its locator string and its gather state, and turns a gather state into a
 * resource-loaded label for the layer tree's gather column.
 */
namespace RalteTec.MapEditor
{
    #region 结构及枚举
    /// <summary>
    /// 图层项
    /// </summary>
    public class LayerItem
    {
        /// <summary>
        /// 图层名称
        /// </summary>
        public string LayerName;
        /// <summary>
        /// 图层地址（用于定位图层列表项在XmlTreeList中的位置）
        /// </summary>
        public string LayerUrl;
        /// <summary>
        /// The layer's gather state, copied into the tree's gather column through GatherClass.
        /// </summary>
        public GatherEnum GatherEnum;

        /// <summary>
        /// Stores the three values as given, with no null or range checks.
        /// </summary>
        public LayerItem(string layerName, string layerUrl, GatherEnum gatherEnum)
        {
            LayerName = layerName;
            LayerUrl = layerUrl;
            GatherEnum = gatherEnum;
        }
    }

    /// <summary>
    /// 采集项(用于图层树的“采集”列的操作)
    /// </summary>
    public struct GatherClass
    {
        public GatherEnum GatherEnum;

        public GatherClass(GatherEnum gatherEnum)
        {
            GatherEnum = gatherEnum;
        }

        public override string ToString()
        {
            // Starts from the Visible label, so a GatherEnum value matching none of the cases
            // below still shows as visible.
            var returnString = MapEditor.Plugin.Properties.Resources.String_Visible;
            switch (GatherEnum)
            {
                case GatherEnum.Gather:
                    returnString = MapEditor.Plugin.Properties.Resources.String_Gather;
                    break;
                case GatherEnum.Visible:
                    returnString = MapEditor.Plugin.Properties.Resources.String_Visible;
                    break;
                case GatherEnum.UnVisible:
                    returnString = MapEditor.Plugin.Properties.Resources.String_UnVisible;
                    break;
            }

            return returnString;
        }
    }
    #endregion
}
