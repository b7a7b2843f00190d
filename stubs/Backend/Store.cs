// Stand-in for the MelriFen backend's database: the in-memory state behind the routes in Program.cs,
// filled from seed.json at start and changed by the calls.
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Security.Cryptography;
using MelriFen.Api.Dto;
using MelriFen.Api.Dto.Enum;
using MelriFen.Api.Enum;
using MelriFen.Api.Models;
using Microsoft.AspNetCore.SignalR;
using Microsoft.IdentityModel.Tokens;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MelriFen.Backend;

public class User
{
    public int Id;
    public string Phone, Email, FirstName, LastName, Password;
    public string Passcode, PasscodeResetCode;
    public int PasscodeFails;
    public DateTime? PasscodeRetry;
    public readonly HashSet<string> Devices = new();
    public readonly HashSet<string> Countries = new();
    public string DeviceCode, DeviceCodeFor;
    public string NewPhone, NewPhoneCode, PersonalAccountEmail, PersonalAccountCode;
    public string PushToken, Language = "en";
    public bool EmailConfirmed, AgreementsAccepted, CarpoolAgreementAccepted, RequestedDelete;
    public UserProfileDto Preferences = new() { AcceptsAdvertisingPush = false, AcceptsAdvertisingEmail = false, AcceptsAdvertisingSms = false };
    public AddressProfileDataDto Address = new();
    public DriverLicenseStatus? License, Dokobit; // Dokobit: the latest Smart-ID / Mobile-ID check
    public DateTime? LicenseValidUntil;
    public bool LicenseCheckStarted, IdentityCheckStarted, FaceCheckStarted, ActivationStoryOpened;
    public IdentityCheckStatus? IdentityCheck;
    public bool RequiresIdentityCheck;
    public DateTime IdentityReviewedAt; // a check set to pending is reviewed by then
    public IdentityCheckStatus? Identity =>
        IdentityCheck == IdentityCheckStatus.OnVerification && DateTime.UtcNow >= IdentityReviewedAt ? IdentityCheckStatus.Verified : IdentityCheck;
    public bool HasPersonalAccount = true;
    public readonly List<CreditCardDto> PersonalCards = new();
    public readonly List<CompanyAccount> Companies = new();
    /// <summary>The account the request's token signs in to: one of the companies, or null for the personal account.</summary>
    public CompanyAccount Company;
    public List<CreditCardDto> Cards => Company?.Cards ?? PersonalCards;
    public readonly Dictionary<string, bool> SebCards = new(); // uid -> the bank page was completed
    public double Wallet;
    public decimal Debt;
    public readonly List<UserDiscountDto> Discounts = new();
    public bool UseLoyaltyGifts = true;
    public double LoyaltyAccumulated;
    public readonly List<LoyaltyProgramGiftDto> Gifts = new();
    public readonly HashSet<int> NewsRead = new();
    public readonly Dictionary<int, DateTime> FreeTimeEnded = new(); // car id -> until when its reservation starts paid
    public Trip Trip;
    public readonly List<ReservationHistoryDto> History = new();
    public RadarModel Radar;
    public SubscriptionModel Subscription;
    public double? Latitude, Longitude;
    /// <summary>The accounts the switch lists, each under the name a sign-in to it is answered with (Username).</summary>
    public List<AccountInfoDto> Accounts =>
        (HasPersonalAccount ? new List<AccountInfoDto> { new() { Email = Email ?? FullPhone, IsCompany = false } } : new List<AccountInfoDto>())
        .Concat(Companies.Select(a => new AccountInfoDto { Email = a.Email, IsCompany = true, CompanyName = a.Company.CompanyName })).ToList();
    public int AccountId => Company?.Id ?? Id;
    public string Username => Company?.Email ?? Email ?? FullPhone;
    public string FullPhone => "+" + Phone;
    public string Name => FirstName;
}

/// <summary>A company's account of a user: signed in to by its own e-mail, with the company's cards.</summary>
public class CompanyAccount
{
    public int Id;
    public string Email;
    public CompanySearchDto Company;
    public readonly List<CreditCardDto> Cards = new();
}

/// <summary>A reservation of a car from Initialize to Stop.</summary>
public class Trip
{
    public ReservationDto Dto;
    public AssetStaticDataDto Car;
    public ServiceDto Service;
    public PricingPackageDto Package;
    public SubscriptionModel Subscription; // the subscription whose trip this is, if any
    public bool Franchise;
    public DateTime? ExtendedAt; // when the reservation was extended: the trip pays the extension's parking fee
    public DateTime ReservedAt = DateTime.UtcNow;
    public DateTime? StartedAt;
    public double StartLatitude, StartLongitude;
    public int IncludedMinutes => Subscription?.IncludedMinutes ?? Package?.IncludedMinutes ?? 0;
    public int IncludedKm => Subscription?.IncludedKm ?? Package?.IncludedKm ?? 0;
}

/// <summary>A trip's price so far in the parts its record lists: the package, minutes and kilometres, the top-up to the
/// minimal trip price, the extension's parking fee and the franchise.</summary>
public record TripPrice(int Minutes, int Meters, int Km, decimal Package, decimal Duration, decimal Distance, decimal MinTripFee, decimal ParkingFee, decimal FranchiseFee)
{
    public decimal Total => Package + Duration + Distance + MinTripFee + ParkingFee + FranchiseFee;
}

