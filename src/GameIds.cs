/*
 * Gathers the AdMob, Unity Ads and Chartboost identifiers as static fields and constants for other
 * code to read, and does nothing at runtime itself.
 */
using UnityEngine;

public class GameIds : MonoBehaviour
{
	public static string admobBannerId="YOUR_ADMOB_BANNER_ID";
	public static string admobInterstitialId="YOUR_ADMOB_INTERSTITIAL_ID";
	public static string unityId="YOUR_UNITY_ADS_ID";
	/// <summary>
	/// const values are compiled into callers, while the static strings above can be reassigned at
	/// runtime.
	/// </summary>
	public const string ChartbostAppIdAndroid = "YOUR_CHARTBOOST_APP_ID_ANDROID";
	public const string ChartboostAppSignatureAndroid = "YOUR_CHARTBOOST_APP_SIGNATURE_ANDROID";
	
	public const string ChartboostAppIdIOS = "YOUR_CHARTBOOST_APP_ID_IOS";
	public const string ChartboostAppSignatureIOS = "YOUR_CHARTBOOST_APP_SIGNATURE_IOS";
	
	
	// Use this for initialization
	void Start ()
	{
	
	}

}
