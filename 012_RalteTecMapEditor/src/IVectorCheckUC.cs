using System.Data;
using RalteTec.GISControl;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 矢量校正界面：左右两个地图窗口与控制点表，供校正工具回写控制点
    /// </summary>
    public interface IVectorCheckUC
    {
        DataTable TableGCP { get; }
        MapControl MapControlLeft { get; }
        MapControl MapControlRight { get; }
        void AddGCP(double realityX, double realityY, double theoryX, double theoryY);
        void UpdateTheoryPnt(int realityID, double theoryX, double theoryY);
        void UpdateRealityPnt(double realityX, double realityY);
        void UpdateRealityPntEx(double realityX, double realityY);
        void SetStatusBarCaption(string realityCaption, string theoryCaption);
    }
}
