// Stand-ins for the AdMob calls and the ad controller: no ad is shown.
public static class AdmobAddsCalling
{
	public static void InitBannerTopLeft()
	{
	}

	public static void showInterstitail()
	{
	}
}

public class AdsControllerScript
{
	public static AdsControllerScript instance = new AdsControllerScript();

	public void SwitchGameOverAds()
	{
	}

	public void SwitchPauseAds()
	{
	}
}
