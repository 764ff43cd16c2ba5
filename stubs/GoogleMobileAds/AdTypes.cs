// Stand-in for the ad plugin's types (not the plugin): two internal interfaces name them and
// nothing calls them, so they are empty and no ad client is written.
namespace GoogleMobileAds.Api
{
	public class AdSize { }

	public class AdRequest { }
}
