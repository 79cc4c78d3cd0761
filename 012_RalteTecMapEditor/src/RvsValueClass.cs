/*
 * Holds static settings shared across the editor: HeightTakeValueTool reads and advances
 * fieldName, CurrentHeight and HeightUp, and RvsSetOpposite reads ReduceRadius and Setp.
 */
namespace RalteTec.MapEditor
{
    class RvsValueClass
    {
        public static double ReduceRadius = 0.5;
        public static double Setp = 4;
        public static double dMinLinLength = 1;
        public static bool setFields = false;
        public static float HeightUp = 10;
        public static string fieldName = "";
        public static string rasView = "LinearView";
        public static bool SetOpposite = false;
        public static float CurrentHeight = 0;
    }
}
