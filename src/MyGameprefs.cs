/// <summary>
/// PlayerPrefs key names. The dino keys are the ones UpgardePage reads as "dino" + index, so
/// UnLckDino1 is dinosaur 0.
/// </summary>
public class MyGameprefs
{
	/// <summary>
	/// TanksAi reads this key with GetInt, so an unset key gives 0, which counts as a mode other
	/// than 1, and its target check runs.
	/// </summary>
	public const string GameMode = "GameMode";
	public const string GameTheme = "GameTheme";
	public const string Coinns = "Coinns";
	public const string UnLckdLevels = "UnLckdLevels";
	public const string UnLckLevels1 = "UnLckLevels1";
	public const string UnLckLevels2 = "UnLckLevels2";
	public const string Current1Level = "Current1Level";
	public const string Current2Level = "Current2Level";
	public const string SelectedDino = "SelectedDino";
	public const string LevelScore = "LevelScore";
	public const string TotalScore = "TotalScore";
	/// <summary>
	/// These ten values run from dino0 to dino9, so a dinosaur index above 9 has no constant here,
	/// and changing a value breaks its lookup by index.
	/// </summary>
	public const string UnLckDino1 = "dino0";
	public const string UnLckDino2 = "dino1";
	public const string UnLckDino3 = "dino2";
	public const string UnLckDino4 = "dino3";
	public const string UnLckDino5 = "dino4";
	public const string UnLckDino6 = "dino5";
	public const string UnLckDino7 = "dino6";
	public const string UnLckDino8 = "dino7";
	public const string UnLckDino9 = "dino8";
	public const string UnLckDino10 = "dino9";
}
