namespace RalteTec.MapEditor
{
    /// <summary>
    /// 书签播放参数
    /// </summary>
    public class BMOptions
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public BMOptions()
        {
            // Defaults: play every bookmark once, 1000 ms apart (shown as 1 second); -1 indices
            // mean no bookmark is picked in either range list.
            AllPlay = true;
            Circulate = false;
            IntervalTime = 1000;
            StartIndex = -1;
            EndIndex = -1;
        }
        /// <summary>
        /// 播放全部书签
        /// </summary>
        public bool AllPlay { get; set; }
        /// <summary>
        ///间隔时间（毫秒）
        /// </summary>
        public int IntervalTime { get; set; }
        /// <summary>
        /// 书签开始索引
        /// </summary>
        public int StartIndex { get; set; }
        /// <summary>
        /// 书签结束索引
        /// </summary>
        public int EndIndex { get; set; }
        /// <summary>
        /// 是否循环播放
        /// </summary>
        public bool Circulate { get; set; }
    }
}
