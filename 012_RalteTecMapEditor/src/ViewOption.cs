/*
 * Holds display settings for the map editor as static members, shared by every caller in the
 * process: scroll bar, ruler and snap radius switches, GCP marker size and colors, and the text
 * style for GCP labels. The scroll bar, ruler and snap radius setters share one change
 * notification, which is raised only when a value actually changes. SetSnapRadius copies the
 * current radius into a map control's snap parameters. SetFocus wraps the Win32 call the tools use
 * to give a map view keyboard focus.
 */
using System;
using RalteTec.GeoObjects.Info;
using RalteTec.GISControl;

namespace RalteTec.MapEditor
{
    class ViewOption
    {
        /// <summary>
        /// 滚动条或者标尺状态发生变更
        /// </summary>
        public delegate void ScrollBarOrRulerChangedHanler();

        /// <summary>
        /// Static backing delegate for ScrollBarOrRulerChangedEvent. Subscribers stay attached
        /// until they remove themselves.
        /// </summary>
        static ScrollBarOrRulerChangedHanler m_scrollBarOrRulerChangedHanler;

        public static event ScrollBarOrRulerChangedHanler ScrollBarOrRulerChangedEvent
        {
            add
            {
                m_scrollBarOrRulerChangedHanler += value;  
            }
            remove
            {
                 m_scrollBarOrRulerChangedHanler -= value;
            }
        }

        /// <summary>
        /// 获取或设置是否显示滚动条
        /// </summary>
        public static bool ShowScrollBar
        {
            get { return m_ShowScrollBar; }
            set 
            { 
                if (m_ShowScrollBar != value)
                {
                    m_ShowScrollBar = value;
                    // Assigning the current value raises nothing. Handlers get no arguments, so
                    // they must read the properties they need.
                    if (m_scrollBarOrRulerChangedHanler != null)
                        m_scrollBarOrRulerChangedHanler();
                }
            }
        }

        /// <summary>
        /// 获取或设置是否显示标尺
        /// </summary>
        public static bool ShowRuler
        {
            get { return m_ShowRuler; }
            set 
            {  
                if (m_ShowRuler != value)
                {
                    m_ShowRuler = value;
                    if (m_scrollBarOrRulerChangedHanler != null)
                        m_scrollBarOrRulerChangedHanler();
                }
            }
        }

        /// <summary>
        /// 获取或设置吸附半径
        /// </summary>
        public static int SnapRadius
        {
            get { return m_SnapRadius; }
            set
            {
                if (m_SnapRadius != value)
                {
                    m_SnapRadius = value;
                    // A snap radius change raises the same scroll bar or ruler event. A map
                    // control keeps its old radius until SetSnapRadius is called for it again.
                    if (m_scrollBarOrRulerChangedHanler != null)
                        m_scrollBarOrRulerChangedHanler();
                }
            }
        }

        private static bool m_ShowScrollBar = false;
        private static bool m_ShowRuler = false;
        /// <summary>
        /// A single shared instance that GetAnnInfo refills and returns on every call.
        /// </summary>
        private static TextAnnInfo annInfo = new TextAnnInfo();   

        /// <summary>
        /// Default capture radius, copied into a map control's snap parameters by SetSnapRadius.
        /// </summary>
        private static int m_SnapRadius = 5;

        /// <summary>
        /// 获取或设置交互查询的搜索范围
        /// </summary>
        public static double MatchScope
        {
            get { return _MatchScope; }
            set { _MatchScope = value; }
        }

        #region GCP

        /// <summary>
        /// 匹配范围
        /// </summary>
        private static double _MatchScope = 5;
       
        /// <summary>
        /// 视图显示比例
        /// </summary>
        public static double Scale = 2;
        /// <summary>
        /// 点半径
        /// </summary>
        public static uint GCPRadius = 20;
        /// <summary>
        /// 实际点颜色
        /// </summary>       
        public static int RealityPntColor = 7;
        /// <summary>
        /// /理论点颜色
        /// </summary>
        public static int TheoryPntColor = 5;
        /// <summary>
        /// GCP序号颜色
        /// </summary>
        public static int GCPIDColor = 6;
        /// <summary>
        /// GCP Text字体宽度
        /// </summary>
        public static float GCPIDWidth = 12;
        /// <summary>
        /// GCP Text 高度
        /// </summary>
        public static float GCPIDHeight = 12;
               

        public static TextAnnInfo GetAnnInfo()
        {
            // Each call overwrites the shared instance with the current label settings. Every
            // caller gets the same object, and changes to GCPIDColor, GCPIDWidth or GCPIDHeight
            // take effect on the next call.
            annInfo.Chnt = 1;
            annInfo.Color = GCPIDColor;
            annInfo.Ifnt = 1;
            annInfo.IsHzpl = true;
            annInfo.Width = GCPIDWidth;
            annInfo.Height = GCPIDHeight;
            annInfo.OffsetX = 0;
            annInfo.OffsetY = 0;
            return annInfo;
        }

        #endregion

        /// <summary>
        /// 对吸附设置的吸附半径
        /// </summary>
        /// <param name="mapControl"></param>
        public static void SetSnapRadius(GISControl.MapControl mapControl)
        {
            RalteTec.GeoMap.EditUtility.SnapDefParam snapDefParam = new GeoMap.EditUtility.SnapDefParam();
            // Starts from the control's current snap parameters, so fields not set here keep their
            // values. It then turns snapping and snap info on, applies m_SnapRadius and writes the
            // result back.
            mapControl.GisEnvironment.GetSnapParam(ref snapDefParam);
            snapDefParam.EnableSnaptor = true;
            snapDefParam.IsShowSnapInfo = true;
            snapDefParam.CaptureRadius = m_SnapRadius;
            snapDefParam.SnaptorType = 53;
            mapControl.GisEnvironment.SetSnapParam(snapDefParam);
        }

        /// <summary>
        /// 鼠标、键盘事件相关的Message
        /// </summary>
        #region Message

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SetFocus", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern IntPtr SetFocus(IntPtr hWnd);

        #endregion
    }
}
