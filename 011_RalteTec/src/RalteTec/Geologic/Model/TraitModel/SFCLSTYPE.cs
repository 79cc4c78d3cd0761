/*
 * Feature-class kinds numbered 1 to 7; a default 0 matches no member.
 */
namespace RalteTec.Geologic.Model.TraitModel
{
    public enum SFCLSTYPE
    {
        FCLS_PNT=1,
        FCLS_LIN=2,
        FCLS_REG=3,
        FCLS_SURFACE=4,
        FCLS_ENTITY=5
        ,
        BOTTOM = 6,
        CLOSURE_1 = 7
    }
}
