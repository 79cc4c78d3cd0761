namespace RalteTec.Geologic.Model.TraitModel
{
	/// <summary>
	/// Has no members yet and holds no state.
	/// </summary>
	public class URLParse
	{
	}
}
