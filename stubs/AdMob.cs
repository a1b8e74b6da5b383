// Stand-in for the AdMob plug-in: each call prints one line and shows no ad.
using System;

public static class AdMob
{
	public static void startAdMob() { Console.WriteLine("AdMob: banner started"); }

	public static void showInterstitial() { Console.WriteLine("AdMob: interstitial"); }

	public static void SetLayoutPosition(int gravity) { Console.WriteLine("AdMob: layout position " + gravity); }

	public static void SetBannerPosition(int gravity) { Console.WriteLine("AdMob: banner position " + gravity); }
}

public static class Gravity
{
	public const int CENTER_HORIZONTAL = 1;
}