public class Seed
{
    [JsonProperty("app_settings")] public AppSettingsDto AppSettings;
    [JsonProperty("services")] public List<ServiceDto> Services;
    [JsonProperty("cars")] public List<AssetStaticDataDto> Cars;
    [JsonProperty("zones")] public JArray Zones;
    [JsonProperty("demand_areas")] public JArray DemandAreas;
    [JsonProperty("supply_areas")] public JArray SupplyAreas;
    [JsonProperty("news")] public List<NewsSeed> News;
    [JsonProperty("agreements")] public List<AgreementDto> Agreements;
    [JsonProperty("carpool_agreements")] public List<AgreementDto> CarpoolAgreements;
    [JsonProperty("additional_fees")] public List<AdditionalFeesDto> AdditionalFees;
    [JsonProperty("fuel_cards")] public List<FuelCardsDto> FuelCards;
    [JsonProperty("feedback_reasons")] public ReasonsDto FeedbackReasons;
    [JsonProperty("help_articles")] public IntercomHelpArticlesDto HelpArticles;
    [JsonProperty("story_pages")] public List<StoryGroup> StoryPages;
    [JsonProperty("companies")] public List<CompanySearchDto> Companies;
    [JsonProperty("discount_codes")] public List<UserDiscountDto> DiscountCodes;
    [JsonProperty("loyalty_levels")] public List<LoyaltyProgramLevelDto> LoyaltyLevels;
    [JsonProperty("pricing_packages")] public Dictionary<int, List<PricingPackageDto>> PricingPackages;
    [JsonProperty("deposit_offers")] public List<DepositOffer> DepositOffers;
    [JsonProperty("places")] public List<Place> Places;
    [JsonProperty("countries")] public List<Country> Countries;
    [JsonProperty("relocations")] public List<Relocation> Relocations;
    [JsonProperty("users")] public List<SeedUser> Users;
    [JsonProperty("subscription_plans")] public List<SubscriptionPlan> SubscriptionPlans;
    [JsonProperty("carpool_listings")] public List<CarpoolSeed> CarpoolListings;
    /// <summary>The translation files, by language: translations/LANGUAGE.json.</summary>
    [JsonIgnore] public Dictionary<string, JArray> Translations;
}

/// <summary>A user in a state that no action in the app leads into; signed in by phone like any other.</summary>
public class SeedUser
{
    public string Phone, Email, FirstName, LastName, Card, CompanyCode, CompanyEmail;
    public AddressProfileDataDto Address;
    public decimal Debt;
    public int? DaysUntilMinimumAge;
    public bool RequiresIdentityCheck;
    public SubscriptionModel Subscription;
    public int SubscriptionDaysLeft;
}

public class SubscriptionPlan
{
    public string Title, Categories;
    public int Trips, IncludedMinutes, IncludedKm;
    public decimal Price;
}

public class NewsSeed : NewsItemDto
{
    [JsonProperty] public DateTime CreatedAt;
    [JsonProperty] public string ShortDescription;
    [JsonProperty] public bool? IsStartup;
}

public class StoryGroup
{
    public int Id;
    public string Type;
    public List<StoryPageDto> Pages;
}

public class Country : AppCountry
{
    [JsonIgnore] public bool MobileId;
    [JsonProperty("MobileId")] private bool MobileIdSeed { set => MobileId = value; }
}

/// <summary>A priced drive of a car from one city to another, with its package.</summary>
public class Relocation
{
    public int Id;
    public string IconUri, StartCity, FinishCity;
    public PricingPackageDto Package;
    public double DefaultPackagePrice;
}

public class Place
{
    [JsonProperty("place_id")] public string PlaceId;
    [JsonProperty("terms")] public List<string> Terms;
    [JsonProperty("city")] public bool City;
    [JsonProperty("lat")] public double Latitude;
    [JsonProperty("lng")] public double Longitude;
}

public class CarpoolSeed : CarpoolCreateListingItemDto
{
    public string DriverName;
    public int DepartureInHours;
}

public class Listing
{
    public int Id;
    public int? DriverId; // null: a seeded listing of another driver
    public string DriverName;
    public CarpoolCreateListingItemDto Item;
    public CarpoolStatus Status = CarpoolStatus.Active;
    public readonly List<Request> Requests = new();
}

public class Request
{
    public int Id, ChatId, PassengerId;
    public string PassengerName;
    public CarpoolRequestStatus Status = CarpoolRequestStatus.Pending;
}

public class Chat
{
    public int Id, ListingId, PassengerId;
    public readonly List<(int? SenderId, string Sender, CarpoolChatMessageItemDto Message)> Messages = new();
    public readonly Dictionary<int, DateTimeOffset> LastRead = new();
}

public class Store
{
    public const int AccessTokenSeconds = 3600, PasscodeTokenSeconds = 1800, FreeReservationMinutes = 15, ReviewSeconds = 10, RadarCheckSeconds = 1, MinimumAgeYears = 21;
    public readonly Seed Seed;
    public readonly List<User> Users = new();
    public readonly Dictionary<string, (string Code, bool Confirmed, DateTime Started)> Registrations = new();
    public readonly Dictionary<string, (int UserId, int? CompanyId, DateTime Expires)> AccessTokens = new();
    public readonly Dictionary<string, (int UserId, DateTime Expires)> PasscodeTokens = new();
    public readonly Dictionary<string, (int UserId, int? CompanyId)> RefreshTokens = new();
    public readonly Dictionary<string, string> EmailConfirmations = new(); // token -> email
    public readonly HashSet<string> ValdalorTokens = new();
    // Valdalor's sandbox: the identifications opened (id -> whose, what it checks, whether the phone's SDK handed it in).
    public readonly Dictionary<string, (int? UserId, string Check, bool Completed)> Identifications = new();
    public readonly List<Listing> Listings = new();
    public readonly List<Chat> Chats = new();
    public readonly List<SubmitFeedbackDto> Feedback = new();
    public readonly List<string> FeedbackImages = new();
    public DateTime TranslationsUpdated = DateTime.UtcNow;
    public IHubContext<MainHub> Hub;
    /// <summary>Requests and hub joins take turns on the state.</summary>
    public readonly SemaphoreSlim Gate = new(1, 1);
    private int _nextId = 1;
    private readonly SymmetricSecurityKey _key = new(RandomNumberGenerator.GetBytes(32));

