/*
 * Loads and shows banner, full-screen video and rewarded video ads through the ad SDK's AdNative
 * object, and wires SDK callbacks back into game state. Each Load method builds an AdSlot and
 * passes the SDK a listener that holds this component. When an ad arrives, that listener stores it
 * in a field and immediately calls the matching Show method, so a successful load is also a show.
 * Failure, skip, completion and close of a rewarded video all clear the enemy, restore BaseHealth
 * to 100 and unpause the FightComponent. Awake must run before the Load methods: it records the
 * thread id the listeners compare against and fetches the TimerComponent the Load methods await.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using ByteDance.Union;
using PangleBase;
using UnityEngine;
using Random = System.Random;

namespace ETModel
{
    /// <summary>
    /// Routes the component's awake event to AdMobComponent.Awake, which captures the thread id and
    /// the timer.
    /// </summary>
    [ObjectSystem]
    public class AdMobComponentAwakeSystem : AwakeSystem<AdMobComponent>
    {
        public override void Awake(AdMobComponent self)
        {
            self.Awake();
        }
    }

    public sealed class AdMobComponent : Component
    {
        public const string ExpressBannerAdID = "YOUR_BANNER_AD_SLOT_ID";
        public const string ExpressRewardAdID = "YOUR_REWARD_AD_SLOT_ID";
        public const string ExpressFullScreenVideoAdID = "YOUR_FULLSCREEN_AD_SLOT_ID";
        /// <summary>
        /// Thread id captured in Awake. It is static so the nested listener classes can read it
        /// directly when they log or decide which thread they run on.
        /// </summary>
        private static int mainThreadId;
        /// <summary>
        /// Set in Awake and awaited at the end of each Load method, so calling a Load method before
        /// Awake would throw on the null timer.
        /// </summary>
        private TimerComponent timerComponent;
        public AdNative adNative;
        /// <summary>
        /// Set by RewardVideoAdListener when a load succeeds and cleared when the ad closes;
        /// ShowExpressRewardAd returns early while it is null.
        /// </summary>
        public RewardVideoAd rewardAd;
        /// <summary>
        /// Set by FullScreenVideoAdListener on a successful load; ShowExpressFullScreenVideoAd
        /// returns early while it is null.
        /// </summary>
        public FullScreenVideoAd fullScreenVideoAd;
        public NativeAd bannerAd;
        public BUSplashAd splashAd;
        public BUExpressSplashAd expressSplashAd;
        public NativeAd feedAd;
        public NativeAd intersititialAd;
        private AndroidJavaObject mBannerAd;
        private AndroidJavaObject mIntersititialAd;
        private AndroidJavaObject activity;
        private AndroidJavaObject mNativeAdManager;
        private AndroidJavaObject mSplashAdManager;
        public const int SPLASH_TIME_OUT = 3000;
        /// <summary>
        /// Filled by ExpressAdListener: its type (0 feed, 1 banner, 2 interstitial) decides which
        /// of these three fields receives the first loaded ad.
        /// </summary>
        public ExpressAd mExpressFeedad;
        public ExpressAd mExpressBannerAd;
        public ExpressAd mExpressInterstitialAd;

        public void Awake()
        {
            // Recorded so later callbacks can log whether they run on this same thread. The reward
            // listener also uses it to decide whether to attach its interaction listener and
            // whether to dispose the ad on close.
            mainThreadId = Thread.CurrentThread.ManagedThreadId;
            timerComponent = Game.Scene.GetComponent<TimerComponent>();
        }


        /// <summary>
        /// Completion callback for SDK initialization; it only logs success or failure together
        /// with the SDK's message and changes no state.
        /// </summary>
        private static void callbackmethod(bool success, string message)
        {
            if (success)
            {
                Debug.Log("SDK初始化成功" + success + "SDK初始化成功信息" + message);
            }
            else
            {
                Debug.Log("SDK初始化失败" + success + "SDK初始化失败信息" + message);
            }
        }


        public void Start()
        {
            Pangle.InitializeSDK(callbackmethod, null);
        }


        /// <summary>
        /// Creates the shared AdNative on first access and reuses it afterwards. The permission
        /// request runs on every access, not only the first, so each Load call goes through it.
        /// </summary>
        private AdNative AdNative
        {
            get
            {
                if (adNative == null)
                {
                    adNative = SDK.CreateAdNative();
                }

                SDK.RequestPermissionIfNecessary();

                return adNative;
            }
        }

        /// <summary>
        /// Replaces any previous banner: the old express ad is disposed before the new request is
        /// sent, so mExpressBannerAd stays null until ExpressAdListener delivers the new one.
        /// </summary>
        public async void LoadExpressBannerAd()
        {
            if (mExpressBannerAd != null)
            {
                mExpressBannerAd.Dispose();
                mExpressBannerAd = null;
            }

            int width = 600;
            int height = 90;

            if (width == 0)
            {
                width = Screen.width;
            }

            if (height == 0)
            {
                height = (width / 600) * 90;
            }

            // Asks for 3 horizontal ads sized 600x90, for both the express view and the image;
            // ExpressAdListener keeps only the first ad returned.
            AdSlot adSlot = new AdSlot.Builder()
                .SetCodeId(ExpressBannerAdID)
                .SetExpressViewAcceptedSize(width, height)
                .SetSupportDeepLink(true)
                .SetImageAcceptedSize(width, height)
                .SetAdCount(3)
                .SetOrientation(AdOrientation.Horizontal)
                .Build();
            Debug.Log("SetExpressViewAcceptedSize:" + ((width / 600) * 90));

            // Listener type 1 puts the loaded ad into mExpressBannerAd, and the listener then
            // calls ShowExpressBannerAd itself.
            AdNative.LoadExpressBannerAd(adSlot, new ExpressAdListener(this, 1), callbackOnMainThread);

            // The method returns to its caller at this await; the ad arrives through the listener,
            // not through this wait.
            await timerComponent.WaitAsync(5000);
        }


        /// <summary>
        /// Shows the loaded banner through the native ad manager with the cached Unity activity. It
        /// logs an error and does nothing if no banner has loaded or if a dislike selection
        /// destroyed it.
        /// </summary>
        public async void ShowExpressBannerAd()
        {
            int intervalTime = 30;
            if (mExpressBannerAd == null)
            {
                Debug.LogError("请先加载横幅广告");
                return;
            }

            if (intervalTime <= 0)
            {
                mExpressBannerAd.SetSlideIntervalTime(30 * 1000);
            }
            else
            {
                // The interval is given in seconds and converted to milliseconds: 30 becomes 30 *
                // 1000 = 30000.
                mExpressBannerAd.SetSlideIntervalTime(intervalTime * 1000);
            }

            ExpressAdInteractionListener expressAdInteractionListener = new ExpressAdInteractionListener(this, 1);
            ExpressAdDislikeCallback dislikeCallback = new ExpressAdDislikeCallback(this, 1);
            // This download listener passes true directly instead of callbackOnMainThread.
            mExpressBannerAd.SetDownloadListener(new AppDownloadListener(this), true);
            // The handle identifies the ad object on the Java side. Both the interaction and
            // dislike listeners use type 1, so a dislike selection destroys and clears the banner
            // field.
            NativeAdManager.Instance().ShowExpressBannerAd(GetActivity(), mExpressBannerAd.handle,
                expressAdInteractionListener, dislikeCallback, true);
        }


        // 全屏视频广告
        public async void LoadExpressFullScreenVideoAd()
        {
            // The requested image size is half the screen in each dimension; for example, a
            // 1920x1080 screen asks for 960x540.
            AdSlot adSlot = new AdSlot.Builder()
                .SetCodeId(ExpressFullScreenVideoAdID)
                .SetSupportDeepLink(true)
                .SetImageAcceptedSize(Screen.width / 2, Screen.height / 2)
                .SetOrientation(AdOrientation.Horizontal)
                .Build();
            // Success reaches FullScreenVideoAdListener.OnFullScreenVideoAdLoad, which stores the
            // ad and shows it at once.
            AdNative.LoadFullScreenVideoAd(adSlot, new FullScreenVideoAdListener(this), callbackOnMainThread);

            await timerComponent.WaitAsync(1000);
        }

        public void ShowExpressFullScreenVideoAd()
        {
            if (fullScreenVideoAd == null)
            {
                Debug.LogError("请先加载广告");
                return;
            }

            fullScreenVideoAd.ShowFullScreenVideoAd();
        }

        //激励视频
        public async void LoadExpressRewardAd()
        {
            //如果此时广告（未预加载）在普通加载流程中，则废弃加载流程
            if (rewardAd != null)
            {
                rewardAd.Dispose();
                rewardAd = null;
            }

            AdSlot adSlot = new AdSlot.Builder()
                .SetCodeId(ExpressRewardAdID)
                .SetSupportDeepLink(true)
                .SetImageAcceptedSize(Screen.width, Screen.height)
                .SetUserID("user123")
                .SetMediaExtra("media_extra")
                .SetOrientation(AdOrientation.Horizontal)
                .Build();
            //此处加载的是非预加载的广告
            AdNative.LoadRewardVideoAd(adSlot, new RewardVideoAdListener(this), callbackOnMainThread);
            await timerComponent.WaitAsync(1000);
        }

        /// <summary>
        /// Called by RewardVideoAdListener right after a load. Playback leads to
        /// RewardAdInteractionListener callbacks, which reset the fight and, on close, dispose the
        /// ad.
        /// </summary>
        public void ShowExpressRewardAd()
        {
            if (rewardAd == null)
            {
                Debug.LogError("请先加载广告");
                return;
            }

            rewardAd.ShowRewardVideoAd();
        }

        /// <summary>
        /// Returns the cached Java splash manager, fetching it from the Java class's static getter
        /// only on the first call.
        /// </summary>
        public AndroidJavaObject GetSplashAdManager()
        {
            if (mSplashAdManager != null)
            {
                return mSplashAdManager;
            }

            AndroidJavaClass mSplashAdManagerClass = new AndroidJavaClass("com.bytedance.android.SplashAdManager");
            mSplashAdManager = mSplashAdManagerClass.CallStatic<AndroidJavaObject>("getSplashAdManager");
            return mSplashAdManager;
        }


        private bool splashClickByDownloadBar = false;
        private bool showDownloadConfirmDialog = false;


        /// <summary>
        /// Caches the current Unity activity as a Java object; ShowExpressBannerAd passes it to the
        /// native ad manager.
        /// </summary>
        public AndroidJavaObject GetActivity()
        {
            if (activity == null)
            {
                AndroidJavaClass unity_class = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                activity = unity_class.GetStatic<AndroidJavaObject>("currentActivity");
            }

            return activity;
        }

        public bool isWin = false;

        public AndroidJavaObject GetNativeAdManager()
        {
            if (mNativeAdManager != null)
            {
                return mNativeAdManager;
            }

            // Fills the same activity cache that GetActivity uses, so either method can populate
            // it first.
            if (activity == null)
            {
                AndroidJavaClass unity_class = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                activity = unity_class.GetStatic<AndroidJavaObject>("currentActivity");
            }

            AndroidJavaClass mNativeAdManagerClass = new AndroidJavaClass("com.bytedance.android.NativeAdManager");
            mNativeAdManager = mNativeAdManagerClass.CallStatic<AndroidJavaObject>("getNativeAdManager");
            return mNativeAdManager;
        }

        /// <summary>
        /// Calls a void Java method by name and JNI signature through raw JNI. The argument array
        /// is released in finally, so its JNI references are freed even when the Java call throws.
        /// </summary>
        private static void CallJavaMethod(AndroidJavaObject javaObject, string methodName, string signature,
            object[] obs)
        {
            var methodID = AndroidJNIHelper.GetMethodID(javaObject.GetRawClass(), methodName, signature);
            var jniArgs = AndroidJNIHelper.CreateJNIArgArray(obs);
            try
            {
                AndroidJNI.CallVoidMethod(javaObject.GetRawObject(), methodID, jniArgs);
            }
            finally
            {
                AndroidJNIHelper.DeleteJNIArgArray(obs, jniArgs);
            }
        }

        /// <summary>
        /// Flag passed to the SDK's load calls and to most listener registrations; it is static so
        /// the nested listeners can read it.
        /// </summary>
        public static bool callbackOnMainThread = true;


        #region 回调

        /// <summary>
        /// Receives express ad load results; the type, fixed at construction, chooses which
        /// component field gets the ad.
        /// </summary>
        private sealed class ExpressAdListener : IExpressAdListener
        {
            private AdMobComponent adMobComponent { get; set; }
           
            private int type { get; set; }

            public ExpressAdListener(AdMobComponent adMobComponent, int type)
            {
                this.adMobComponent = adMobComponent;
                this.type = type;
            }

            /// <summary>
            /// Only logs the failure: nothing is stored and no Show call follows, so after a banner
            /// load the banner field stays null.
            /// </summary>
            public void OnError(int code, string message)
            {
                Debug.LogError("onExpressAdError: 横幅广告加载错误   :" + message);
            }

            public void OnExpressAdLoad(List<ExpressAd> ads)
            {
                Debug.LogError("OnExpressAdLoad");

                // Only the first ad in the list is used and the rest are ignored; an empty list
                // stores nothing.
                IEnumerator<ExpressAd> iterator = ads.GetEnumerator();
                if (iterator.MoveNext())
                {
                    switch (type)
                    {
                        case 0: //FeedList
                            adMobComponent.mExpressFeedad = iterator.Current;
                            // Feed ads get their interaction and download listeners here at load
                            // time, whereas banners get theirs in ShowExpressBannerAd.
                            adMobComponent.mExpressFeedad.SetExpressInteractionListener(
                                new ExpressAdInteractionListener(adMobComponent,0), callbackOnMainThread);
                            adMobComponent.mExpressFeedad.SetDownloadListener(new AppDownloadListener(adMobComponent),
                                callbackOnMainThread);

                            break;
                        case 1: //BannerList
                            adMobComponent.mExpressBannerAd = iterator.Current;
                            break;
                        case 2: //InstertitalList
                            adMobComponent.mExpressInterstitialAd = iterator.Current;
                            break;
                    }
                }

                // Runs whatever the type and even when the list was empty; with no banner stored,
                // ShowExpressBannerAd only logs an error.
                adMobComponent.ShowExpressBannerAd();
            }
        }

        /// <summary>
        /// Interaction callbacks for express ads. Every handler is empty, so showing, clicking,
        /// closing, removal or render results change no state.
        /// </summary>
        private sealed class ExpressAdInteractionListener : IExpressAdInteractionListener
        {
            private AdMobComponent adMobComponent { get; set; }
            private int type { get; set; }
            public ExpressAdInteractionListener(AdMobComponent adMobComponent, int type)
            {
                this.adMobComponent = adMobComponent;
                this.type = type;
            }

            public void OnAdClicked(ExpressAd ad)
            {
            }

            public void OnAdShow(ExpressAd ad)
            {
            }

            public void OnAdViewRenderError(ExpressAd ad, int code, string message)
            {
            }

            public void OnAdViewRenderSucc(ExpressAd ad, float width, float height)
            {
            }

            public void OnAdClose(ExpressAd ad)
            {
            }

            //（下掉或倒计时结束）
            public void onAdRemoved(ExpressAd ad)
            {
            }
        }

        /// <summary>
        /// Handles the dislike dialog of an express ad; choosing a reason destroys the ad whose
        /// type matches.
        /// </summary>
        public sealed class ExpressAdDislikeCallback : IDislikeInteractionListener
        {
            private AdMobComponent adMobComponent { get; set; }
            private int type { get; set; }
            public ExpressAdDislikeCallback(AdMobComponent adMobComponent, int type)
            {
                this.adMobComponent = adMobComponent;
                this.type = type;
            }

            public void OnCancel()
            {
                Debug.LogError("express dislike OnCancel");
            }

            public void OnShow()
            {
                Debug.LogError("express dislike OnShow");
            }

            public void OnSelected(int var1, string var2, bool enforce)
            {
                Debug.LogError("express dislike OnSelected:" + var2);


                // Types 0 and 1 destroy the ad through its handle and null the field, so the next
                // ShowExpressBannerAd logs an error until a new banner loads. Any other type only
                // logs.
                switch (type)
                {
                    case 0: //FeedList
                        if (adMobComponent.mExpressFeedad != null)
                        {
                            NativeAdManager.Instance().DestoryExpressAd(adMobComponent.mExpressFeedad.handle);
                            adMobComponent.mExpressFeedad = null;
                        }

                        break;
                    case 1: //BannerList
                        if (adMobComponent.mExpressBannerAd != null)
                        {
                            NativeAdManager.Instance().DestoryExpressAd(adMobComponent.mExpressBannerAd.handle);
                            adMobComponent.mExpressBannerAd = null;
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Load listener for full-screen video: a successful load attaches listeners and plays the
        /// ad immediately.
        /// </summary>
        private sealed class FullScreenVideoAdListener : IFullScreenVideoAdListener
        {
            private AdMobComponent adMobComponent { get; set; }

            public FullScreenVideoAdListener(AdMobComponent adMobComponent)
            {
                this.adMobComponent = adMobComponent;
            }

            /// <summary>
            /// Failures are ignored, and fullScreenVideoAd keeps whatever it held before.
            /// </summary>
            public void OnError(int code, string message)
            {
            }


            public void OnFullScreenVideoAdLoad(FullScreenVideoAd ad)
            {
                // Both keys are read with the indexer, which throws KeyNotFoundException if either
                // is missing; in that case the ad would be neither stored nor shown.
                Dictionary<string, string> stringStringDictionary = ad.GetMediaExtraInfo();
                Debug.Log("OnFullScreenAdLoad info:  expireTimestamp=" +
                          stringStringDictionary["expireTimestamp"] + ",materialMetaIsFromPreload=" +
                          stringStringDictionary["materialMetaIsFromPreload"]);
                Debug.Log("OnFullScreenAdLoad  on main thread: " + (Thread.CurrentThread.ManagedThreadId ==
                                                                    mainThreadId));

                // Listeners are set before ShowExpressFullScreenVideoAd runs, so they are in place
                // when playback starts.
                ad.SetFullScreenVideoAdInteractionListener(new FullScreenAdInteractionListener(adMobComponent),
                    callbackOnMainThread);
                ad.SetDownloadListener(new AppDownloadListener(adMobComponent), callbackOnMainThread);
                adMobComponent.fullScreenVideoAd = ad;
                adMobComponent.ShowExpressFullScreenVideoAd();
                
            }

            public void OnExpressFullScreenVideoAdLoad(ExpressFullScreenVideoAd ad)
            {
            }

            public void OnFullScreenVideoCached()
            {
                Debug.Log(
                    "OnFullScreenVideoCached  on main thread: " + (Thread.CurrentThread.ManagedThreadId ==
                                                                   mainThreadId));
            }

            public void OnFullScreenVideoCached(FullScreenVideoAd ad)
            {
                Debug.Log(
                    "OnFullScreenVideoCached FullScreenVideoAd ad  on main thread: " +
                    (Thread.CurrentThread.ManagedThreadId == mainThreadId));
            }
        }

        /// <summary>
        /// Full-screen playback callbacks. None of them change state, and OnVideoComplete only
        /// forwards to the empty OnAdClose.
        /// </summary>
        private sealed class FullScreenAdInteractionListener : IFullScreenVideoAdInteractionListener
        {
            private AdMobComponent adMobComponent;

            public FullScreenAdInteractionListener(AdMobComponent adMobComponent)
            {
                this.adMobComponent = adMobComponent;
            }

            public void OnAdShow()
            {
            }

            public void OnAdVideoBarClick()
            {
            }

            public void OnAdClose()
            {
            }

            public void OnVideoComplete()
            {
                OnAdClose();
            }

            public void OnVideoError()
            {
            }

            public void OnSkippedVideo()
            {
            }
        }

        /// <summary>
        /// Load listener for rewarded video: on success it stores and plays the ad, and on failure
        /// it resumes the fight.
        /// </summary>
        private sealed class RewardVideoAdListener : IRewardVideoAdListener
        {
            private AdMobComponent adMobComponent;

            public RewardVideoAdListener(AdMobComponent adMobComponent)
            {
                this.adMobComponent = adMobComponent;
            }

            public void OnError(int code, string message)
            {
                // Same reset as the rewarded playback callbacks (enemy removed, base health set to
                // 100, pause cleared), so play continues even when the ad fails to load.
                FightComponent fightComponent = Game.Scene.GetComponent<FightComponent>();
                fightComponent.RemoveEnemy();
                fightComponent.BaseHealth = 100;
                fightComponent.Pause = false;
            }

            public void OnRewardVideoAdLoad(RewardVideoAd ad)
            {
                Dictionary<string, string> stringStringDictionary = ad.GetMediaExtraInfo();
                Debug.Log("OnRewardVideoAdLoad info:  expireTimestamp=" +
                          stringStringDictionary["expireTimestamp"] + ",materialMetaIsFromPreload=" +
                          stringStringDictionary["materialMetaIsFromPreload"]);
                Debug.Log("OnRewardVideoAdLoad on main thread: " +
                          (Thread.CurrentThread.ManagedThreadId == mainThreadId));
                // The interaction listener that resets the fight and disposes the ad is attached
                // only when this callback runs on the Awake thread. On any other thread, the ad
                // plays without it.
                if (Thread.CurrentThread.ManagedThreadId == mainThreadId)
                {
                    ad.SetRewardAdInteractionListener(new RewardAdInteractionListener(adMobComponent),
                        callbackOnMainThread);
                }

                // The listener for the repeat-reward play is attached unconditionally, and all of
                // its handlers are empty.
                ad.SetAgainRewardAdInteractionListener(
                    new RewardAgainAdInteractionListener(adMobComponent),
                    callbackOnMainThread);
                ad.SetDownloadListener(new AppDownloadListener(adMobComponent), callbackOnMainThread);
                // Stored before showing, because ShowExpressRewardAd reads this field and returns
                // early while it is null.
                adMobComponent.rewardAd = ad;
                adMobComponent.ShowExpressRewardAd();
            }

            public void OnExpressRewardVideoAdLoad(ExpressRewardVideoAd ad)
            {
            }

            public void OnRewardVideoCached()
            {
                Debug.Log(
                    "OnRewardVideoCached  on main thread: " + (Thread.CurrentThread.ManagedThreadId ==
                                                               mainThreadId));
            }

            public void OnRewardVideoCached(RewardVideoAd ad)
            {
                Debug.Log(
                    "OnRewardVideoCached RewardVideoAd ad on main thread: " +
                    (Thread.CurrentThread.ManagedThreadId == mainThreadId));
            }
        }

        /// <summary>
        /// Playback callbacks for the rewarded ad. Close, skip, complete and error each clear the
        /// enemy, set BaseHealth to 100 and unpause, whether or not a reward was verified.
        /// </summary>
        private sealed class RewardAdInteractionListener : IRewardAdInteractionListener
        {
            private AdMobComponent adMobComponent;

            public RewardAdInteractionListener(AdMobComponent adMobComponent)
            {
                this.adMobComponent = adMobComponent;
            }

            public void OnAdShow()
            {
            }

            public void OnAdVideoBarClick()
            {
            }

            public void OnAdClose()
            {
                FightComponent fightComponent = Game.Scene.GetComponent<FightComponent>();
                fightComponent.RemoveEnemy();
                fightComponent.BaseHealth = 100;
                fightComponent.Pause = false;
                Debug.Log("rewardVideoAd close  on main thread: " +
                          (Thread.CurrentThread.ManagedThreadId == mainThreadId));
                // Dispose runs only on the Awake thread; afterwards rewardAd is null, so showing
                // again needs a fresh LoadExpressRewardAd.
                if (Thread.CurrentThread.ManagedThreadId == mainThreadId)
                    if (adMobComponent.rewardAd != null)
                    {
                        adMobComponent.rewardAd.Dispose();
                        adMobComponent.rewardAd = null;
                    }
            }

            public async void OnVideoSkip()
            {
                // Skipping the video gives the same reset as completing it.
                FightComponent fightComponent = Game.Scene.GetComponent<FightComponent>();
                fightComponent.RemoveEnemy();
                fightComponent.BaseHealth = 100;
                fightComponent.Pause = false;
            }

            public async void OnVideoComplete()
            {
                FightComponent fightComponent = Game.Scene.GetComponent<FightComponent>();
                fightComponent.RemoveEnemy();
                fightComponent.BaseHealth = 100;
                fightComponent.Pause = false;
            }

            public void OnVideoError()
            {
                FightComponent fightComponent = Game.Scene.GetComponent<FightComponent>();
                fightComponent.RemoveEnemy();
                fightComponent.BaseHealth = 100;
                fightComponent.Pause = false;
            }

            /// <summary>
            /// Verification results are ignored here. OnRewardArrived only logs its result, and
            /// nothing depends on isRewardValid.
            /// </summary>
            public void OnRewardVerify(bool rewardVerify, int rewardAmount, string rewardName)
            {
            }

            public void OnRewardArrived(bool isRewardValid, int rewardType, IRewardBundleModel extraInfo)
            {
                // A missing extraInfo gives null from the ?. call, and string concatenation
                // renders null as empty text.
                string s = "OnRewardArrived verify:" + isRewardValid + " rewardType:" + rewardType + " extraInfo:" +
                           extraInfo?.ToString() +
                           $" on main thread: {Thread.CurrentThread.ManagedThreadId == mainThreadId}";
                Debug.Log(s);
            }

            public void OnRewardVerify(bool rewardVerify, int rewardAmount, string rewardName, int rewardType = -1,
                float rewardPropose = -1)
            {
            }
        }

        /// <summary>
        /// Listener for the repeat-reward play; every handler is empty.
        /// </summary>
        private sealed class RewardAgainAdInteractionListener : IRewardAdInteractionListener
        {
            private AdMobComponent adMobComponent;

            public RewardAgainAdInteractionListener(AdMobComponent adMobComponent)
            {
                this.adMobComponent = adMobComponent;
            }

            public void OnAdShow()
            {
            }

            public void OnAdVideoBarClick()
            {
            }

            public void OnAdClose()
            {
            }

            public void OnVideoSkip()
            {
            }

            public void OnVideoComplete()
            {
            }

            public void OnVideoError()
            {
            }

            public void OnRewardVerify(bool rewardVerify, int rewardAmount, string rewardName)
            {
            }

            public void OnRewardVerify(bool rewardVerify, int rewardAmount, string rewardName, int rewardType = -1,
                float rewardPropose = -1)
            {
            }

            public void OnRewardArrived(bool isRewardValid, int rewardType, IRewardBundleModel extraInfo)
            {
            }
        }

        /// <summary>
        /// Download progress callbacks. The active, paused, failed and installed states are only
        /// logged together with whether they run on the Awake thread; idle and finished do nothing.
        /// </summary>
        private sealed class AppDownloadListener : IAppDownloadListener
        {
            private AdMobComponent adMobComponent;

            public AppDownloadListener(AdMobComponent adMobComponent)
            {
                this.adMobComponent = adMobComponent;
            }

            public void OnIdle()
            {
            }

            public void OnDownloadActive(long totalBytes, long currBytes, string fileName, string appName)
            {
                Debug.Log(
                    $"下载中，点击下载区域暂停  on main thread: {Thread.CurrentThread.ManagedThreadId == mainThreadId}");
            }

            public void OnDownloadPaused(long totalBytes, long currBytes, string fileName, string appName)
            {
                Debug.Log(
                    $"下载暂停，点击下载区域继续  on main thread: {Thread.CurrentThread.ManagedThreadId == mainThreadId} ");
            }

            public void OnDownloadFailed(long totalBytes, long currBytes, string fileName, string appName)
            {
                Debug.LogError(
                    $"下载失败，点击下载区域重新下载  on main thread: {Thread.CurrentThread.ManagedThreadId == mainThreadId}");
            }

            public void OnDownloadFinished(long totalBytes, string fileName, string appName)
            {
            }

            public void OnInstalled(string fileName, string appName)
            {
                Debug.Log(
                    $"安装完成，点击下载区域打开  on main thread: {Thread.CurrentThread.ManagedThreadId == mainThreadId}");
            }
        }

        #endregion
    }
}
