// Stand-in for the host's workspace engine contract: an entry of the workspace tree's context menu.
using System.Drawing;

namespace RalteTec.WorkSpaceEngine
{
    public interface IMenuItem
    {
        string Caption { get; }
        Bitmap Bitmap { get; }
        bool Checked { get; }
        bool Enabled { get; }
        bool Visible { get; }
        bool BeginGroup { get; }
        void OnCreate(IWorkSpace ws);
    }
}
