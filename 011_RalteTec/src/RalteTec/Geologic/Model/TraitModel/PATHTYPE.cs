/*
 * Two path kinds, numbered from 1, so a default 0 matches neither.
 */
namespace RalteTec.Geologic.Model.TraitModel
{
    public enum PATHTYPE
    {
        PATHGDB=1,
        PATHFILE=2
    }
}
