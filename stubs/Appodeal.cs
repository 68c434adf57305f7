// Plain stand-in for the Appodeal ad SDK: no network and no ads; it prints a line for each call
// that would reach the ad service.
namespace AppodealAds.Unity.Api
{
    public static class Appodeal
    {
        public const int INTERSTITIAL = 3;

        public static void disableLocationPermissionCheck() { }

        public static void initialize(string appKey, int adTypes) =>
            System.Console.WriteLine("Appodeal initialized for ad types " + adTypes);

        public static void show(int adTypes) => System.Console.WriteLine("Appodeal shows ad type " + adTypes);
    }
}

namespace AppodealAds.Unity.Common
{
    // Only imported by levelcontroll; nothing in it is used.
    public class Placeholder { }
}
