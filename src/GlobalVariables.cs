/// <summary>
/// Holds the PlayerPrefs key names for the coin total and unlocked trains.
/// </summary>
public static class GlobalVariables {
	public static string sTotalCoinsAvaliable = "TotalCoinsAvaliable";
	public static string sTrainsUnlockedString = "TrainsUnlockedString";
}
