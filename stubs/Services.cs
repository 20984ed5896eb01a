// Stand-ins for the outside services: the Heyzap and Chartboost ad SDKs (no ad network here, so no
// ad is ever available and a Show only writes a line) and Google Play Games (no sign-in here, so
// sign-in and score reports are refused).
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace Heyzap
{
    public static class HeyzapAds
    {
        public const int FLAG_NO_OPTIONS = 0;
        public static void Start(string publisherId, int options) => Console.WriteLine("Heyzap: Start " + publisherId);
    }

    public static class HZInterstitialAd
    {
        public static bool IsAvailable() => false;
        public static void Show() => Console.WriteLine("Heyzap: interstitial Show");
    }
}

namespace ChartboostSDK
{
    public enum CBLocation { Default }

    public static class Chartboost
    {
        public static void cacheInterstitial(CBLocation location) => Console.WriteLine("Chartboost: cacheInterstitial " + location);
        public static void showInterstitial(CBLocation location) => Console.WriteLine("Chartboost: showInterstitial " + location);
    }
}

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        public static PlayGamesPlatform Instance { get; } = new PlayGamesPlatform();
        public static PlayGamesPlatform Activate() => (PlayGamesPlatform)(Social.Active = Instance);
        public ILocalUser localUser => this;
        public bool authenticated => false;

        public void Authenticate(Action<bool> callback)
        {
            Console.WriteLine("Play Games: sign-in refused");
            callback(false);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            Console.WriteLine($"Play Games: ReportScore {score} to {board} refused");
            callback(false);
        }

        public void ShowLeaderboardUI() => Console.WriteLine("Play Games: ShowLeaderboardUI");
    }
}

// The scripts import these namespaces but use nothing from them; a namespace is seen only with a type in it.
namespace GooglePlayGames.BasicApi { internal class Unused { } }
