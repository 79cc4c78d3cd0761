// Stand-in for the host's workspace engine: a built-in tree menu entry, passed on by its type name
// ("RalteTec.WorkSpace.Style.*") to the tree's MenuItemClick handlers.
using System.Drawing;
using RalteTec.GeoMap;

namespace RalteTec.WorkSpaceEngine
{
    internal class StyleMenuItem : ISingleMenuItem
    {
        private readonly WorkSpace workSpace;

        public StyleMenuItem(WorkSpace workSpace, string typeName, string caption, bool beginGroup)
        {
            this.workSpace = workSpace;
            TypeName = typeName;
            Caption = caption;
            BeginGroup = beginGroup;
        }

        public string TypeName { get; private set; }
        public string Caption { get; private set; }
        public bool BeginGroup { get; private set; }

        public Bitmap Bitmap
        {
            get { return null; }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            get { return true; }
        }

        public bool Visible
        {
            get { return true; }
        }

        public void OnCreate(IWorkSpace ws)
        {
        }

        public void OnClick(DocumentItem item)
        {
            workSpace.FireMenuItemClickEvent(TypeName, item);
        }
    }
}
