/*
 * Sends each tracked event to Firebase Analytics and to the Facebook app events logger, each gated
 * by consent flags from the cookies service. TrackEvent first hands the event to the base tracker,
 * then resolves the cookies service and the Facebook logger lazily, because neither may be ready
 * when the tracker is built. Parameters are copied into Android bundles, and each target has its
 * own type mapping.
 */
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Runtime;
using MelriFen.Api.Enum;
using MelriFen.Core;
using MelriFen.Core.Services.Business.Cookies;
using MelriFen.Core.Utils;
using Com.Facebook.Appevents;
using Firebase.Analytics;
using MvvmCross;

namespace MelriFen.Android.Utils
{
    public class EventTracker : BaseEventTracker
    {
        private readonly FirebaseAnalytics _analytics;
        /// <summary>
        /// Resolved from the MvvmCross container on the first event rather than in the constructor,
        /// and reused after that.
        /// </summary>
        private ICookiesService _cookiesService;
        /// <summary>
        /// Stays null until MainView.Instance exists, since the logger is created from that
        /// activity.
        /// </summary>
        private AppEventsLogger _fbAppEventsLogger;

        public EventTracker()
        {
            _analytics = FirebaseAnalytics.GetInstance(Application.Context);
            if (MainView.Instance != null)
            {
                _fbAppEventsLogger = AppEventsLogger.NewLogger(MainView.Instance);
            }
        }
        protected override void TrackEvent(string name, Dictionary<string, object> parameters, EventClassificationEnum classification)
        {
            base.TrackEvent(name, parameters, classification);
            // Lazy resolution means the IoC container only has to be ready by the first event, not
            // when the tracker is built.
            if (_cookiesService == null)
            {
                _cookiesService = Mvx.IoCProvider.Resolve<ICookiesService>();
            }
               
            // Only Statistics events depend on the Google Analytics flag; every other
            // classification goes to Firebase regardless of consent.
            if(classification != EventClassificationEnum.Statistics || _cookiesService.IsGoogleAnalyticsEnabled)
                _analytics.LogEvent(name, GetBundleForFirebase(parameters));

            // Retries creating the Facebook logger on each event, so events can reach Facebook
            // once the main view exists.
            if (_fbAppEventsLogger == null && MainView.Instance != null)
            {
                _fbAppEventsLogger = AppEventsLogger.NewLogger(MainView.Instance);
            }

            if (_fbAppEventsLogger == null)
            {
                Logger.Info($"Event {name} not logged, because MainView.Instance is null");
            }

            // The Facebook flag is checked for every classification; the null-conditional call
            // drops the event silently when no logger could be created.
            if (_cookiesService.IsFacebookAppEventsEnabled)
            {
                _fbAppEventsLogger?.LogEvent(name, GetBundleForFacebook(parameters));
            }
        }
        /// <summary>
        /// Maps values by runtime type in the order bool, double, decimal, int, then string. A
        /// decimal 12.5m becomes the double 12.5, a long 5 becomes the string "5", and a null value
        /// is stored as a null string.
        /// </summary>
        private Bundle GetBundleForFirebase(Dictionary<string, object> parameters)
        {
            var bundle = new Bundle();
            if (parameters != null)
            {
                foreach (var key in parameters.Keys)
                {
                    var value = parameters[key];

                    if (value is bool)
                    {
                        bundle.PutBoolean(key, (bool)value);
                        continue;
                    }

                    if (value is double)
                    {
                        bundle.PutDouble(key, (double)value);
                        continue;
                    }

                    if (value is decimal)
                    {
                        bundle.PutDouble(key, decimal.ToDouble((decimal)value));
                        continue;
                    }

                    if (value is int)
                    {
                        bundle.PutInt(key, (int)value);
                        continue;
                    }

                    bundle.PutString(key, value?.ToString());
                }
            }

            return bundle;
        }

        /// <summary>
        /// Follows the Firebase mapping except that there is no bool branch, so true reaches
        /// Facebook as the string "True".
        /// </summary>
        private Bundle GetBundleForFacebook(Dictionary<string, object> parameters)
        {
            var bundle = new Bundle();

            if (parameters == null) return bundle;

            foreach (var key in parameters.Keys)
            {
                var value = parameters[key];

                if (value is double)
                {
                    bundle.PutDouble(key, (double)value);
                    continue;
                }

                if (value is decimal)
                {
                    bundle.PutDouble(key, decimal.ToDouble((decimal)value));
                    continue;
                }

                if (value is int)
                {
                    bundle.PutInt(key, (int)value);
                    continue;
                }

                bundle.PutString(key, value?.ToString());
            }

            return bundle;
        }
    }
}
