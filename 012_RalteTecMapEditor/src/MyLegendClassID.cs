/*
 * Pairs a legend class ID with its class name; ToString returns the name, so a list or combo box
 * holding these objects shows the name while keeping the ID.
 */
namespace RalteTec.MapEditor
{
    /// <summary>
    /// 图例对话框中的类ID和类名
    /// </summary>
    class MyLegendClassID
    {
        public int ClassID = -1;
        public string ClassName = "";

        public MyLegendClassID(int classID, string className)
        {
            this.ClassID = classID;
            this.ClassName = className;
        }
        public override string ToString()
        {
            return this.ClassName;
        }
    }
}
