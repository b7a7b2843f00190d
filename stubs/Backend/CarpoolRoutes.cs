// Stand-in for the MelriFen backend's carpool routes (CarpoolApi): listings, requests to join
// them, and the chat between a passenger and the listing's driver.
using MelriFen.Api.Dto;
using MelriFen.Api.Dto.Enum;
using static MelriFen.Backend.Http;

namespace MelriFen.Backend;

/// <summary>
/// Registers the carpool endpoints on an authenticated route group and keeps all state in the
/// shared Store: listings, the join requests held on each listing, and one chat per listing and
/// passenger. Every change to a request's status goes through SetRequest, which posts a
/// status-change event into that passenger's chat, so the chat also serves as the request history.
/// Free seats are never stored; they are counted on each call as total seats minus accepted
/// requests, and joining, accepting and editing all check that count. A listing counts as upcoming
/// only while it is active and departs after the current UTC time, and departures are stored in
/// UTC. Fetching a chat's messages records when the user last read it, and the chat list uses that
/// time to mark unread messages from others.
/// </summary>
public static class CarpoolRoutes
{
    public static void MapCarpool(this RouteGroupBuilder auth, Store store)
    {
        Listing Find(int id) => store.Listings.FirstOrDefault(l => l.Id == id);
        bool Upcoming(Listing l) => l.Status == CarpoolStatus.Active && l.Item.DepartureAtDateTime > DateTime.UtcNow;
        // Empty for a user who has given no name (one made by sign-up), so a chat event always names its sender.
        string UserName(int id) => store.Users.FirstOrDefault(u => u.Id == id)?.FirstName ?? string.Empty;
        int Remaining(Listing l) => l.Item.TotalSeats - l.Requests.Count(r => r.Status == CarpoolRequestStatus.Accepted);

        CarpoolListingItemDto Item(User u, Listing l) => new()
        {
            Id = l.Id, AddressFrom = l.Item.AddressFrom, AddressTo = l.Item.AddressTo, DepartureAtDateTime = l.Item.DepartureAtDateTime,
            TotalSeats = l.Item.TotalSeats, RemainingSeats = Remaining(l), Price = l.Item.Price ?? 0, Status = l.Status,
            DriverName = l.DriverName, IsDriver = l.DriverId == u.Id, VehicleType = l.Item.VehicleType, VehicleDescription = l.Item.CarDescription,
        };

        Chat ChatOf(Listing l, int passengerId, bool create)
        {
            var chat = store.Chats.FirstOrDefault(c => c.ListingId == l.Id && c.PassengerId == passengerId);
            if (chat == null && create) store.Chats.Add(chat = new Chat { Id = store.NextId(), ListingId = l.Id, PassengerId = passengerId });
            return chat;
        }

        void Post(Chat chat, int? senderId, string text, Request statusOf = null)
        {
            var l = Find(chat.ListingId);
            chat.Messages.Add((senderId, senderId == null ? l.DriverName : UserName(senderId.Value), new CarpoolChatMessageItemDto
            {
                Message = text, SentAt = DateTimeOffset.UtcNow, EventType = statusOf == null ? CarpoolChatEventType.Message : CarpoolChatEventType.StatusChange,
                StatusChangedTo = statusOf?.Status, PassengerRequestId = statusOf?.Id, ListingId = l.Id, AddressFrom = l.Item.AddressFrom,
                AddressTo = l.Item.AddressTo, ListingDepartureDateTime = l.Item.DepartureAtDateTime,
            }));
        }

        void SetRequest(Request r, CarpoolRequestStatus status, int byUserId)
        {
            r.Status = status;
            Post(store.Chats.First(c => c.Id == r.ChatId), byUserId, null, r);
        }

        IResult Validate(User u, CarpoolCreateListingItemDto item)
        {
            if (!u.CarpoolAgreementAccepted) return Error("UserNotAgreedToRequiredAgreements", "Accept the carpool rules first.");
            if (item == null || string.IsNullOrWhiteSpace(item.AddressFrom) || string.IsNullOrWhiteSpace(item.AddressTo))
                return Error("CarpoolAddressRequired", "Both addresses are required.");
            if (item.TotalSeats < 1 || item.TotalSeats > 8) return Error("CarpoolSeatsInvalid", "Offer between 1 and 8 seats.");
            if (item.DepartureAtDateTime.ToUniversalTime() <= DateTime.UtcNow) return Error("CarpoolDepartureInPast", "The departure must be in the future.");
            return null;
        }

        auth.MapGet("api/Carpool/GetMainListings", (HttpContext c) =>
        {
            var u = U(c);
            var mine = store.Listings.Where(l => l.DriverId == u.Id || l.Requests.Any(r => r.PassengerId == u.Id
                && r.Status is CarpoolRequestStatus.Pending or CarpoolRequestStatus.Accepted or CarpoolRequestStatus.DriverCancelCarpool)).ToList();
            return Json(new CarpoolListingDto
            {
                ActiveListings = mine.Where(Upcoming).OrderBy(l => l.Item.DepartureAtDateTime).Select(l => Item(u, l)).ToList(),
                PastListings = mine.Where(l => !Upcoming(l)).OrderByDescending(l => l.Item.DepartureAtDateTime).Select(l => Item(u, l)).ToList(),
            });
        });
        auth.MapGet("api/Carpool/GetCurrentActiveListings", (HttpContext c) =>
            Json(store.Listings.Where(l => Upcoming(l) && Remaining(l) > 0).Select(l => Item(U(c), l))));
        auth.MapPost("api/Carpool/CreateListing", async (HttpContext c) =>
        {
            var u = U(c);
            var item = await Body<CarpoolCreateListingItemDto>(c);
            if (Validate(u, item) is { } invalid) return invalid;
            item.DepartureAtDateTime = item.DepartureAtDateTime.ToUniversalTime();
            store.Listings.Add(new Listing { Id = store.NextId(), DriverId = u.Id, DriverName = u.FirstName, Item = item });
            return Results.Ok();
        });
        auth.MapPost("api/Carpool/EditListing/{id:int}", async (HttpContext c, int id) =>
        {
            var u = U(c);
            var l = Find(id);
            if (l == null || l.DriverId != u.Id || !Upcoming(l)) return Error("CarpoolListingNotFound", "The listing was not found.");
            var item = await Body<CarpoolCreateListingItemDto>(c);
            if (Validate(u, item) is { } invalid) return invalid;
            if (item.TotalSeats < l.Item.TotalSeats - Remaining(l)) return Error("CarpoolSeatsInvalid", "More passengers are already accepted.");
            item.DepartureAtDateTime = item.DepartureAtDateTime.ToUniversalTime();
            l.Item = item;
            return Results.Ok();
        });
        auth.MapPost("api/Carpool/CancelListing/{id:int}", (HttpContext c, int id) =>
        {
            var u = U(c);
            var l = Find(id);
            if (l == null || l.DriverId != u.Id || l.Status != CarpoolStatus.Active) return Error("CarpoolListingNotFound", "The listing was not found.");
            l.Status = CarpoolStatus.Cancelled;
            foreach (var r in l.Requests.Where(r => r.Status is CarpoolRequestStatus.Pending or CarpoolRequestStatus.Accepted))
                SetRequest(r, CarpoolRequestStatus.DriverCancelCarpool, u.Id);
            return Results.Ok();
        });
        auth.MapGet("api/Carpool/GetListingDetails/{id:int}", (HttpContext c, int id) =>
        {
            var u = U(c);
            var l = Find(id);
            if (l == null) return Error("CarpoolListingNotFound", "The listing was not found.");
            var isDriver = l.DriverId == u.Id;
            return Json(new CarpoolDetailsDto
            {
                ChatToDriverId = isDriver ? null : ChatOf(l, u.Id, false)?.Id, AddressFrom = l.Item.AddressFrom, AddressTo = l.Item.AddressTo,
                DepartureDateTime = l.Item.DepartureAtDateTime, TotalSeats = l.Item.TotalSeats, RemainingSeats = Remaining(l),
                Price = l.Item.Price ?? 0, DriverName = l.DriverName, IsDriver = isDriver, VehicleType = l.Item.VehicleType,
                VehicleDescription = l.Item.CarDescription, Comment = l.Item.Comment,
                CarpoolStatus = l.Requests.LastOrDefault(r => r.PassengerId == u.Id)?.Status,
                Requests = l.Requests.Where(r => isDriver || r.PassengerId == u.Id).Select(r => new CarpoolRequestDto
                    { RequestId = r.Id, ChatId = r.ChatId, RequestStatus = r.Status, PassengerName = r.PassengerName }).ToList(),
            });
        });
        auth.MapPost("api/Carpool/RequestToJoinListing/{id:int}", (HttpContext c, int id) =>
        {
            var u = U(c);
            var l = Find(id);
            if (l == null || !Upcoming(l)) return Error("CarpoolListingNotFound", "The listing was not found.");
            if (!u.CarpoolAgreementAccepted) return Error("UserNotAgreedToRequiredAgreements", "Accept the carpool rules first.");
            if (l.DriverId == u.Id) return Error("CarpoolOwnListing", "You drive this listing.");
            if (l.Requests.Any(r => r.PassengerId == u.Id && r.Status is CarpoolRequestStatus.Pending or CarpoolRequestStatus.Accepted))
                return Error("CarpoolAlreadyRequested", "You have already asked to join.");
            if (Remaining(l) <= 0) return Error("CarpoolNoSeatsLeft", "There are no free seats left.");
            var chat = ChatOf(l, u.Id, true);
            var r = new Request { Id = store.NextId(), ChatId = chat.Id, PassengerId = u.Id, PassengerName = u.FirstName };
            l.Requests.Add(r);
            SetRequest(r, CarpoolRequestStatus.Pending, u.Id);
            return Results.Ok();
        });
        auth.MapPost("api/Carpool/CancelRequestToJoinListing/{id:int}", (HttpContext c, int id) =>
        {
            var u = U(c);
            var r = Find(id)?.Requests.LastOrDefault(x => x.PassengerId == u.Id && x.Status is CarpoolRequestStatus.Pending or CarpoolRequestStatus.Accepted);
            if (r == null) return Error("CarpoolRequestNotFound", "You have no request on this listing.");
            SetRequest(r, CarpoolRequestStatus.Canceled, u.Id);
            return Results.Ok();
        });
        IResult Decide(HttpContext c, int requestId, CarpoolRequestStatus status)
        {
            var u = U(c);
            var l = store.Listings.FirstOrDefault(x => x.Requests.Any(r => r.Id == requestId));
            var r = l?.Requests.First(x => x.Id == requestId);
            if (l == null || l.DriverId != u.Id) return Error("CarpoolRequestNotFound", "The request was not found.");
            if (r.Status is not (CarpoolRequestStatus.Pending or CarpoolRequestStatus.Accepted) || r.Status == status)
                return Error("CarpoolRequestNotPending", "The request is no longer open.");
            if (status == CarpoolRequestStatus.Accepted && Remaining(l) <= 0) return Error("CarpoolNoSeatsLeft", "There are no free seats left.");
            SetRequest(r, status, u.Id);
            return Results.Ok();
        }
        auth.MapPost("api/Carpool/AcceptRequestToJoinListing/{id:int}", (HttpContext c, int id) => Decide(c, id, CarpoolRequestStatus.Accepted));
        auth.MapPost("api/Carpool/RejectRequestToJoinListing/{id:int}", (HttpContext c, int id) => Decide(c, id, CarpoolRequestStatus.Rejected));

        bool InChat(User u, Chat chat) => chat.PassengerId == u.Id || Find(chat.ListingId).DriverId == u.Id;
        auth.MapGet("api/Carpool/GetChatList", (HttpContext c) =>
        {
            var u = U(c);
            return Json(store.Chats.Where(chat => InChat(u, chat)).Select(chat => new CarpoolChatListItemDto
            {
                Id = chat.Id, Name = chat.PassengerId == u.Id ? Find(chat.ListingId).DriverName : UserName(chat.PassengerId),
                HasUnreadMessages = chat.Messages.Any(m => m.SenderId != u.Id && m.Message.SentAt > chat.LastRead.GetValueOrDefault(u.Id)),
            }));
        });
        auth.MapGet("api/Carpool/GetChatMessages", (HttpContext c, int chatId, DateTimeOffset? updateDateTime) =>
        {
            var u = U(c);
            var chat = store.Chats.FirstOrDefault(x => x.Id == chatId);
            // A chat opened through a listing (its id) holds no messages until the first is sent there.
            if (chat == null && Find(chatId) != null) return Json(Array.Empty<CarpoolChatMessageItemDto>());
            if (chat == null || !InChat(u, chat)) return Error("CarpoolChatNotFound", "The chat was not found.");
            chat.LastRead[u.Id] = DateTimeOffset.UtcNow;
            return Json(chat.Messages.Where(m => updateDateTime == null || m.Message.SentAt > updateDateTime).Select(m => new CarpoolChatMessageItemDto
            {
                Sender = m.Sender, Message = m.Message.Message, SentAt = m.Message.SentAt, YouAreAuthor = m.SenderId == u.Id,
                EventType = m.Message.EventType, StatusChangedTo = m.Message.StatusChangedTo, PassengerRequestId = m.Message.PassengerRequestId,
                ListingId = m.Message.ListingId, AddressFrom = m.Message.AddressFrom, AddressTo = m.Message.AddressTo,
                ListingDepartureDateTime = m.Message.ListingDepartureDateTime,
            }));
        });
        auth.MapPost("api/Carpool/SendChatMessage", async (HttpContext c) =>
        {
            var u = U(c);
            var rq = await Body<CarpoolChatMessageChatRequestDto>(c);
            var chat = store.Chats.FirstOrDefault(x => x.Id == rq?.ChatId);
            if (chat == null || !InChat(u, chat)) return Error("CarpoolChatNotFound", "The chat was not found.");
            if (string.IsNullOrWhiteSpace(rq.Message)) return Error("CarpoolMessageEmpty", "The message is empty.");
            Post(chat, u.Id, rq.Message);
            return Results.Ok();
        });
        auth.MapPost("api/Carpool/SendChatMessageViaListing", async (HttpContext c) =>
        {
            var u = U(c);
            var rq = await Body<CarpoolChatMessageListingRequestDto>(c);
            var l = Find(rq?.ListingId ?? 0);
            if (l == null) return Error("CarpoolListingNotFound", "The listing was not found.");
            if (l.DriverId == u.Id) return Error("CarpoolOwnListing", "You drive this listing.");
            if (string.IsNullOrWhiteSpace(rq.Message)) return Error("CarpoolMessageEmpty", "The message is empty.");
            var chat = ChatOf(l, u.Id, true);
            Post(chat, u.Id, rq.Message);
            return Json(chat.Id);
        });
        auth.MapGet("api/Carpool/GetAgreements", (HttpContext c) =>
            Json(store.Agreements(U(c), store.Seed.CarpoolAgreements, U(c).CarpoolAgreementAccepted)));
        auth.MapPost("api/Carpool/AcceptAgreement", (HttpContext c) =>
        {
            U(c).CarpoolAgreementAccepted = true;
            return Results.Ok();
        });
    }
}