    public Store(string seedPath)
    {
        Seed = JsonConvert.DeserializeObject<Seed>(File.ReadAllText(seedPath));
        Seed.Translations = Directory.GetFiles(Path.Combine(Path.GetDirectoryName(seedPath), "translations"), "*.json")
            .ToDictionary(Path.GetFileNameWithoutExtension, f => JArray.Parse(File.ReadAllText(f)));
        // A service answers the prices of its default tariff, the package its PackageId names.
        foreach (var s in Seed.Services)
            if (Seed.PricingPackages.GetValueOrDefault(s.Id)?.FirstOrDefault(p => p.PackageId == s.PackageId) is { } tariff)
                (s.PackageTimePrice, s.PackageKmPrice, s.MinimalTripPrice, s.DefaultPackageBasePrice) =
                    ((decimal)tariff.ExtraMinutePrice, (decimal)tariff.ExtraKmPrice, (decimal)tariff.MinimalTripPrice, (decimal?)tariff.BasePrice);
        foreach (var s in Seed.Users)
        {
            var u = new User
            {
                Id = NextId(), Phone = s.Phone, Email = s.Email, FirstName = s.FirstName, LastName = s.LastName, Address = s.Address,
                HasPersonalAccount = s.Email != null, EmailConfirmed = true, AgreementsAccepted = true, ActivationStoryOpened = true, License = DriverLicenseStatus.Approved,
                LicenseValidUntil = DateTime.UtcNow.Date.AddYears(5), Debt = s.Debt, RequiresIdentityCheck = s.RequiresIdentityCheck, Subscription = s.Subscription,
            };
            if (s.DaysUntilMinimumAge is { } days) u.Preferences.DateOfBirth = DateTime.UtcNow.Date.AddYears(-MinimumAgeYears).AddDays(days);
            if (u.Subscription != null) u.Subscription.ValidUntil = DateTimeOffset.UtcNow.AddDays(s.SubscriptionDaysLeft);
            if (s.CompanyCode != null)
                u.Companies.Add(new CompanyAccount { Id = NextId(), Email = s.CompanyEmail, Company = Seed.Companies.First(c => c.CompanyCode == s.CompanyCode) });
            // A user without a personal account has the card on the company's account.
            var company = u.HasPersonalAccount ? null : u.Companies.FirstOrDefault();
            (company?.Cards ?? u.PersonalCards).Add(new CreditCardDto
            {
                Id = NextId(), Name = s.Card, ValidTo = DateTime.UtcNow.Date.AddYears(3), Default = true, Type = CreditCardType.Visa,
                Owner = company == null ? CreditCardOwnerType.Personal : CreditCardOwnerType.Business, CompanyName = company?.Company.CompanyName,
            });
            Users.Add(u);
        }
        foreach (var s in Seed.CarpoolListings)
        {
            Listings.Add(new Listing { Id = NextId(), DriverName = s.DriverName, Item = s });
            s.DepartureAtDateTime = DateTime.UtcNow.AddHours(s.DepartureInHours);
        }
    }

    public int NextId() => _nextId++;

    /// <summary>Opens an identification in Valdalor's sandbox; its id is the token the phone's SDK runs with.</summary>
    public string StartIdentification(int? userId, string check)
    {
        var id = Guid.NewGuid().ToString("N");
        Identifications[id] = (userId, check, false);
        return id;
    }

    public static string NewCode() => RandomNumberGenerator.GetInt32(100000, 1000000).ToString();

    public static void Print(string text) => Console.WriteLine("[backend] " + text);

    public User FindUser(string phoneOrEmail)
    {
        if (string.IsNullOrEmpty(phoneOrEmail)) return null;
        var digits = new string(phoneOrEmail.Where(char.IsDigit).ToArray());
        return Users.FirstOrDefault(u => string.Equals(u.Email, phoneOrEmail, StringComparison.OrdinalIgnoreCase)
                                         || u.Companies.Any(a => string.Equals(a.Email, phoneOrEmail, StringComparison.OrdinalIgnoreCase))
                                         || (!phoneOrEmail.Contains('@') && digits.Length > 0 && u.Phone == digits));
    }

    /// <summary>The account a sign-in by this name opens: the company whose e-mail it is, else the personal
    /// account, or the first company for a user who has no personal one.</summary>
    public static CompanyAccount CompanyFor(User u, string phoneOrEmail) =>
        u.Companies.FirstOrDefault(a => string.Equals(a.Email, phoneOrEmail, StringComparison.OrdinalIgnoreCase))
        ?? (u.HasPersonalAccount ? null : u.Companies.FirstOrDefault());

    // ---- tokens -------------------------------------------------------------------------------

