/// <summary>
/// Placeholder for the program's hidden string table. Each id stands for one of the program's
/// own texts; none is decoded, and q returns the id itself, which is distinct for each id.
/// </summary>
public static class StringResources
{
	public static string q(int id)
	{
		return id.ToString();
	}
}
