// Stand-in for Plugin.StoreReview: review requests go to the phone's app store (for now: printed).
using System;
using System.Threading.Tasks;

namespace Plugin.StoreReview
{
    public static class CrossStoreReview
    {
        public static StoreReviewImplementation Current { get; } = new();
    }

    public class StoreReviewImplementation
    {
        public void OpenStoreReviewPage(string appId) => Console.WriteLine($"[device] open store review page: {appId}");

        public Task RequestReview(bool testMode)
        {
            Console.WriteLine("[device] ask for an in-app review");
            return Task.CompletedTask;
        }
    }
}
