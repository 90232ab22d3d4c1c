using System.Collections.Generic;

/// <summary>
/// The lookup tables, from a code to its case number in the method's switch, that
/// DeviceLink.TranslateCodeV1 and TranslateCodeV2 build on first use and share across all instances.
/// </summary>
internal static class TranslationTables
{
	public static Dictionary<string, int> V1CaseNumbers;

	public static Dictionary<string, int> V2CaseNumbers;
}
