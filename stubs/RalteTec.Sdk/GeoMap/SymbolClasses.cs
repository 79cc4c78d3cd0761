// Stand-in for the GIS SDK's symbol classes: the class names of a library, in the order they were added.
namespace RalteTec.GeoMap
{
    public class SymbolClasses
    {
        private readonly System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();

        /// <summary>Told a class's old and new name when it is renamed ("" when it is removed), so the library's symbols follow.</summary>
        internal System.Action<string, string> Renamed;

        /// <summary>The names themselves, as the library writes and reads them.</summary>
        internal System.Collections.Generic.List<string> Names
        {
            get { return names; }
        }

        /// <summary>Adds the class name (a name already there is not added twice).</summary>
        public void Append(string name)
        {
            if (!string.IsNullOrEmpty(name) && !names.Contains(name))
                names.Add(name);
        }
        /// <summary>Removes the i-th class name; the library's symbols of that class are left unclassified.</summary>
        public void Remove(int i)
        {
            if (i >= 0 && i < names.Count)
            {
                if (Renamed != null)
                    Renamed(names[i], "");
                names.RemoveAt(i);
            }
        }
        /// <summary>Renames the i-th class (not to an empty name or one already there); the library's symbols of the class take the new name.</summary>
        public void SetClassName(int i, string name)
        {
            if (i < 0 || i >= names.Count || string.IsNullOrEmpty(name) || names.Contains(name))
                return;
            if (Renamed != null)
                Renamed(names[i], name);
            names[i] = name;
        }
        public string GetClassName(int i)
        {
            return i >= 0 && i < names.Count ? names[i] : null;
        }
        public int Count
        {
            get { return names.Count; }
        }
    }
}
