/*
 * Maps one yes/no tracking choice onto Firebase Analytics consent, giving ad storage and analytics
 * storage the same granted or denied status. Any exception from the SDK is logged and becomes a
 * false result, and true means the consent call returned.
 */
using MelriFen.Core.Services.Internal.Platform;
using MelriFen.Core.Utils;
using Firebase.Analytics;

namespace MelriFen.Android.Services
{
    /// <summary>
    /// Sets firebase user consents based on whether they opt-in for tracking status
    /// </summary>
    public class FirebaseAnalyticsConsents : IFirebaseAnalyticsConsents
    {
        public bool SetConsents(bool isGranted)
        {
            try
            {
                var parameters = new Dictionary<FirebaseAnalytics.ConsentType, FirebaseAnalytics.ConsentStatus>
                {
                    { FirebaseAnalytics.ConsentType.AdStorage, isGranted ? FirebaseAnalytics.ConsentStatus.Granted : FirebaseAnalytics.ConsentStatus.Denied },
                    { FirebaseAnalytics.ConsentType.AnalyticsStorage, isGranted ? FirebaseAnalytics.ConsentStatus.Granted : FirebaseAnalytics.ConsentStatus.Denied }
                };
                
                // Both consent types are sent in a single call, so they change together.
                FirebaseAnalytics.GetInstance(global::Android.App.Application.Context).SetConsent(parameters);
                    
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return false;
            }
        }
    }
}
