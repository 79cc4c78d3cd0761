// Stand-in for the GIS SDK's ways a new selection joins the current one: replace it, add to it, keep what both hold, or
// take it away (callers spell each way several ways; one value per way).
namespace RalteTec.GeoMap
{
    public enum UnionMode
    {
        Reset = 0, AllVisible = Reset, ChangeSet = Reset, Empty = Reset, FirstOrDefault = Reset, FromSelAndPara = Reset, Ignore = Reset,
        Indepent = Reset, latest = Reset, Layer = Reset, New = Reset, NewUnion = Reset, No = Reset, None = Reset, NotConsiderText = Reset,
        NoUnit = Reset, Replace = Reset, ReplaceCurrent = Reset, ReplaceSelect = Reset, ReSetMode = Reset, SelectAll = Reset, Set = Reset,
        SingleSelect = Reset, UM_NONE = Reset, umSelOne = Reset, UNION_MODE_NEWSELONLY = Reset, UnionMode_New = Reset, UnionNew = Reset,
        WhenOverlap = Reset, ClearAndAdd = Reset, UnionMode_Instead = Reset,
        Add = 1, ADD = Add, AutoUnion = Add, Branch = Add, E_Union = Add, enumADD = Add, enumUnionModeOr = Add, JoinMode = Add,
        munSelAdd = Add, Or = Add, UM_AnySel = Add, UM_MULTIPLE = Add, UN_ADD = Add, UNION = Add, Union = Add, UNION_KEEP = Add, Union_SelNomal = Add,
        UnionFirst = Add, unionModeCur = Add, UnionOr = Add, UnMode_Union = Add,
        Intersection = 2, And = Intersection, enumUnionModeAnd = Intersection, um_And = Intersection, UNION_AND = Intersection,
        Subtract = 3, Sub = Subtract, SUBTRACT = Subtract, umDifference = Subtract, UnionMode_InverseAdd = Subtract,
    }
}
