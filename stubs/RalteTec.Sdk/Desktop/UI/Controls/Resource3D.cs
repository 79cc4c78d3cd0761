// Stand-in for the GIS SDK's resource3d.
namespace RalteTec.Desktop.UI.Controls
{
    /// <summary>A 3D resource (a texture): its file, the class (folder) it belongs to, its bytes and its number in a library (0 until added).</summary>
    public class Resource3D
    {
        internal string FileName = "";
        internal string ClassName = "";
        internal byte[] Data;
        internal int No;

        public string GetClassName()
        {
            return ClassName;
        }
        public byte[] GetData(int action)
        {
            return Data;
        }
        /// <summary>The file's name (arg1 true) or its full path.</summary>
        public string GetFileName(bool arg1)
        {
            return arg1 ? System.IO.Path.GetFileName(FileName) : FileName;
        }
        public int GetNo()
        {
            return No;
        }
    }
}
