using System.Collections.Generic;

/// <summary>
/// The lookup tables that DeviceLink.TranslateCodeV1 and TranslateCodeV2 build on first use and
/// share across all instances.
/// </summary>
internal static class KeyCounters
{
	public static Dictionary<string, int> PrimaryCounts;

	public static Dictionary<string, int> SecondaryCounts;
}
