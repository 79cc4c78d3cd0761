// Stand-in for the GIS SDK's 3D symbol classes: the class names of a library, in the order they were added.
namespace RalteTec.GeoMap
{
    public class Symbol3DClasses
    {
        private readonly System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();

        /// <summary>Adds the class name (a name already there is not added twice).</summary>
        public void Append(string name)
        {
            if (!string.IsNullOrEmpty(name) && !names.Contains(name))
                names.Add(name);
        }
        /// <summary>Removes the i-th class name.</summary>
        public void Remove(int i)
        {
            if (i >= 0 && i < names.Count)
                names.RemoveAt(i);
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
