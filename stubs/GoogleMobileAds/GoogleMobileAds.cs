// A plain stand-in for the parts of the Google Mobile Ads plugin and its native SDK that the
// project lacks, since the ad service can't run here. No ad is fetched: an ad unit id loads unless
// it is empty, and each outward effect is one Debug.Log line.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using GoogleMobileAds.iOS;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        // No ad is drawn here, so a size is only the value that CreateBannerView is handed.
        public static readonly AdSize Banner = new AdSize();
    }

    public class AdRequest
    {
        public List<string> Keywords { get; } = new List<string>();

        public List<string> TestDevices { get; } = new List<string>();

        public DateTime? Birthday { get; set; }

        public Gender? Gender { get; set; }

        public bool? TagForChildDirectedTreatment { get; set; }

        public Dictionary<string, string> Extras { get; } = new Dictionary<string, string>();
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    /// <summary>
    /// No ad service is reached here. Loading succeeds at once for any non-empty id and shows the
    /// banner, whereas the real plugin loads over the network and raises its events later.
    /// </summary>
    public class BannerView
    {
        private IBannerClient client = new BannerClient();

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            client.OnAdFailedToLoad += (sender, args) => Debug.Log("Banner failed to load: " + args.Message);
            client.CreateBannerView(adUnitId, adSize, position);
        }

        public void LoadAd(AdRequest request)
        {
            client.LoadAd(request);
        }

        public void Destroy()
        {
            client.DestroyBannerView();
        }
    }

    /// <summary>
    /// IsLoaded turns true as soon as LoadAd runs with a non-empty id, with no network wait as in
    /// the real plugin. Show only logs a line, where the real one covers the screen.
    /// </summary>
    public class InterstitialAd
    {
        private string adUnitId;
        private bool loaded;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            Utils.BuildAdRequest(request);
            loaded = !string.IsNullOrEmpty(adUnitId);
            if (!loaded)
            {
                Debug.Log("Interstitial failed to load: no ad unit id");
            }
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void Show()
        {
            Debug.Log("Interstitial shown");
        }
    }
}

namespace GoogleMobileAds.iOS
{
    internal class BannerClient : IBannerClient
    {
        private string adUnitId;
        private AdPosition position;

        public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdClosed, OnAdLeavingApplication;

        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.position = position;
        }

        public void LoadAd(AdRequest request)
        {
            Utils.BuildAdRequest(request);
            if (string.IsNullOrEmpty(adUnitId))
            {
                OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "no ad unit id" });
                return;
            }
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
            ShowBannerView();
        }

        public void ShowBannerView()
        {
            Debug.Log("Banner shown at " + position);
        }

        public void HideBannerView()
        {
            Debug.Log("Banner hidden");
        }

        public void DestroyBannerView()
        {
            Debug.Log("Banner destroyed");
        }
    }

    // The native request that the GADU* calls build, reached through its IntPtr.
    internal class NativeRequest
    {
        public List<string> Keywords = new List<string>();
        public List<string> TestDevices = new List<string>();
        public DateTime? Birthday;
        public int? Gender;
        public bool? ChildDirectedTreatment;
        public Dictionary<string, string> Extras = new Dictionary<string, string>();
    }

    /// <summary>
    /// Unlike the plugin, whose GADU functions are native iOS calls, these run in managed code,
    /// with each request held in a GCHandle that Get reads back.
    /// </summary>
    internal class Externs
    {
        internal static NativeRequest Get(IntPtr request)
        {
            return (NativeRequest)GCHandle.FromIntPtr(request).Target;
        }

        public static IntPtr GADUCreateRequest()
        {
            return GCHandle.ToIntPtr(GCHandle.Alloc(new NativeRequest()));
        }

        public static void GADUAddKeyword(IntPtr request, string keyword)
        {
            Get(request).Keywords.Add(keyword);
        }

        public static void GADUAddTestDevice(IntPtr request, string deviceId)
        {
            Get(request).TestDevices.Add(deviceId);
        }

        public static void GADUSetBirthday(IntPtr request, int year, int month, int day)
        {
            Get(request).Birthday = new DateTime(year, month, day);
        }

        public static void GADUSetGender(IntPtr request, int genderCode)
        {
            Get(request).Gender = genderCode;
        }

        public static void GADUTagForChildDirectedTreatment(IntPtr request, bool childDirectedTreatment)
        {
            Get(request).ChildDirectedTreatment = childDirectedTreatment;
        }

        public static void GADUSetExtra(IntPtr request, string key, string value)
        {
            Get(request).Extras[key] = value;
        }
    }
}
