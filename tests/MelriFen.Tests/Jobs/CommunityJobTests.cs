/*
 * Covers news, feedback and carpool through the Core services against the JobsHost backend. Each
 * test signs in first. The carpool test changes between a driver and a passenger by signing in
 * again, so the same service instance acts for whoever is signed in at the time.
 */
using MelriFen.Api.Dto;
using MelriFen.Api.Dto.Enum;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Business.Carpool;
using MelriFen.Core.Services.Business.Feedback;
using MvvmCross;
using Xunit;
using static MelriFen.Tests.Jobs.JobsHost;

namespace MelriFen.Tests.Jobs;

/// <summary>
/// News, feedback and carpool.
/// </summary>
[Collection("Jobs")]
public class CommunityJobTests(JobsHost host)
{
    private static T Get<T>() where T : class => Mvx.IoCProvider.Resolve<T>();

    [Fact]
    public async Task News_marked_read_is_listed_as_read_and_leaves_the_unread_count()
    {
        await host.SignIn();
        var news = Get<INewsService>();
        var list = (await news.GetAllSummaries(0, 20)).Result;
        // Every news item on the first page starts unread, so the unread count equals the number
        // of items on that page.
        Assert.Equal(list.News.Count, news.UnreadNewsCount);
        var unread = news.UnreadNewsCount;

        Ok(await news.MarkAsRead(list.News[0].Id));
        // Marking one item read lowers the count by exactly one, and the count stays there after
        // the list is fetched again.
        Assert.Equal(unread - 1, news.UnreadNewsCount);

        var again = (await news.GetAllSummaries(0, 20)).Result;
        Assert.True(again.News.Single(n => n.Id == list.News[0].Id).IsNewRead);
        Assert.Equal(unread - 1, news.UnreadNewsCount);
    }

    [Fact]
    public async Task Feedback_with_a_photo_reaches_the_backend()
    {
        await host.SignIn();
        var feedback = Get<IFeedbackService>();
        var photo = Path.Combine(Path.GetTempPath(), $"feedback-{Guid.NewGuid():N}.jpg");
        // The photo goes to a uniquely named temp file that is deleted right after AttachImage, so
        // Add uses only the reference AttachImage returned.
        await File.WriteAllBytesAsync(photo, new byte[] { 0xFF, 0xD8, 0xFF, 0xD9 });

        var image = await feedback.AttachImage(photo);
        File.Delete(photo);
        Ok(image);
        // With the reason chosen: "The car was dirty".
        Ok(await feedback.Add(new SubmitFeedbackDto { FeedbackId = 1, Rating = 2, Text = "Crumbs on the seat", Images = new() { image.Result } }));

        var sent = host.InStore(s => s.Feedback.Last());
        // The last feedback in the backend store must match every field sent, including the single
        // image reference.
        Assert.Equal((1, 2, "Crumbs on the seat", image.Result), (sent.FeedbackId, sent.Rating, sent.Text, sent.Images.Single()));
    }

    [Fact]
    public async Task Carpool_listing_is_joined_accepted_and_talked_over()
    {
        var carpool = Get<ICarpoolService>();
        var driver = await host.SignIn("Rūta");
        // Each user accepts the carpool agreement before creating or joining a listing.
        Ok(await carpool.AcceptAgreementAsync());
        Ok(await carpool.CreateListing(new CarpoolCreateListingItemDto
        {
            AddressFrom = "Vilnius", AddressTo = "Kaunas", DepartureAtDateTime = DateTime.UtcNow.AddHours(5), TotalSeats = 2, Price = 5,
        }));
        // The new listing must be the driver's only active one.
        var listing = Assert.Single((await carpool.GetMainlistings()).Result.ActiveListings);

        await host.SignIn("Jonas");
        Ok(await carpool.AcceptAgreementAsync());
        Assert.Contains((await carpool.GetCurrentActiveListings()).Result, l => l.Id == listing.Id);
        Ok(await carpool.RequestToJoinListing(listing.Id));
        // Joining gives the passenger a chat with the driver, whose id comes from the listing's
        // details.
        var chatId = (await carpool.GetListingDetails(listing.Id)).Result.ChatToDriverId!.Value;
        Ok(await carpool.SendChatMessage(chatId, "Can I bring a bag?"));

        // Signing in again as the driver makes the calls that follow act for the driver.
        Ok(await Get<IAuthorizeService>().LoginAsync(driver.FullPhone));
        var request = Assert.Single((await carpool.GetListingDetails(listing.Id)).Result.Requests);
        Ok(await carpool.AcceptRequestToJoinListing(request.RequestId));

        // Accepting the request takes one of the two seats, leaving one.
        Assert.Equal(1, (await carpool.GetListingDetails(listing.Id)).Result.RemainingSeats);
        var messages = (await carpool.GetChatMessages(request.ChatId!.Value, DateTimeOffset.MinValue)).Result;
        Assert.Contains(messages, m => m is { Message: "Can I bring a bag?", Sender: "Jonas", YouAreAuthor: false });
        // The last chat message records the request's change to Accepted.
        Assert.Equal(CarpoolRequestStatus.Accepted, messages.Last().StatusChangedTo);
    }
}
