// Stand-in for the GIS SDK's kinds of change to one model of a scene layer (callers spell each kind several ways; one value per kind).
namespace RalteTec.Scene3D
{
    public enum ModelOperType
    {
        Update = 0, update = Update, Modify = Update, MOTUpdate = Update, motUpdate = Update, ModelOperUpdate = Update,
        UpdateModel = Update, UpdateGeometry = Update, enumModelOperType_Update = Update, g3dModify = Update, eModify = Update,
        Edit = Update, Change = Update, CMT_CHANGE = Update, ModelOper_Change = Update, ModelOper_Modify = Update,
        MODEL_OPER_MODIFY = Update, SMO_MOVE = Update, SmoothLine = Update, SpatialInfoModfiy = Update, Range = Update,
        ModelToBase = Update,
        Add = 1, AddModel = Add, ModelOper_Add = Add, MODEL_OPER_ADD = Add, MOT_ADD = Add, CMT_ADD = Add, g3dAdd = Add,
        eGMAdd = Add, enumModAppend = Add, ModelAppend = Add, Insert = Add, New = Add, SpatialInfoAdd = Add,
        Delete = 2, g3dDelete = Delete, Type_DeletePostoral = Delete,
        Attribute = 3, Att = Attribute, MOT_MODIFYATT = Attribute, INFO = Attribute,
    }
}
