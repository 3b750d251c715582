using Heyzap;

/// <summary>
/// One shared instance for the ads that the menu shows.
/// </summary>
public class AdsManager {
	static AdsManager instance;
	public static AdsManager Instance
	{
		get
		{
			if(instance==null)
			{
				instance=new AdsManager();
			}
			return instance;
		}
	}
	public void ShowInterstitial()
	{
		HZInterstitialAd.Show();
	}
}
