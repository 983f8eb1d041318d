// Saved-game keys (PlayerPrefs).
public class GameEnums
{
	/// <summary>
	/// The stored key text differs from the constant's name. Saved values are found by this text,
	/// so changing it leaves earlier values unread.
	/// </summary>
	public const string totmoney = "TotalMoney2";
	public const string Totalscore = "Totalscore";
	public const string TotalUnlockedLevs = "TotalUnlockedLevs";
	public const string PlaneNumber1 = "PlaneNumber1";
	public const string PlaneNumber2 = "PlaneNumber2";
	public const string PlaneNumber3 = "PlaneNumber3";
	public const string PlaneNumber4 = "PlaneNumber4";
	public const string PlaneNumber5 = "PlaneNumber5";
}
