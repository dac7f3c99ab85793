/// <summary>
/// What a watched rewarded video gives.
/// </summary>
public enum GTARewardType
{
	videoRewardCoins,
	videoRewardCoinsDouble,
	unlockWeapon,
	unlockmissions,
	fullhealthresume
}
