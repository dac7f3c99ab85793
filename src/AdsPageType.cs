/// <summary>
/// The page an ad is shown on: menu, level page, game, level complete, before fail, fail.
/// </summary>
public enum AdsPageType
{
	menu,
	upgradeOrLevelSelection,
	ingame,
	lc,
	prelf,
	lf
}
