// Stand-in for the GIS SDK's resource3dlibrary.
namespace RalteTec.GeoMap
{
    /// <summary>A library of 3D resources (textures), numbered from 1 as they are added, kept in memory.</summary>
    public class Resource3DLibrary
    {
        private readonly System.Collections.Generic.List<RalteTec.Desktop.UI.Controls.Resource3D> items = new System.Collections.Generic.List<RalteTec.Desktop.UI.Controls.Resource3D>();

        /// <summary>Adds a resource under the next free number (set on it).</summary>
        public void AddResource(RalteTec.Desktop.UI.Controls.Resource3D res)
        {
            if (res == null)
                return;
            res.No = items.Count == 0 ? 1 : System.Linq.Enumerable.Max(items, r => r.No) + 1;
            items.Add(res);
        }
        /// <summary>Makes a resource of a file (its bytes: data, or read from the file; its class: the file's folder name): 1, or 0 when there is neither.</summary>
        public int FormResource(string desFile, byte[] data, int action, ref RalteTec.Desktop.UI.Controls.Resource3D res)
        {
            if (string.IsNullOrEmpty(desFile) || data == null && !System.IO.File.Exists(desFile))
                return 0;
            res = new RalteTec.Desktop.UI.Controls.Resource3D
            {
                FileName = desFile,
                ClassName = System.IO.Path.GetFileName(System.IO.Path.GetDirectoryName(desFile) ?? ""),
                Data = data ?? System.IO.File.ReadAllBytes(desFile)
            };
            return 1;
        }
        /// <summary>The library's file: Resource3D.lib in the program's folder.</summary>
        public string GetPath()
        {
            return System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Resource3D.lib");
        }
        /// <summary>The resource of that number (res3D left as given when there is none).</summary>
        public void GetResource(RalteTec.Desktop.UI.Controls.Resource3DType texture, int resID, ref RalteTec.Desktop.UI.Controls.Resource3D res3D)
        {
            RalteTec.Desktop.UI.Controls.Resource3D found = items.Find(r => r.No == resID);
            if (found != null)
                res3D = found;
        }
        /// <summary>The numbers of the resources of the type, in the order they were added.</summary>
        public void SelectResources(RalteTec.Desktop.UI.Controls.Resource3DType type, ref System.Collections.Generic.List<int> resIDs)
        {
            resIDs = items.ConvertAll(r => r.No);
        }
        /// <summary>Removes the resource of that number: 1, or 0 when there is none.</summary>
        public int RemoveResource(RalteTec.Desktop.UI.Controls.Resource3DType type, int resID)
        {
            return items.RemoveAll(r => r.No == resID) > 0 ? 1 : 0;
        }
        /// <summary>The resources live in memory as they are added: nothing is left to write.</summary>
        public void Save()
        {
        }
    }
}
