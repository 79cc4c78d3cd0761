// Stand-in for the GIS SDK's style library.
namespace RalteTec.GeoMap
{
    public class StyleLibrary
    {
        // The styles of each system library (by its guid), by kind, kept in memory for the session.
        private static readonly System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.Dictionary<StyleElementType, Styles>> store =
            new System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.Dictionary<StyleElementType, Styles>>();

        private System.Collections.Generic.Dictionary<StyleElementType, Styles> opened;

        /// <summary>The styles of that kind in a system library (made empty on first use).</summary>
        internal static Styles StylesOf(System.Guid library, StyleElementType type)
        {
            lock (store)
            {
                System.Collections.Generic.Dictionary<StyleElementType, Styles> kinds;
                if (!store.TryGetValue(library, out kinds))
                    store[library] = kinds = new System.Collections.Generic.Dictionary<StyleElementType, Styles>();
                Styles styles;
                if (!kinds.TryGetValue(type, out styles))
                    kinds[type] = styles = new Styles();
                return styles;
            }
        }

        public void Close()
        {
            opened = null;
        }
        /// <summary>The styles of that kind in the open library; null when none is open.</summary>
        public Styles GetStyles(StyleElementType legendBoard)
        {
            return opened != null ? StylesOf(libraryGuid, legendBoard) : null;
        }

        private System.Guid libraryGuid;

        /// <summary>Opens the style library of a system library; false when there is no such system library.</summary>
        public bool Open(System.Guid legendBoardGuid, RalteTec.PlugUtility.ManagerFilter filter)
        {
            if (SystemLibrarys.GetSystemLibrarys().GetSystemLibrary(legendBoardGuid) == null)
                return false;
            libraryGuid = legendBoardGuid;
            lock (store)
            {
                if (!store.TryGetValue(legendBoardGuid, out opened))
                    store[legendBoardGuid] = opened = new System.Collections.Generic.Dictionary<StyleElementType, Styles>();
            }
            return true;
        }
    }
}