    /// <summary>The access token is a JWT: the client reads a claim per country holding {"userId":…}. It signs in
    /// to the user's account set in Company.</summary>
    public UserDto IssueTokens(User u, string country)
    {
        if (country is "LT" or "LV" or "EE") u.Countries.Add(country);
        if (u.Countries.Count == 0) u.Countries.Add("LT");
        var claims = new List<Claim> { new("sub", u.AccountId.ToString()) };
        claims.AddRange(u.Countries.Select(c => new Claim(c, JsonConvert.SerializeObject(new { userId = u.AccountId.ToString() }))));
        var expires = DateTime.UtcNow.AddSeconds(AccessTokenSeconds);
        var jwt = new JwtSecurityToken("melrifen-backend", "melrifen-app", claims, DateTime.UtcNow, expires,
            new SigningCredentials(_key, SecurityAlgorithms.HmacSha256));
        var access = new JwtSecurityTokenHandler().WriteToken(jwt);
        var refresh = Convert.ToHexString(RandomNumberGenerator.GetBytes(24));
        AccessTokens[access] = (u.Id, u.Company?.Id, expires);
        RefreshTokens[refresh] = (u.Id, u.Company?.Id);
        return new UserDto
        {
            Token = access, RefreshToken = refresh, UserId = u.AccountId.ToString(), Username = u.Username, ExpiresIn = AccessTokenSeconds,
            Name = u.FirstName, IsCompany = u.Company != null, CompanyName = u.Company?.Company.CompanyName, Accounts = u.Accounts.ToArray(),
            PassCodeNeeded = u.Passcode != null,
        };
    }

