// Stand-in for the StartApp ad SDK: no ad is loaded or shown.
namespace StartApp
{
	public static class StartAppWrapper
	{
		public static void loadAd()
		{
		}

		/// <summary>False: there is no ad to show, so the caller handles Back itself.</summary>
		public static bool onBackPressed(string gameObjectName) { return false; }
	}
}
