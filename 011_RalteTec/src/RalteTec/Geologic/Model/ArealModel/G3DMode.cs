/*
 * Declares G3DMode, an empty class with only a parameterless constructor.
 */
namespace RalteTec.Geologic.Model.ArealModel
{
    public class G3DMode
    {
        public G3DMode()
        {
        }
    }
}