    public User UserByAccessToken(string authorization)
    {
        if (authorization == null || !authorization.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase)) return null;
        var token = authorization[7..].Trim();
        if (!AccessTokens.TryGetValue(token, out var t)) return null;
        if (t.Expires < DateTime.UtcNow) { AccessTokens.Remove(token); return null; }
        var u = Users.FirstOrDefault(x => x.Id == t.UserId);
        if (u != null) u.Company = u.Companies.FirstOrDefault(a => a.Id == t.CompanyId);
        return u;
    }

    public bool PasscodeTokenValid(User u, string token) =>
        token != null && PasscodeTokens.TryGetValue(token, out var t) && t.UserId == u.Id && t.Expires > DateTime.UtcNow;

    public void Logout(User u)
    {
        foreach (var k in AccessTokens.Where(t => t.Value.UserId == u.Id).Select(t => t.Key).ToList()) AccessTokens.Remove(k);
        foreach (var k in PasscodeTokens.Where(t => t.Value.UserId == u.Id).Select(t => t.Key).ToList()) PasscodeTokens.Remove(k);
        foreach (var k in RefreshTokens.Where(t => t.Value.UserId == u.Id).Select(t => t.Key).ToList()) RefreshTokens.Remove(k);
    }

    // ---- hub ----------------------------------------------------------------------------------

    public void Send(User u, string type, string message) =>
        Hub?.Clients.Group(MainHub.Group(u.Id)).SendAsync(MainHub.Method, type, message ?? string.Empty);

    // ---- profile ------------------------------------------------------------------------------

    public LoyaltyProgramLevelDto Level(User u) =>
        Seed.LoyaltyLevels.Where(l => l.Threshold <= u.LoyaltyAccumulated).OrderBy(l => l.Threshold).LastOrDefault();

    public LoyaltyProgramBasicInformationDto Loyalty(User u) => new()
    {
        CurrentLevelId = Level(u)?.Id, AccumulatedAmount = u.LoyaltyAccumulated, AllLoyaltyLevels = Seed.LoyaltyLevels,
        EndOfLoyaltyPeriod = new DateTime(DateTime.UtcNow.Year, 12, 31, 23, 59, 59, DateTimeKind.Utc),
    };

    public IEnumerable<UserDiscountDto> ValidDiscounts(User u) => u.Discounts.Where(d => d.Valid && d.ValidTo > DateTime.UtcNow);

    /// <summary>Finished trips recent enough to look for belongings left in the car, the latest first.</summary>
    public IEnumerable<ReservationHistoryDto> BelongingsTrips(User u) => u.History.Where(h => h.ReservationStatus == ReservationStatus.Finished
        && h.EndDateTime > DateTimeOffset.UtcNow.AddHours(-Seed.AppSettings.ForgotBelongingsAvailabilityHours));

    public ProfileDataDto Profile(User u)
    {
        var discounts = ValidDiscounts(u).ToList();
        var p = new ProfileDataDto
        {
            IsCompany = u.Company != null, CompanyName = u.Company?.Company.CompanyName, Name = u.FirstName, UserLastName = u.LastName,
            UserEmail = u.Company?.Email ?? u.Email, PhoneNumber = u.FullPhone,
            StreetAddress = u.Address.StreetAddress, EmailConfirmed = u.EmailConfirmed,
            DriversLicenseStatus = u.License, DriverLicenseValidUntil = u.LicenseValidUntil,
            // Documents can be handed in while the licence is neither approved nor under check, or an identity check is due.
            AllowToAddDriversLicense = u.License is not (DriverLicenseStatus.Approved or DriverLicenseStatus.Pending)
                                       || u.RequiresIdentityCheck && u.Identity is not (IdentityCheckStatus.OnVerification or IdentityCheckStatus.Verified),
            NeedToAddDriverLicense = u.License != DriverLicenseStatus.Approved,
            NeedToAddCC = u.Cards.Count == 0, IsInDebt = u.Debt > 0, DebtAmount = u.Debt,
            ReferralCode = "REF" + u.Id, ReferralValueSize = 5, NeedToConfirmRules = !u.AgreementsAccepted,
            AcceptsAdvertisingPush = u.Preferences.AcceptsAdvertisingPush ?? false,
            AcceptsAdvertisingEmail = u.Preferences.AcceptsAdvertisingEmail ?? false,
            AcceptsAdvertisingSms = u.Preferences.AcceptsAdvertisingSms ?? false,
            AcceptsPartnerAdvertisingPush = u.Preferences.AcceptsPartnerAdvertisingPush,
            AcceptsPartnerAdvertisingEmail = u.Preferences.AcceptsPartnerAdvertisingEmail,
            AcceptsAppsflyerTracking = u.Preferences.AcceptsAppflyerTracking,
            MyBeeData = new MyBeeDataDto { HasRent = u.Trip != null }, HasRequestedDelete = u.RequestedDelete,
            LoyaltyProgramInfo = Loyalty(u),
            DiscountTotalMoney = discounts.Sum(d => d.Value ?? 0), DiscountTotalKm = discounts.Sum(d => d.FreeKm ?? 0),
            DiscountTotalMinutes = discounts.Sum(d => d.FreeMinutes ?? 0), IdentityCheckStatus = u.Identity, RequiresIdentityCheck = u.RequiresIdentityCheck,
            DaysUntilMinimumAge = u.Preferences.DateOfBirth is { } born ? Math.Max(0, (born.Date.AddYears(MinimumAgeYears) - DateTime.UtcNow.Date).Days) : null,
            RecentlyUsedVehicles = BelongingsTrips(u).Select(h => h.VehicleId).Distinct().Reverse().ToList(), // the latest last
            LatestReservationIdForBelongings = BelongingsTrips(u).FirstOrDefault()?.Id,
        };
        // The story of an activated account is shown once the account is complete, until the app says it was opened.
        p.ShowAccountActivationStory = !u.ActivationStoryOpened && !p.NeedToAddCC && !p.NeedToAddDriverLicense && u.EmailConfirmed
                                       && !string.IsNullOrEmpty(u.Address.StreetAddress);
        return p;
    }

    public List<AgreementDto> Agreements(User u, List<AgreementDto> list, bool accepted) => list.Select(a => new AgreementDto
    {
        Title = a.Title, Url = a.Url, AgreeActionLabel = a.AgreeActionLabel, AgreementType = a.AgreementType,
        EnforcementDateTime = a.EnforcementDateTime, Confirmed = u != null && accepted,
    }).ToList();

    // ---- cars and zones -----------------------------------------------------------------------

    public ServiceDto Service(int id) => Seed.Services.FirstOrDefault(s => s.Id == id);

    /// <summary>A package of the user's own minutes and kilometres costs 80% of paying as you go for them.</summary>
    public PricingPackageDto CustomPackage(ServiceDto s, int minutes, int km) => new()
    {
        PackageId = NextId(), IncludedMinutes = minutes, IncludedKm = km,
        PurchasePrice = Math.Round(0.8m * (s.PricePerMinute * minutes + (decimal)s.PriceAdditionalKilometer * km), 2),
        ExtraMinutePrice = (double)s.PricePerMinute, ExtraKmPrice = s.PriceAdditionalKilometer,
        Titles = new LanguageItemDto { EnglishValue = $"{minutes} min / {km} km" },
    };

    /// <summary>The user's subscription when it covers a trip of the service: the personal account, trips left,
    /// still valid, the service's category among its own, and a default card that is not a business card.</summary>
    public static SubscriptionModel SubscriptionFor(User u, ServiceDto service) =>
        u.Company == null && u.Subscription is { RemainingTrips: > 0 } s && s.ValidUntil > DateTimeOffset.UtcNow && service != null
        && s.AvailableCategories?.Contains(service.ServiceCategory) == true
        && (u.Cards.FirstOrDefault(c => c.Default) ?? u.Cards.FirstOrDefault())?.Owner != CreditCardOwnerType.Business ? s : null;

    /// <summary>SubscriptionInit's payload: the personal account's subscription while it is valid, else empty.</summary>
    public static string SubscriptionJson(User u) =>
        u.Company == null && u.Subscription?.ValidUntil > DateTimeOffset.UtcNow ? JsonConvert.SerializeObject(u.Subscription) : string.Empty;

    public bool CarTaken(AssetStaticDataDto car) => Users.Any(u => u.Trip?.Car == car);

    public IEnumerable<AssetStaticDataDto> FreeCars() => Seed.Cars.Where(c => !CarTaken(c));

    public static double Meters(double lat1, double lon1, double lat2, double lon2)
    {
        double R(double x) => x * Math.PI / 180;
        var a = Math.Pow(Math.Sin(R(lat2 - lat1) / 2), 2) + Math.Cos(R(lat1)) * Math.Cos(R(lat2)) * Math.Pow(Math.Sin(R(lon2 - lon1) / 2), 2);
        return 6371000 * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
    }

    /// <summary>Whether the point lies in the zone's GeoJSON Polygon or MultiPolygon (outer rings, ray casting).</summary>
    public static bool InZone(JToken zone, double lat, double lon)
    {
        var geo = zone["GeographyPolygons"];
        if (geo == null || geo.Type == JTokenType.Null) return false;
        var polygons = (string)geo["type"] == "MultiPolygon" ? geo["coordinates"].Children() : new[] { geo["coordinates"] }.AsEnumerable();
        foreach (var polygon in polygons)
        {
            var ring = polygon[0].Select(p => (Lon: (double)p[0], Lat: (double)p[1])).ToList();
            var inside = false;
            for (int i = 0, j = ring.Count - 1; i < ring.Count; j = i++)
                if ((ring[i].Lat > lat) != (ring[j].Lat > lat)
                    && lon < (ring[j].Lon - ring[i].Lon) * (lat - ring[i].Lat) / (ring[j].Lat - ring[i].Lat) + ring[i].Lon)
                    inside = !inside;
            if (inside) return true;
        }
        return false;
    }

    public IEnumerable<JToken> ZonesForService(ServiceDto service) =>
        Seed.Zones.Where(z => z["ServiceTypes"] is not JArray types || types.Count == 0 || types.Any(t => (int)t == (int)service.ServiceType));

    // ---- reservations and trips ---------------------------------------------------------------

    /// <summary>What keeps the user from reserving a car, if anything.</summary>
    public (string Key, string Message)? ReserveBlock(User u) =>
        u.Debt > 0 ? ("InvoiceNotPaid", "Pay for your previous trips first.")
        : u.License != DriverLicenseStatus.Approved ? ("NoDriversLicenseProvided", "Add your driver's license first.")
        : u.Cards.Count == 0 ? ("NoCreditCardProvided", "Add a payment card first.")
        : null;

    public Trip Reserve(User u, AssetStaticDataDto car, PricingPackageDto package, bool franchise, ReservationStatus status)
    {
        var trip = new Trip
        {
            Car = car, Service = Service(car.ServiceId), Package = package, Franchise = franchise,
            StartLatitude = car.Latitude, StartLongitude = car.Longitude,
        };
        // A trip on the service's default tariff is one of the user's subscription trips when the subscription covers it.
        if (package == null || package.IsDefaultTariff) trip.Subscription = SubscriptionFor(u, trip.Service);
        trip.Dto = new ReservationDto
        {
            Id = NextId(), AssetId = car.Id, ServiceId = car.ServiceId, PricingPackageId = package?.PackageId,
            Make = car.Make, Model = car.Model, NumberPlate = car.LicensePlate, Picture = car.Image2dUri ?? car.ImageUri,
            Price = trip.Service?.PricePerMinute ?? 0, Latitude = car.Latitude, Longitude = car.Longitude,
            IsCargo = trip.Service?.ServiceType is ServiceType.Cargo or ServiceType.ElectricCargo,
            IsElectric = trip.Service?.ServiceType is ServiceType.ElectricCar or ServiceType.ElectricCargo,
            StartAddress = car.Address, IsLocked = true, FuelLevel = car.FuelLevel, FuelCapacity = car.FuelCapacity,
            FuelConsumption = car.AverageFuelConsumption, UsesPackagePricing = package != null, IsFranchisePurchased = franchise,
            IsAutomatic = car.Automatic, IsFirstTrip = u.History.Count == 0, SubscriptionUsed = trip.Subscription != null,
            FreeMileageLeftPurchased = trip.IncludedKm * 1000, FreeTimePurchased = TimeSpan.FromMinutes(trip.IncludedMinutes),
        };
        u.Trip = trip;
        SetStatus(u, status);
        if (status == ReservationStatus.InUse) StartTrip(u);
        return trip;
    }

    public void SetStatus(User u, ReservationStatus status)
    {
        u.Trip.Dto.ReservationStatusRaw = status;
        if (status is ReservationStatus.ReservedExtended or ReservationStatus.InUseExtended) u.Trip.ExtendedAt ??= DateTime.UtcNow;
        Print($"reservation {u.Trip.Dto.Id} of user {u.Id} is {status}");
    }

    public void StartTrip(User u)
    {
        u.Trip.StartedAt ??= DateTime.UtcNow;
        u.Trip.Dto.IsLocked = false;
        // A trip started from an extended reservation is in use as any other (the app reads a trip under InUse alone);
        // the extension's fee stays on it through ExtendedAt.
        if (u.Trip.Dto.ReservationStatusRaw is ReservationStatus.Reserved or ReservationStatus.ReservedExtended) SetStatus(u, ReservationStatus.InUse);
    }

    /// <summary>Price of the trip so far: the package (none on a subscription trip), then minutes and kilometres over
    /// what the package or subscription covers at its prices (else the service's), on pay as you go topped up to the
    /// tariff's minimal trip price, plus the extension's parking fee and the franchise. Without the subscription: what
    /// the trip costs on pay as you go.</summary>
    public TripPrice Price(Trip t, double lat, double lon, bool withSubscription = true)
    {
        var minutes = t.StartedAt == null ? 0 : (int)Math.Ceiling((DateTime.UtcNow - t.StartedAt.Value).TotalMinutes);
        var meters = (int)Math.Round(Meters(t.StartLatitude, t.StartLongitude, lat, lon));
        var km = (int)Math.Round(meters / 1000d);
        var kmPrice = (decimal)(t.Service?.PriceAdditionalKilometer ?? 0);
        var subscription = withSubscription ? t.Subscription : null;
        var (includedMinutes, includedKm) = withSubscription ? (t.IncludedMinutes, t.IncludedKm) : (t.Package?.IncludedMinutes ?? 0, t.Package?.IncludedKm ?? 0);
        var started = t.StartedAt != null; // a reservation given up before the trip costs only its extension
        var duration = started ? Math.Max(0, minutes - includedMinutes) * (t.Package != null ? (decimal)t.Package.ExtraMinutePrice : t.Service?.PricePerMinute ?? 0) : 0;
        var distance = started ? Math.Max(0, km - includedKm) * (t.Package != null ? (decimal)t.Package.ExtraKmPrice : kmPrice) : 0;
        var minimal = started && subscription == null && t.Package is null or { IsDefaultTariff: true } ? t.Service?.MinimalTripPrice ?? 0 : 0;
        return new TripPrice(minutes, meters, km, started && subscription == null ? t.Package?.PurchasePrice ?? 0 : 0, duration, distance,
            Math.Max(0, minimal - duration - distance),
            t.ExtendedAt != null ? Seed.AppSettings.ParkingFeeMin : 0,
            t.Franchise && started ? t.Service?.FranchisePrice ?? 0 : 0);
    }

    public CurrentPricingDto Pricing(User u)
    {
        var t = u.Trip;
        var price = Price(t, u.Latitude ?? t.Car.Latitude, u.Longitude ?? t.Car.Longitude);
        ReservationPricingPackageDto P(PricingPackageDto p) => new()
        {
            Title = p.Titles?.EnglishValue, Description = p.Descriptions?.EnglishValue, IsTariff = p.IsDefaultTariff,
            PurchasePrice = p.PurchasePrice, MinutePrice = (decimal)p.ExtraMinutePrice, KmPrice = (decimal)p.ExtraKmPrice,
            HourPrice = (decimal?)p.ExtraHourPrice, DayPrice = (decimal?)p.ExtraDayPrice,
        };
        var packages = Seed.PricingPackages.GetValueOrDefault(t.Car.ServiceId) ?? new();
        return new CurrentPricingDto
        {
            TotalPrice = price.Total, TripDuration = TimeSpan.FromMinutes(price.Minutes), TripMileage = price.Km,
            FreeMileageLeft = Math.Max(0, t.IncludedKm - price.Km),
            FreeTimeLeft = TimeSpan.FromMinutes(Math.Max(0, t.IncludedMinutes - price.Minutes)),
            CurrentPackage = t.Package == null ? null : P(t.Package), AllPackages = packages.Select(P).ToList(),
            IsFranchisePurchased = t.Franchise,
        };
    }

    /// <summary>Ends the reservation: the car is parked where it stopped, the price is paid (discounts, gifts,
    /// wallet, then the default card, else it stays as debt) and the trip goes to the history.</summary>
    public ReservationHistoryDto Stop(User u, double lat, double lon)
    {
        var t = u.Trip;
        if (t.StartedAt == null) (lat, lon) = (t.Car.Latitude, t.Car.Longitude);
        var parts = Price(t, lat, lon);
        var (price, minutes, km) = (parts.Total, parts.Minutes, parts.Km);
        var before = (double)price;
        var discounts = new List<UserDiscountDto>();
        foreach (var d in ValidDiscounts(u).Where(d => d.Value > 0).ToList())
        {
            if (price <= 0) break;
            var used = Math.Min(price, d.Value.Value);
            price -= used;
            d.Value -= used;
            if (d.Value <= 0) d.Valid = false;
            discounts.Add(new UserDiscountDto { Id = d.Id, Name = d.Name, Value = used, ValidTo = d.ValidTo, Valid = d.Valid,
                CouponType = d.CouponType, IsVoucher = d.IsVoucher, DiscountSource = d.DiscountSource });
        }
        if (u.UseLoyaltyGifts)
            foreach (var g in u.Gifts.Where(g => g.ValidTo > DateTime.UtcNow && g.RemainingValue > 0))
            {
                if (price <= 0) break;
                var used = Math.Min((double)price, g.RemainingValue);
                price -= (decimal)used;
                g.RemainingValue -= used;
                discounts.Add(new UserDiscountDto { Name = "Loyalty gift", Value = (decimal)used, ValidTo = g.ValidTo, Valid = g.RemainingValue > 0, DiscountSource = DiscountSource.LoyaltyCashBack });
            }
        var payments = new List<PaymentsDto>();
        var fromWallet = Math.Min(u.Wallet, (double)price);
        if (fromWallet > 0)
        {
            u.Wallet -= fromWallet;
            payments.Add(new PaymentsDto { Type = CreditCardType.Wallet, Name = "Wallet", Amount = fromWallet });
        }
        var rest = price - (decimal)fromWallet;
        var card = u.Cards.FirstOrDefault(c => c.Default) ?? u.Cards.FirstOrDefault();
        if (rest > 0 && card != null) payments.Add(new PaymentsDto { Type = card.Type, Name = card.Name, Amount = (double)rest });
        else if (rest > 0) u.Debt += rest;
        var level = Level(u);
        var cashback = Math.Round(price * (decimal)(level?.DiscountPercentage ?? 0) / 100, 2);
        if (cashback > 0)
            u.Gifts.Add(new LoyaltyProgramGiftDto { RemainingValue = (double)cashback, CreatedAt = DateTime.UtcNow, ValidTo = DateTime.UtcNow.AddDays(90) });
        u.LoyaltyAccumulated += (double)price;

        var end = DateTimeOffset.UtcNow;
        // A subscription trip's record prices it as pay as you go, beside what it came to with the subscription.
        var subscriptionUsed = t.Subscription != null && t.StartedAt != null;
        if (subscriptionUsed) parts = Price(t, lat, lon, false);
        var h = new ReservationHistoryDto
        {
            Id = t.Dto.Id, AssetId = t.Car.Id, Make = t.Car.Make, Model = t.Car.Model, NumberPlate = t.Car.LicensePlate,
            StartAddress = t.Car.Address, EndAddress = Address(lat, lon),
            StartDateTime = t.StartedAt ?? t.ReservedAt, EndDateTime = end, CarImageUri = t.Car.Image2dUri,
            Duration = TimeSpan.FromMinutes(minutes), Distance = km, LatitudeFrom = t.StartLatitude, LongitudeFrom = t.StartLongitude,
            LatitudeTo = lat, LongitudeTo = lon, TotalPriceWithVAT = subscriptionUsed ? parts.Total : price, IsFirstTrip = u.History.Count == 0,
            TotalPriceWithWithSubsciption = subscriptionUsed ? price : null, PaygDurationPrice = parts.Duration, PaygDistancePrice = parts.Distance,
            MinTripFee = parts.MinTripFee, ParkingFee = parts.ParkingFee, FranchiseFee = parts.FranchiseFee,
            Discounts = discounts, UsedPackagePricing = t.Package != null, CashBackAmount = cashback, SubscriptionUsed = subscriptionUsed,
            UnpaidAmount = rest > 0 && card == null ? (double)rest : 0, TotalBeforeDiscount = before,
            TotalDiscount = before - (double)price, Payments = payments, InvoiceAvailable = true, VehicleId = t.Car.Id,
            ReservationStatus = t.StartedAt == null ? ReservationStatus.Canceled : ReservationStatus.Finished,
            Packages = t.Package is not { IsDefaultTariff: false } ? new() : new() { new() { IncludedMinutes = t.Package.IncludedMinutes, IncludedKm = t.Package.IncludedKm, Price = (double)t.Package.PurchasePrice } },
        };
        // A reservation given up before the trip has had the car's free time: the car is reserved again with paid time for a while.
        if (t.StartedAt == null) u.FreeTimeEnded[t.Car.Id] = DateTime.UtcNow.AddMinutes(FreeReservationMinutes);
        // A subscription trip driven uses one of its trips.
        if (t.StartedAt != null && t.Subscription != null)
        {
            t.Subscription.RemainingTrips--;
            Send(u, "SubscriptionUsed", JsonConvert.SerializeObject(new RemainingTripsModel { RemainingTrips = t.Subscription.RemainingTrips }));
        }
        u.History.Insert(0, h);
        SetStatus(u, t.StartedAt == null ? ReservationStatus.Canceled : ReservationStatus.Finished);
        t.Car.Latitude = lat;
        t.Car.Longitude = lon;
        t.Car.Address = h.EndAddress;
        u.Trip = null;
        foreach (var other in Users.Where(o => o.Radar != null).ToList()) CheckRadar(other);
        return h;
    }

    /// <summary>Keeps a feedback record (with the reason chosen after a trip or for cancelling a reservation) and prints it.</summary>
    public void AddFeedback(User u, SubmitFeedbackDto f)
    {
        Feedback.Add(f);
        var reason = Seed.FeedbackReasons.ReservationFinishReasons.Concat(Seed.FeedbackReasons.ReservationCancelReasons).FirstOrDefault(r => r.Id == f.FeedbackId);
        Print($"feedback from user {u.Id} on reservation {f.ReservationId}: reason {f.FeedbackId} \"{reason?.Title}\", rating {f.Rating}, \"{f.Text}\", {f.Images?.Count ?? 0} image(s)");
    }

    /// <summary>The nearest known street address within 300 m, else the coordinates.</summary>
    public string Address(double lat, double lon) =>
        Seed.Places.Where(p => !p.City && Meters(lat, lon, p.Latitude, p.Longitude) < 300)
            .OrderBy(p => Meters(lat, lon, p.Latitude, p.Longitude)).Select(p => string.Join(", ", p.Terms.SkipLast(1))).FirstOrDefault()
        ?? FormattableString.Invariant($"{lat:0.00000}, {lon:0.00000}");

    // ---- radar --------------------------------------------------------------------------------

    /// <summary>RadarInit's payload is read with System.Text.Json and names for enums.</summary>
    public static string RadarJson(RadarModel r) => r == null ? string.Empty
        : System.Text.Json.JsonSerializer.Serialize(r, new System.Text.Json.JsonSerializerOptions
            { Converters = { new System.Text.Json.Serialization.JsonStringEnumConverter() } });

    /// <summary>Looks for a free car in the radar's circle (or the one car it is for, wherever it is) once the radar has started; reserves it when the radar asks so.</summary>
    public void CheckRadar(User u)
    {
        var r = u.Radar;
        if (r == null || u.Trip != null || r.ValidFrom > DateTimeOffset.UtcNow) return;
        var only = r.RadarFilter?.SpecificVehicleId;
        var car = FreeCars()
            .Where(c => only != null ? c.Id == only
                : r.RadarFilter?.FilterServices == null || r.RadarFilter.FilterServices.Count == 0 || r.RadarFilter.FilterServices.Contains(c.ServiceId))
            .Select(c => (Car: c, Distance: Meters(r.Latitude, r.Longitude, c.Latitude, c.Longitude)))
            .Where(c => only != null || c.Distance <= r.Radius).OrderBy(c => c.Distance).Select(c => c.Car).FirstOrDefault();
        if (car == null) return;
        Send(u, "RadarFound", JsonConvert.SerializeObject(car));
        if (!r.AutoReserveCar) return;
        Reserve(u, car, null, false, ReservationStatus.Reserved);
        u.Radar = null;
        Send(u, "RadarAutoReserved", JsonConvert.SerializeObject(u.Trip.Dto));
    }
}
