/// <summary>
/// PlayerPrefs keys of the social actions the discount popup's buttons stand for.
/// </summary>
public class NewUI
{
	public const string rated = "rated";
	public const string subscribed = "subscribed";
	public const string liked = "liked";
	public const string followed = "followed";
}
