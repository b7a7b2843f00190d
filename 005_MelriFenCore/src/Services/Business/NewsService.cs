/*
 * Keeps the unread news count in step with the server and broadcasts it, along with fresh unread
 * items, over the messenger. Initialize subscribes once to the passcode flow, timer tick and auth
 * change messages. News is refreshed after the passcode flow, on every sixtieth tick, and at once
 * if the user is already logged in with a passcode. OnAppSleep drops the tick subscription until
 * the next passcode flow restores it.
 */
using System.Linq;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Interfaces;
using MelriFen.Api.Models;
using MelriFen.Core.Enum;
using MelriFen.Core.Messages;
using MelriFen.Core.Services.Internal;
using MelriFen.Core.Utils;
using MvvmCross.Plugin.Messenger;

namespace MelriFen.Core.Services.Business;

/// <summary>
/// Loads the news summaries once the user has passed the passcode and then every sixtieth timer
/// tick, keeps the unread count, and hands the unread news to the toasts.
/// </summary>
public class NewsService : INewsService
{
    private const int NewsPageSize = 20;

    private readonly ICommonService _commonService;
    private readonly INewsApi _newsApi;
    private MvxSubscriptionToken _passcodeFlowCompletedToken;
    private MvxSubscriptionToken _timerTickToken;
    private MvxSubscriptionToken _authStatusChangedToken;
    private int _unreadNewsCount;

    public NewsService(ICommonService commonService, INewsApi newsApi)
    {
        _commonService = commonService;
        _newsApi = newsApi;
    }

    public int UnreadNewsCount
    {
        get => _unreadNewsCount;
        private set
        {
            // Negative values are clamped to 0, so a decrement at 0 publishes 0 rather than -1.
            // Every set publishes, even when the value has not changed.
            _unreadNewsCount = value < 0 ? 0 : value;
            _commonService.Messenger.Publish(new UnreadNewsCountUpdatedMessage(this, _unreadNewsCount));
        }
    }

    public void Initialize()
    {
        // The passcode token doubles as the initialized flag, so a second call subscribes nothing
        // again.
        if (_passcodeFlowCompletedToken != null)
        {
            return;
        }

        _passcodeFlowCompletedToken = _commonService.Messenger.Subscribe<PasscodeFlowCompletedMessage>(_ => RefreshNews());
        _timerTickToken = _commonService.Messenger.Subscribe<TimerTickMessage>(OnTimerTick);
        _authStatusChangedToken = _commonService.Messenger.Subscribe<AuthStatusChangedMessage>(OnAuthStatusChanged);

        if (_commonService.AuthorizeService.Status == AuthStatus.LoggedInWithPasscode)
        {
            RefreshNews();
        }
    }

    /// <summary>
    /// Nothing is fetched while the app sleeps; the passcode flow on resume loads the news again.
    /// </summary>
    public void OnAppSleep()
    {
        _timerTickToken?.Dispose();
        _timerTickToken = null;
        _passcodeFlowCompletedToken?.Dispose();
        _passcodeFlowCompletedToken = _commonService.Messenger.Subscribe<PasscodeFlowCompletedMessage>(_ =>
        {
            // ??= subscribes only when no tick token exists, so repeated passcode flows after one
            // sleep do not stack tick handlers.
            _timerTickToken ??= _commonService.Messenger.Subscribe<TimerTickMessage>(OnTimerTick);
            RefreshNews();
        });
    }

    public async Task<ApiResponse> MarkAsRead(int newsId)
    {
        var response = await _newsApi.MarkAsRead(newsId);
        if (response.Success)
        {
            UnreadNewsCount--;
        }

        return response;
    }

    public async Task<ApiResponse<NewsItemDto>> FetchNewsDetails(int newsId, bool decreaseUnreadCount)
    {
        var response = await _newsApi.GetDetailsAsync(newsId);
        // The caller decides whether opening the details counts as reading, and the count drops
        // only on success.
        if (response.Success && decreaseUnreadCount)
        {
            UnreadNewsCount--;
        }

        return response;
    }

    public async Task<ApiResponse<NewsSummariesDto>> GetAllSummaries(int skip, int take)
    {
        var response = await _newsApi.GetAllSummariesAsync(skip, take);
        if (response.Success && response.Result != null)
        {
            // The server's count replaces the local one, undoing any drift left by local
            // decrements.
            UnreadNewsCount = response.Result.UnreadNewsCount;
        }

        return response;
    }

    private void OnTimerTick(TimerTickMessage message)
    {
        var state = message.Parameter;
        // Example: counters 60 and 120 trigger a refresh, while 0, 59 and any tick before app
        // start has finished do not.
        if (!state.IsAppStartFinished || state.Counter == 0 || state.Counter % 60 != 0)
        {
            return;
        }

        RefreshNews();
    }

    private void OnAuthStatusChanged(AuthStatusChangedMessage message)
    {
        if (message.Parameter == AuthStatus.LoggedOut)
        {
            UnreadNewsCount = 0;
        }
    }

    /// <summary>
    /// This method is async void, so the try/catch here is the only place its exceptions are
    /// caught; they are logged and dropped.
    /// </summary>
    private async void RefreshNews()
    {
        try
        {
            if (_commonService.AuthorizeService.Status != AuthStatus.LoggedInWithPasscode)
            {
                return;
            }

            var response = await GetAllSummaries(0, NewsPageSize);
            if (!response.Success || response.Result?.News == null)
            {
                return;
            }

            // Only unread items go into the message, and only from the first page of NewsPageSize
            // items.
            _commonService.Messenger.Publish(new NewsReceivedMessage(this, response.Result.News.Where(n => !n.IsNewRead).ToList()));
        }
        catch (Exception e)
        {
            Logger.Error(e);
        }
    }
}
