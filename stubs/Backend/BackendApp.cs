// Stand-in for the MelriFen backend (the routes that MelriFen.Api's Api classes call), its SignalR hub
// and the outside HTTP servers the app calls (place search, Valdalor's sandbox, the bank's card page,
// the translation files). Start: dotnet run --project stubs/Backend -- --urls http://127.0.0.1:5080
using System.Security.Cryptography;
using MelriFen.Api.Dto;
using MelriFen.Api.Dto.Enum;
using MelriFen.Api.Enum;
using MelriFen.Api.Models;
using Microsoft.AspNetCore.SignalR;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static MelriFen.Backend.Http;

namespace MelriFen.Backend;

/// <summary>
/// Keeps no state of its own. Everything the routes change lives in the one Store made in Build,
/// and the local functions after the return capture that same store.
/// </summary>
public static class BackendApp
{
    /// <summary>A PNG of one transparent pixel: the signature, IHDR (1×1, 8-bit RGBA), IDAT (its one row, deflated), IEND.</summary>
    private static readonly byte[] BlankPng =
    {
        0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A,
        0x00, 0x00, 0x00, 0x0D, 0x49, 0x48, 0x44, 0x52, 0x00, 0x00, 0x00, 0x01, 0x00, 0x00, 0x00, 0x01, 0x08, 0x06, 0x00, 0x00, 0x00, 0x1F, 0x15, 0xC4, 0x89,
        0x00, 0x00, 0x00, 0x0B, 0x49, 0x44, 0x41, 0x54, 0x78, 0xDA, 0x63, 0x60, 0x00, 0x02, 0x00, 0x00, 0x05, 0x00, 0x01, 0xE9, 0xFA, 0xDC, 0xD8,
        0x00, 0x00, 0x00, 0x00, 0x49, 0x45, 0x4E, 0x44, 0xAE, 0x42, 0x60, 0x82,
    };

    /// <summary>Builds the stand-in with its routes and hub; the caller runs it (Program, or a test on a free port).</summary>
    public static WebApplication Build(string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        // Framework logging is cut to warnings because the middleware below already prints one
        // line per request through Store.Print.
        builder.Logging.SetMinimumLevel(LogLevel.Warning);
        builder.Services.AddSignalR();
        var store = new Store(Path.Combine(AppContext.BaseDirectory, "seed.json"));
        builder.Services.AddSingleton(store);
        var app = builder.Build();
        // This is set after Build because the hub context only exists in the built service
        // provider; the store keeps it as its way to reach MainHub clients.
        store.Hub = app.Services.GetRequiredService<IHubContext<MainHub>>();

        // Registered first, so it wraps everything after it. It prints after next returns, so the
        // status shown is the final one, including the 401 the hub check below sets.
        app.Use(async (c, next) =>
        {
            await next();
            Store.Print($"{c.Request.Method} {c.Request.Path}{c.Request.QueryString} -> {c.Response.StatusCode}");
        });
        // The hub is joined with the app's bearer token; without a live one the upgrade is refused.
        app.Use(async (c, next) =>
        {
            // Only the hub path is checked here, because the hub endpoint is mapped on the app and
            // not inside the route groups that check tokens for every other route.
            if (c.Request.Path.StartsWithSegments("/api/MainHub"))
            {
                User user;
                // The same Gate the route groups use is held while reading users, since
                // UserByAccessToken reads the shared store.
                await store.Gate.WaitAsync();
                try { user = store.UserByAccessToken(c.Request.Headers.Authorization); }
                finally { store.Gate.Release(); }
                // Returning without calling next ends the request with a bare 401, so neither
                // negotiation nor the upgrade reaches MapHub.
                if (user == null)
                {
                    c.Response.StatusCode = 401;
                    return;
                }
            }
            await next();
        });
        app.UseWebSockets();
        app.MapHub<MainHub>("/api/MainHub");

        // Every route takes its turn on the state; "auth" routes need a live access token, "pass" routes
        // (car and money actions) also the passcode token the app got with the user's passcode.
        var open = app.MapGroup("/").AddEndpointFilter(async (ctx, next) =>
        {
            await store.Gate.WaitAsync();
            try { return await next(ctx); }
            finally { store.Gate.Release(); }
        });
        // Nested in open, so this filter runs with the Gate already held. The user found is left
        // in HttpContext.Items under "user" for the handler; a missing or unknown token answers
        // Unauthorized with 401.
        var auth = open.MapGroup("/").AddEndpointFilter(async (ctx, next) =>
        {
            var user = store.UserByAccessToken(ctx.HttpContext.Request.Headers.Authorization);
            if (user == null) return Error("Unauthorized", "Authorization has been denied for this request.", 401);
            ctx.HttpContext.Items["user"] = user;
            return await next(ctx);
        });
        // A user who has never set a passcode passes without the header. Once one is set, every
        // pass route needs the PassCodeToken header issued by GetPassCodeToken, and otherwise
        // answers PassCodeTokenInvalid with 401.
        var pass = auth.MapGroup("/").AddEndpointFilter(async (ctx, next) =>
        {
            var user = U(ctx.HttpContext);
            if (user.Passcode != null && !store.PasscodeTokenValid(user, ctx.HttpContext.Request.Headers["PassCodeToken"]))
                return Error("PassCodeTokenInvalid", "Enter your passcode again.", 401);
            return await next(ctx);
        });

        // ---- AuthorizeApi -------------------------------------------------------------------------------

        open.MapPost("api/User/Login", async (HttpContext c) =>
        {
            // A missing body is treated as an empty object, so both fields read null and the user
            // name branch runs.
            var rq = await Body<JObject>(c) ?? new JObject();
            var refresh = (string)rq["refresh_token"];
            User u;
            if (!string.IsNullOrEmpty(refresh))
            {
                // Remove takes the refresh token out before new tokens are issued, so one token
                // serves a single login and a repeated one fails with invalid_grant.
                if (!store.RefreshTokens.Remove(refresh, out var t))
                    return Error("invalid_grant", "The refresh token is invalid or expired.");
                u = store.Users.First(x => x.Id == t.UserId);
                // This restores the company account the token was issued under. No match, or no
                // company id, gives null.
                u.Company = u.Companies.FirstOrDefault(a => a.Id == t.CompanyId);
            }
            else
            {
                u = store.FindUser((string)rq["userName"]);
                if (u == null) return Error("BadPasswordOrUsername", "The user name or password is incorrect.");
                var device = Device(c);
                // A device not yet in Devices gets a fresh code and is refused.
                // Registration/Confirm or User/Confirm later adds DeviceCodeFor to Devices, and
                // the next login from that device passes.
                if (!u.Devices.Contains(device))
                {
                    u.DeviceCode = Store.NewCode();
                    u.DeviceCodeFor = device;
                    Store.Print($"verification code for {u.FullPhone}: {u.DeviceCode}");
                    return Error("DeviceVerificationNeeded", "Enter the code we sent to your phone to sign in on this device.");
                }
                // The name typed at login, not the user found, is handed to CompanyFor to choose
                // Company.
                u.Company = Store.CompanyFor(u, (string)rq["userName"]);
            }
            // Countries and UserIds are what the client decodes from the token itself, not fields the backend sends.
            var body = JObject.FromObject(store.IssueTokens(u, c.Request.Headers["Country"]));
            body.Remove(nameof(UserDto.Countries));
            body.Remove(nameof(UserDto.UserIds));
            return Json(body);
        });
        auth.MapPost("api/User/RegisterDevice", (HttpContext c) =>
        {
            // FirstOrDefault gives null when the push header is absent, so a call without it
            // clears any earlier push token.
            U(c).PushToken = c.Request.Headers.Where(h => h.Key == MelriFen.Api.Helpers.HeaderNameConstants.BearerPushNotification)
                .Select(h => (string)h.Value).FirstOrDefault();
            return Results.Ok();
        });
        auth.MapPost("api/User/AddPassCode", async (HttpContext c) =>
        {
            var passcode = (await Body<AddPasscodeDto>(c))?.Passcode;
            // This needs exactly four characters that pass char.IsDigit, which also holds for
            // decimal digits of other scripts, not only 0 to 9.
            if (string.IsNullOrEmpty(passcode) || passcode.Length != 4 || !passcode.All(char.IsDigit))
                return Error("PassCodeInvalid", "The passcode must be 4 digits.");
            var u = U(c);
            u.Passcode = passcode;
            // Setting a passcode clears the failure count and any lock left from the old one.
            u.PasscodeFails = 0;
            u.PasscodeRetry = null;
            return Results.Ok();
        });
        auth.MapPost("api/User/GetPassCodeToken", async (HttpContext c) =>
        {
            var u = U(c);
            var passcode = (await Body<PasscodeTokenRequestDto>(c))?.Passcode;
            // A running lock refuses even the right passcode. A null PasscodeRetry compares as
            // false, so without a lock this check is skipped.
            if (u.PasscodeRetry > DateTime.UtcNow) return PasscodeLocked(c, u);
            if (u.Passcode == null) return Error("PassCodeNotSet", "No passcode has been set.");
            if (passcode != u.Passcode)
            {
                // Three wrong tries in a row lock the passcode for a minute. For example, tries
                // one and two answer PassCodeIncorrect; the third resets the count to 0, sets
                // PasscodeRetry one minute ahead and answers with the lock error and its retry
                // header.
                if (++u.PasscodeFails >= 3)
                {
                    u.PasscodeFails = 0;
                    u.PasscodeRetry = DateTime.UtcNow.AddMinutes(1);
                    return PasscodeLocked(c, u);
                }
                return Error("PassCodeIncorrect", "The passcode is incorrect.");
            }
            // A right passcode clears the count, so earlier misses do not carry over to the next
            // three tries.
            u.PasscodeFails = 0;
            // Sixteen random bytes become 32 hex characters. The token maps to the user and an
            // expiry PasscodeTokenSeconds from now, which the pass filter checks through
            // PasscodeTokenValid.
            var token = Convert.ToHexString(System.Security.Cryptography.RandomNumberGenerator.GetBytes(16));
            store.PasscodeTokens[token] = (u.Id, DateTime.UtcNow.AddSeconds(Store.PasscodeTokenSeconds));
            return Json(new PasscodeResponseDto { Token = token, ExpiresIn = Store.PasscodeTokenSeconds });
        });
        open.MapGet("api/User/GetPassCodeStatus", (string token) =>
        {
            // The lookup uses a refresh token, not an access token, and uses TryGetValue, so
            // asking for the status does not use the token up as Login's Remove does.
            if (token == null || !store.RefreshTokens.TryGetValue(token, out var t)) return Error("invalid_grant", "Unknown token.");
            var u = store.Users.First(x => x.Id == t.UserId);
            // The retry time is reported only while the lock runs; a lock that has passed reports
            // null.
            return Json(new PasscodeResponseDto { PasscodeRetryDateTime = u.PasscodeRetry > DateTime.UtcNow ? u.PasscodeRetry : null });
        });
        auth.MapPost("api/User/RequestPassCodeReset", (HttpContext c) =>
        {
            var u = U(c);
            // A new request replaces any earlier reset code, so only the latest printed code
            // works.
            u.PasscodeResetCode = Store.NewCode();
            Store.Print($"passcode reset code for {u.FullPhone}: {u.PasscodeResetCode}");
            return Results.Ok();
        });
        auth.MapPost("api/User/ResetPassCode", async (HttpContext c) =>
        {
            var u = U(c);
            var rq = await Body<ResetPasscodeRequestDto>(c);
            // The stored code is checked for null first, so a request without a code can never
            // match an unset one.
            if (u.PasscodeResetCode == null || rq?.ConfirmationCode != u.PasscodeResetCode)
                return Error("WrongConfirmationCode", "The confirmation code is incorrect.");
            // The reset removes the passcode instead of setting a new one and clears the code so
            // it works once. Until AddPassCode sets another, the pass filter lets the user through
            // without a passcode token.
            u.Passcode = u.PasscodeResetCode = null;
            u.PasscodeRetry = null;
            return Results.Ok();
        });

        // ---- RegistrationApi ----------------------------------------------------------------------------

        open.MapPost("api/Registration/StartRegistration", async (HttpContext c) =>
        {
            // Phones are stored and looked up in their Digits form here and in every phone route
            // below, so formatting differences in what the app sends do not matter.
            var phone = Digits((await Body<StartRegistrationPhoneParameterDto>(c))?.Phone);
            if (phone.Length < 6) return Error("PhoneNumberInvalid", "The phone number is not valid.");
            if (store.FindUser(phone) != null) return Error("UserAlreadyExists", "A user with this phone number already exists.");
            var code = Store.NewCode();
            // Starting again for the same phone replaces the code and the start time and clears
            // Confirmed, which restarts the registration window.
            store.Registrations[phone] = (code, false, DateTime.UtcNow);
            Store.Print($"verification code for +{phone}: {code}");
            return Results.Ok();
        });
        // The app confirms both a phone being registered and a known user's new device (the code sent at login) here.
        open.MapPost("api/Registration/ResendConfirmationCode", async (HttpContext c) =>
        {
            var phone = Digits((await Body<ResendConfirmationDto>(c))?.Phone);
            // A known user waiting for a device code comes first. The same phone route therefore
            // resends the login device code, and only otherwise a registration code.
            if (store.FindUser(phone) is { DeviceCode: not null } known)
            {
                known.DeviceCode = Store.NewCode();
                Store.Print($"verification code for {known.FullPhone}: {known.DeviceCode}");
                return Results.Ok();
            }
            if (!store.Registrations.TryGetValue(phone, out var r)) return Error("RegistrationNotStarted", "Registration was not started for this phone number.");
            // After confirmation there is nothing left to resend. The entry stays until
            // FinishRegistration removes it.
            if (r.Confirmed) return Error("NothingToConfirm", "There is no code waiting for confirmation.");
            store.Registrations[phone] = r with { Code = Store.NewCode(), Confirmed = false };
            Store.Print($"verification code for +{phone}: {store.Registrations[phone].Code}");
            return Results.Ok();
        });
        open.MapPost("api/Registration/Confirm", async (HttpContext c) =>
        {
            var rq = await Body<ConfirmRegistrationParametersDto>(c);
            var phone = Digits(rq?.Phone);
            if (store.FindUser(phone) is { DeviceCode: not null } known)
            {
                // This is the device confirmation for a login: the right code adds the waiting
                // device to Devices and clears both fields, after which Login from that device
                // succeeds.
                if (known.DeviceCode != rq.ConfirmationCode) return Error("WrongConfirmationCode", "The confirmation code is incorrect.");
                known.Devices.Add(known.DeviceCodeFor);
                known.DeviceCode = known.DeviceCodeFor = null;
                return Results.Ok();
            }
            if (!store.Registrations.TryGetValue(phone, out var r) || r.Code != rq.ConfirmationCode)
                return Error("WrongConfirmationCode", "The confirmation code is incorrect.");
            // The confirmed phone opens the account on this device (the app logs in next); e-mail and name follow.
            if (!r.Confirmed)
            {
                var u = new User { Id = store.NextId(), Phone = phone };
                u.Devices.Add(Device(c));
                store.Users.Add(u);
                Store.Print($"user {u.Id} registered: {u.FullPhone}");
            }
            // Confirmed starts the window that Registering checks, counted from Started, the time
            // StartRegistration set.
            store.Registrations[phone] = r with { Confirmed = true };
            return Results.Ok();
        });
        open.MapPost("api/Registration/SetEmail", async (HttpContext c) =>
        {
            var rq = await Body<SetEmailParameterDto>(c);
            if (Registering(rq?.Phone) is not { } u) return Error("PhoneNotConfirmed", "The phone number has not been confirmed, or the registration time is over.");
            // RegistrationEmail gives null on success, which ?? turns into a plain 200.
            return RegistrationEmail(c, u, rq.Email) ?? Results.Ok();
        });
        open.MapPost("api/Registration/SetName", async (HttpContext c) =>
        {
            var rq = await Body<SetNameParameterDto>(c);
            if (Registering(rq?.Phone) is not { } u) return Error("PhoneNotConfirmed", "The phone number has not been confirmed, or the registration time is over.");
            // Both names must be non-blank; the tuple then sets them together.
            if (string.IsNullOrWhiteSpace(rq.FirstName) || string.IsNullOrWhiteSpace(rq.LastName)) return Error("NameInvalid", "Enter your first and last name.");
            (u.FirstName, u.LastName) = (rq.FirstName, rq.LastName);
            return Results.Ok();
        });
        // Finishes with the e-mail and name given here, or those set before.
        open.MapPost("api/Registration/FinishRegistration", async (HttpContext c) =>
        {
            var rq = await Body<FinishRegistrationDto>(c);
            if (Registering(rq?.Phone) is not { } u) return Error("PhoneNotConfirmed", "The phone number has not been confirmed, or the registration time is over.");
            // An empty e-mail in the request falls back to the one SetEmail stored. If neither
            // exists, RegistrationEmail refuses with EmailInvalid before any name changes.
            if (RegistrationEmail(c, u, string.IsNullOrWhiteSpace(rq.Email) ? u.Email : rq.Email) is { } invalid) return invalid;
            u.FirstName = string.IsNullOrWhiteSpace(rq.FirstName) ? u.FirstName : rq.FirstName;
            u.LastName = string.IsNullOrWhiteSpace(rq.LastName) ? u.LastName : rq.LastName;
            // Removing the entry ends the registration: Registering gives null for this phone from
            // now on, so the registration routes answer PhoneNotConfirmed.
            store.Registrations.Remove(u.Phone);
            Store.Print($"user {u.Id} finished registration: {u.FullPhone} {u.Email} {u.FirstName} {u.LastName}");
            return Results.Ok();
        });

        // ---- UserApi ------------------------------------------------------------------------------------

        open.MapPost("api/User/Register", async (HttpContext c) =>
        {
            var rq = await Body<RegisterRequestDto>(c);
            var phone = Digits(rq?.Phone);
            // An e-mail counts as valid when it is non-empty and contains '@'; the phone needs at
            // least six digits.
            if (phone.Length < 6 || string.IsNullOrEmpty(rq.Email) || !rq.Email.Contains('@'))
                return Error("RegistrationDataInvalid", "The phone number or e-mail is not valid.");
            if (store.FindUser(phone) != null || store.FindUser(rq.Email) != null)
                return Error("UserAlreadyExists", "A user with this phone number or e-mail already exists.");
            // The new user starts with a DeviceCode, so Login refuses every device until
            // User/Confirm adds DeviceCodeFor (the DeviceId sent, or else the calling device) to
            // Devices.
            var u = new User
            {
                Id = store.NextId(), Phone = phone, Email = rq.Email, FirstName = rq.Name, LastName = rq.LastName, Password = rq.Password,
                AgreementsAccepted = rq.AcceptsUserAgreements, DeviceCode = Store.NewCode(), DeviceCodeFor = rq.DeviceId ?? Device(c),
            };
            u.Preferences.AcceptsAdvertisingPush = rq.AcceptsAdvertisingPush;
            u.Preferences.AcceptsAdvertisingEmail = rq.AcceptsAdvertisingEmail;
            u.Preferences.AcceptsPartnerAdvertisingPush = rq.AcceptsPartnerAdvertisingPush;
            u.Preferences.AcceptsPartnerAdvertisingEmail = rq.AcceptsPartnerAdvertisingEmail;
            store.Users.Add(u);
            Store.Print($"verification code for {u.FullPhone}: {u.DeviceCode}");
            return Results.Ok();
        });
        open.MapPost("api/User/Confirm", async (HttpContext c) =>
        {
            var rq = await Body<UserConfirmPhoneDto>(c);
            var u = store.FindUser(rq?.Username);
            // u?.DeviceCode == null covers both an unknown user and a user with nothing to
            // confirm.
            if (u?.DeviceCode == null || u.DeviceCode != rq.ConfirmationCode)
                return Error("WrongConfirmationCode", "The confirmation code is incorrect.");
            u.Devices.Add(u.DeviceCodeFor);
            u.DeviceCode = u.DeviceCodeFor = null;
            return Results.Ok();
        });
        open.MapPost("api/User/ResendConfirmationCode", async (HttpContext c) =>
        {
            var rq = await Body<UserResendCodeDto>(c);
            // The user is looked up by Username first, then by Phone.
            var u = store.FindUser(rq?.Username) ?? store.FindUser(rq?.Phone);
            if (u == null) return Error("BadPasswordOrUsername", "The user was not found.");
            // A pending phone change gets a new code only when NewPhone matches the pending
            // number. Anything else falls through to resending the device code.
            if (!string.IsNullOrEmpty(rq.NewPhone) && u.NewPhone == Digits(rq.NewPhone))
            {
                u.NewPhoneCode = Store.NewCode();
                Store.Print($"verification code for +{u.NewPhone}: {u.NewPhoneCode}");
                return Results.Ok();
            }
            if (u.DeviceCode == null) return Error("NothingToConfirm", "There is no code waiting for confirmation.");
            u.DeviceCode = Store.NewCode();
            Store.Print($"verification code for {u.FullPhone}: {u.DeviceCode}");
            return Results.Ok();
        });
        open.MapPost("api/User/ResetPassword", async (HttpContext c) =>
        {
            var u = store.FindUser((await Body<ResetPasswordRequestDto>(c))?.Email);
            if (u == null) return Error("BadPasswordOrUsername", "The user was not found.");
            // Nothing is changed; the route only prints that the e-mail was sent.
            Store.Print($"password reset e-mail sent to {u.Email}");
            return Results.Ok();
        });
        auth.MapPost("api/User/Logout", (HttpContext c) =>
        {
            store.Logout(U(c));
            return Results.Ok();
        });
        auth.MapGet("api/User/GetUserAccounts", (HttpContext c) => Json(U(c).Accounts));
        auth.MapPost("api/User/ChangeUserEmail", async (HttpContext c) =>
        {
            var email = (await Body<ChangeEmailDto>(c))?.Email;
            var u = U(c);
            if (string.IsNullOrWhiteSpace(email) || !email.Contains('@')) return Error("EmailInvalid", "The e-mail is not valid.");
            // The user's own current e-mail passes this check, yet still becomes unconfirmed and
            // gets a new link.
            if (store.FindUser(email) is { } other && other != u) return Error("EmailAlreadyUsed", "This e-mail is already used.");
            u.Email = email;
            u.EmailConfirmed = false;
            SendEmailConfirmation(c, u);
            return Results.Ok();
        });
        auth.MapPost("api/User/ChangeUserPhone", async (HttpContext c) =>
        {
            var rq = await Body<ChangePhoneNumberDto>(c);
            var u = U(c);
            var phone = Digits(rq?.Phone);
            if (phone.Length < 6) return Error("PhoneNumberInvalid", "The phone number is not valid.");
            if (store.FindUser(phone) is { } other && other != u) return Error("UserAlreadyExists", "This phone number is already used.");
            // Two steps. A call without a code, or with a number other than the pending one,
            // stores NewPhone, prints a code and answers 207. A second call with the same number
            // and that code moves it into Phone.
            if (string.IsNullOrEmpty(rq.ConfirmationCode) || u.NewPhone != phone)
            {
                u.NewPhone = phone;
                u.NewPhoneCode = Store.NewCode();
                Store.Print($"verification code for +{phone}: {u.NewPhoneCode}");
                return Json(new { message = "A confirmation code was sent to the new phone number.", error = "ConfirmationCodeSentPleaseConfirm" }, 207);
            }
            // A wrong code keeps NewPhone and NewPhoneCode, so the user can try again with the
            // same code.
            if (rq.ConfirmationCode != u.NewPhoneCode) return Error("WrongConfirmationCode", "The confirmation code is incorrect.");
            u.Phone = phone;
            u.NewPhone = u.NewPhoneCode = null;
            return Results.Ok();
        });
        // A personal account for a user who has only company accounts, opened by a code sent for its e-mail.
        auth.MapPost("api/User/StartCreatePersonalAccount", async (HttpContext c) =>
        {
            var u = U(c);
            if (u.HasPersonalAccount) return Error("PersonalAccountExists", "You already have a personal account.");
            var email = (await Body<CreatePersonalUserDto>(c))?.Email;
            if (string.IsNullOrWhiteSpace(email) || !email.Contains('@')) return Error("EmailInvalid", "The e-mail is not valid.");
            // Unlike ChangeUserEmail, this also refuses an e-mail the caller already holds, since
            // any user found blocks it.
            if (store.FindUser(email) != null) return Error("EmailAlreadyUsed", "This e-mail is already used.");
            u.PersonalAccountEmail = email;
            u.PersonalAccountCode = Store.NewCode();
            Store.Print($"personal account code for {u.PersonalAccountEmail}: {u.PersonalAccountCode}");
            return Results.Ok();
        });
        auth.MapPost("api/User/CompleteCreatePersonalAccount", async (HttpContext c) =>
        {
            var rq = await Body<CreatePersonalUserDto>(c);
            var u = U(c);
            // The e-mail must be the one the code was sent for; a different e-mail fails as a
            // wrong code.
            if (u.PersonalAccountCode == null || rq?.Code != u.PersonalAccountCode || rq.Email != u.PersonalAccountEmail)
                return Error("WrongConfirmationCode", "The confirmation code is incorrect.");
            (u.Email, u.HasPersonalAccount, u.EmailConfirmed) = (rq.Email, true, true);
            // Clearing both fields makes the code work once; a second Complete fails on the null
            // code.
            u.PersonalAccountCode = u.PersonalAccountEmail = null;
            Store.Print($"user {u.Id} opened a personal account: {u.Email}");
            return Results.Ok();
        });
        auth.MapPost("api/UserPositionData/RegisterUserPositionData", async (HttpContext c) =>
        {
            var rq = await Body<UserPositionDataDto>(c);
            var u = U(c);
            (u.Latitude, u.Longitude) = ((double)rq.Latitude, (double)rq.Longitude);
            return Results.Ok();
        });
        auth.MapPost("api/UserPositionData/NavigateOnFoot", async (HttpContext c) =>
        {
            var rq = await Body<NavigateOnFootRequestDto>(c);
            var meters = Store.Meters(rq.StartLatitude, rq.StartLongitude, rq.DestinationLatitude, rq.DestinationLongitude);
            // Walking is refused beyond MaxFootNavigationDistanceMeters. At the 1.2 m/s used here,
            // 600 m gives a Duration of 500 s.
            if (meters > store.Seed.AppSettings.MaxFootNavigationDistanceMeters) return Error("DestinationTooFar", "The destination is too far to walk.");
            return Json(Route(rq, 1.2));
        });
        // From the car to where the user goes, at town speed.
        auth.MapPost("api/UserPositionData/NavigateByCar", async (HttpContext c) =>
        {
            // No distance limit applies here. At 8.3 m/s, 1000 m gives 1000 / 8.3 = 120.48,
            // rounded to a Duration of 120 s.
            return Json(Route(await Body<NavigateOnFootRequestDto>(c), 8.3));
        });

        // ---- UserProfileApi, DriverLicenseApi -----------------------------------------------------------

        auth.MapGet("api/UserProfile/Get", (HttpContext c) => Json(store.Profile(U(c))));
        auth.MapGet("api/UserProfile/GetBase", (HttpContext c) =>
        {
            var u = U(c);
            // The four profile statuses fold the license states: null is NotAdded, Approved is
            // Finished, Started and Pending show as Started, and anything else is Failed.
            return Json(new BaseProfileDataDto
            {
                UserName = u.FirstName, UserLastName = u.LastName, UserEmail = u.Email, PhoneNumber = u.FullPhone,
                StreetAddress = u.Address.StreetAddress, EmailConfirmed = u.EmailConfirmed, DriverLicenseValidUntil = u.LicenseValidUntil,
                DriversLicenseStatus = u.License switch
                {
                    null => MyProfileDriverLicenseStatus.NotAdded,
                    DriverLicenseStatus.Approved => MyProfileDriverLicenseStatus.Finished,
                    DriverLicenseStatus.Started or DriverLicenseStatus.Pending => MyProfileDriverLicenseStatus.Started,
                    _ => MyProfileDriverLicenseStatus.Failed,
                },
            });
        });
        // Also asked without a token: by the country switch of a user signed in at another country's backend, which reads them
        // with System.Text.Json's defaults, by the properties' own names, and by the app's own client before its user signs in
        // (the reservation drawer keeps what it got then), which reads their JSON names. None is confirmed yet; each has both names.
        open.MapGet("api/UserProfile/GetUserAgreements", (HttpContext c) =>
            store.UserByAccessToken(c.Request.Headers.Authorization) is { } u
                ? Json(store.Agreements(u, store.Seed.Agreements, u.AgreementsAccepted))
                : Json(store.Agreements(null, store.Seed.Agreements, false).Select(a =>
                {
                    // Newtonsoft writes the JSON names and System.Text.Json with defaults writes
                    // the property names. Merge lays the second over the first, so each agreement
                    // carries both, and a key the two share appears once.
                    var both = JObject.FromObject(a);
                    both.Merge(JObject.Parse(System.Text.Json.JsonSerializer.Serialize(a)));
                    return both;
                })));
        // No user is passed and nothing counts as accepted, whatever token comes with the request.
        open.MapGet("api/UserProfile/GetPublicUserAgreements", () => Json(store.Agreements(null, store.Seed.Agreements, false)));
        auth.MapPost("api/UserProfile/AcceptAgreement", (HttpContext c) =>
        {
            U(c).AgreementsAccepted = true;
            return Results.Ok();
        });
        auth.MapPost("api/UserProfile/UpdateProfile", async (HttpContext c) =>
        {
            var rq = await Body<UserProfileDto>(c);
            var p = U(c).Preferences;
            // A field the request leaves null keeps its stored value, so a partial update changes
            // only what it sends.
            p.DateOfBirth = rq.DateOfBirth ?? p.DateOfBirth;
            p.AcceptsAdvertisingPush = rq.AcceptsAdvertisingPush ?? p.AcceptsAdvertisingPush;
            p.AcceptsAdvertisingEmail = rq.AcceptsAdvertisingEmail ?? p.AcceptsAdvertisingEmail;
            p.AcceptsAdvertisingSms = rq.AcceptsAdvertisingSms ?? p.AcceptsAdvertisingSms;
            p.AcceptsPartnerAdvertisingPush = rq.AcceptsPartnerAdvertisingPush ?? p.AcceptsPartnerAdvertisingPush;
            p.AcceptsPartnerAdvertisingEmail = rq.AcceptsPartnerAdvertisingEmail ?? p.AcceptsPartnerAdvertisingEmail;
            p.AcceptsAppflyerTracking = rq.AcceptsAppflyerTracking ?? p.AcceptsAppflyerTracking;
            return Results.Ok();
        });
        auth.MapGet("api/UserProfile/GetAddress", (HttpContext c) => Json(U(c).Address));
        auth.MapPost("api/UserProfile/UpdateAddress", async (HttpContext c) =>
        {
            var rq = await Body<AddressProfileDataDto>(c);
            if (string.IsNullOrWhiteSpace(rq?.StreetAddress) || string.IsNullOrWhiteSpace(rq.City))
                return Error("StreetAddressForUserMustBeFilled", "The street address and city must be filled.");
            // The request object itself becomes the address, so any field it leaves out is cleared
            // and not kept.
            U(c).Address = rq;
            return Results.Ok();
        });
        auth.MapPost("api/UserProfile/ResendEmailConfirmation", (HttpContext c) =>
        {
            var u = U(c);
            if (u.EmailConfirmed) return Error("EmailAlreadyConfirmed", "The e-mail is already confirmed.");
            SendEmailConfirmation(c, u);
            return Results.Ok();
        });
        // The link in the confirmation e-mail.
        open.MapGet("email/confirm", (string token) =>
        {
            // Remove makes each link work once. The user is found by the e-mail stored with the
            // token, not by who opens the link.
            if (token == null || !store.EmailConfirmations.Remove(token, out var email) || store.FindUser(email) is not { } u)
                return Results.BadRequest();
            u.EmailConfirmed = true;
            return Results.Text("E-mail confirmed.");
        });
        auth.MapPost("api/UserProfile/RequestToBeDeleted", (HttpContext c) =>
        {
            U(c).RequestedDelete = true;
            return Results.Ok();
        });
        auth.MapPost("api/UserProfile/UpdateCommunicationLanguage", async (HttpContext c) =>
        {
            U(c).Language = (await Body<UserCommunicationLanguageDto>(c))?.Language ?? U(c).Language;
            return Results.Ok();
        });
        auth.MapGet("api/UserProfile/GetBlockingReasonDescription", (HttpContext c) =>
            Json(new BlockingReasonDto { Description = U(c).Debt > 0 ? $"Unpaid trips: {U(c).Debt:0.00} EUR" : null }));
        // Valdalor's check: the app gets a token for the SDK, the SDK runs, then the app asks to check.
        auth.MapPost("api/UserProfile/SetValdalorCheckToPending", (HttpContext c) =>
        {
            var u = U(c);
            // Marks the license check as running; StartNewValdalorCheck then approves it.
            if (u.License == DriverLicenseStatus.Approved) return Error("DriverLicenseAlreadyApproved", "The driver's license is already approved.");
            u.License = DriverLicenseStatus.Pending;
            u.LicenseCheckStarted = true;
            return Json(store.StartIdentification(u.Id, "driver's license"));
        });
        auth.MapPost("api/UserProfile/StartNewValdalorCheck", (HttpContext c) =>
        {
            var u = U(c);
            if (!u.LicenseCheckStarted) return Error("DriverLicenseCheckNotFound", "No driver's license check was started.");
            u.LicenseCheckStarted = false;
            u.License = DriverLicenseStatus.Approved;
            // Approval happens at once, valid five years from today's UTC date at midnight,
            // whatever the time of the call.
            u.LicenseValidUntil = DateTime.UtcNow.Date.AddYears(5);
            return Results.Ok();
        });
        auth.MapPost("api/UserProfile/StartNewValdalorFaceCheck", (HttpContext c) =>
        {
            U(c).FaceCheckStarted = true;
            return Json(store.StartIdentification(U(c).Id, "face"));
        });
        auth.MapPost("api/UserProfile/CompleteValdalorFaceCheck", (HttpContext c) =>
        {
            var u = U(c);
            // The flag is cleared, so each face check completes once.
            if (!u.FaceCheckStarted) return Error("FaceCheckNotFound", "No face check was started.");
            u.FaceCheckStarted = false;
            Store.Print($"face check of user {u.Id} completed");
            return Results.Ok();
        });
        // The identity check: a token for the SDK, then the SDK's result is set to pending and reviewed a little later.
        auth.MapPost("api/UserProfile/StartNewValdalorIdentityCheck", (HttpContext c) =>
        {
            var u = U(c);
            // Verified identities are refused, and any other state starts a new check.
            if (u.Identity == IdentityCheckStatus.Verified) return Error("IdentityAlreadyVerified", "Your identity is already verified.");
            u.IdentityCheckStarted = true;
            return Json(store.StartIdentification(u.Id, "identity"));
        });
        auth.MapPost("api/UserProfile/SetValdalorIdentityCheckToPending", (HttpContext c) =>
        {
            var u = U(c);
            if (!u.IdentityCheckStarted) return Error("IdentityCheckNotFound", "No identity check was started.");
            u.IdentityCheckStarted = false;
            u.IdentityCheck = IdentityCheckStatus.OnVerification;
            // The review is due Store.ReviewSeconds after the SDK result is handed in; until then
            // the state is OnVerification.
            u.IdentityReviewedAt = DateTime.UtcNow.AddSeconds(Store.ReviewSeconds);
            return Results.Ok();
        });
        auth.MapPost("api/UserProfile/ConfirmActivationStoryOpened", (HttpContext c) =>
        {
            U(c).ActivationStoryOpened = true;
            return Results.Ok();
        });
        auth.MapPost("api/UserProfile/StartNewValdalorIdentityCardCheck", (HttpContext c) =>
        {
            var u = U(c);
            // Uses the license fields, so StartNewValdalorCheck completes this check too. Unlike
            // SetValdalorCheckToPending, this route also sets an approved license back to Pending.
            u.License = DriverLicenseStatus.Pending;
            u.LicenseCheckStarted = true;
            return Json(store.StartIdentification(u.Id, "identity card"));
        });

        // The driver's license methods of a country, and the Smart-ID / Mobile-ID check through Dokobit.
        auth.MapGet("api/UserProfile/GetAvailableDlMethodsByCountryCode", (string driverLicenseNumber, string countryCode) =>
        {
            // The country code is matched ignoring case; the Smart-ID and Mobile-ID flags come
            // from that country's seed entry.
            var country = store.Seed.Countries.FirstOrDefault(x => string.Equals(x.CountryCode, countryCode, StringComparison.OrdinalIgnoreCase));
            if (string.IsNullOrWhiteSpace(driverLicenseNumber) || country == null) return Error("DriversLicenseIsNotValid", "The driver's license number or country is not valid.");
            return Json(new AvailableDlMethodsByCountryCodeDto { Valdalor = true, SmartId = country.UsedWithSmartId, MobileId = country.MobileId });
        });
        open.MapGet("api/AppSettings/GetCountries", () => Json(store.Seed.Countries));
        // Shared by the Smart-ID and Mobile-ID routes. They need an 11-digit personal code and a
        // non-blank license number. Both License and Dokobit go to Pending, and a random
        // four-digit code (GetInt32 excludes 10000, so 1000 to 9999) is printed and returned for
        // the app to show.
        IResult StartDokobit(HttpContext c, BaseDokobitVerificationParamsModel rq, string how)
        {
            var u = U(c);
            if (rq == null || rq.PersonalCode?.Length != 11 || !rq.PersonalCode.All(char.IsDigit) || string.IsNullOrWhiteSpace(rq.DriverLicenseNumber))
                return Error("DriversLicenseIsNotValid", "The personal code or driver's license number is not valid.");
            u.License = u.Dokobit = DriverLicenseStatus.Pending;
            var code = RandomNumberGenerator.GetInt32(1000, 10000).ToString();
            Store.Print($"{how} check of {rq.PersonalCode} for user {u.Id}: verification code {code}");
            return Json(new DokobitCodeDto { Code = code });
        }
        auth.MapPost("api/Dokobit/StartSmartIdVerification", async (HttpContext c) =>
        {
            return StartDokobit(c, await Body<SmartIdVerificationParamsModel>(c), "Smart-ID");
        });
        auth.MapPost("api/Dokobit/StartMobileIdVerification", async (HttpContext c) =>
        {
            return StartDokobit(c, await Body<MobileIdVerificationParamsModel>(c), "Mobile-ID");
        });
        // The person confirms on their own phone; here the confirmation has come by the first status request.
        // Later requests report the latest check's result.
        auth.MapGet("api/Dokobit/GetVerificationStatus", (HttpContext c) =>
        {
            var u = U(c);
            if (u.Dokobit == null) return Error("DriverLicenseCheckNotFound", "No driver's license check was started.");
            // Only a Pending check is approved, so polling again after approval keeps Approved,
            // and a new start sets it back to Pending.
            if (u.Dokobit == DriverLicenseStatus.Pending)
            {
                u.License = u.Dokobit = DriverLicenseStatus.Approved;
                // The license is then valid five years from today's UTC date, as with the Valdalor
                // approval.
                u.LicenseValidUntil = DateTime.UtcNow.Date.AddYears(5);
            }
            return Json(new DokobitStatusDto { ValidationStatus = u.Dokobit.Value });
        });

        // ---- StartupApi, AppSettingsApi, TranslationsApi, AdditionalFeesApi, ServiceApi -----------------

        auth.MapGet("api/BootUp/FullUserProfile", (HttpContext c) => Json(new StartupDto
        {
            AvailableServices = store.Seed.Services.Where(s => s.IsVisible).ToList(), ProfileData = store.Profile(U(c)),
            CreditCards = U(c).Cards, News = News(U(c), 0, 20),
        }));
        // The pages and images this server serves itself are named by their path in the seed (the cities' icons among
        // them) and answered with its address.
        open.MapGet("api/AppSettings/GetAll", (HttpContext c) =>
        {
            var settings = JObject.FromObject(store.Seed.AppSettings);
            // ToList takes the matches first because the loop replaces values in the tree it would
            // otherwise still be walking.
            foreach (var p in settings.Descendants().OfType<JProperty>().Where(p => p.Value.Type == JTokenType.String && ((string)p.Value).StartsWith('/')).ToList())
                p.Value = $"{c.Request.Scheme}://{c.Request.Host}{p.Value}";
            return Json(settings);
        });
        // The blank placeholder the seed's images point to.
        open.MapGet("images/blank.png", () => Results.Bytes(BlankPng, "image/png"));
        // The monthly subscription plans, the page MONTHLY_SUBSCRIPTION_PURCHASE_PAGE names.
        open.MapGet("subscriptions", () => Results.Content(
            "<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>Monthly subscriptions</title></head><body><h1>Monthly subscriptions</h1><ul>"
            + string.Concat(store.Seed.SubscriptionPlans.Select(p => System.Net.WebUtility.HtmlEncode(FormattableString.Invariant(
                $"{p.Title}: {p.Trips} trips a month of up to {p.IncludedMinutes} min and {p.IncludedKm} km each, {p.Categories}, {p.Price:0.00} EUR a month"))).Select(t => $"<li>{t}</li>"))
            + "</ul></body></html>", "text/html; charset=utf-8"));
        open.MapGet("api/AppTranslations/GetLastUpdateTime", () => Json(store.TranslationsUpdated));
        // Each language in the seed gets a URL on this same host, served by the translations route
        // below.
        open.MapGet("api/AppTranslations/GetTranslations", (HttpContext c) => Json(store.Seed.Translations.Keys
            .Select(l => new TranslationUrlDto { Language = l, Url = $"{c.Request.Scheme}://{c.Request.Host}/translations/{l}.json" })));
        // The file server the translation URLs point to.
        open.MapGet("translations/{language}.json", (string language) =>
            store.Seed.Translations.TryGetValue(language, out var terms) ? Results.Text(terms.ToString(), "application/json") : Results.NotFound());
        open.MapGet("api/AdditionalFees/GetAll", () => Json(store.Seed.AdditionalFees));
        open.MapGet("api/AvailableServices/Get", () => Json(store.Seed.Services.Where(s => s.IsVisible)));
        // Coupons are the user's valid discounts. GiftSum adds the remaining value of unexpired
        // gifts, and spent ones add nothing.
        auth.MapGet("api/AvailableServices/GetPricingPackagesForService", (HttpContext c, int serviceId) => Json(new PricingPackagesAndDiscountsDto
        {
            Packages = store.Seed.PricingPackages.GetValueOrDefault(serviceId) ?? new(),
            Coupons = store.ValidDiscounts(U(c)).Select(d => new UserCouponDto { Id = d.Id, Value = d.Value, FreeKm = d.FreeKm, FreeMinutes = d.FreeMinutes }).ToList(),
            GiftSum = (decimal)U(c).Gifts.Where(g => g.ValidTo > DateTime.UtcNow).Sum(g => g.RemainingValue),
        }));
        auth.MapGet("api/AvailableServices/GetPricingPackagesMatrixForService", (int serviceId) =>
        {
            // Rows by included minutes, columns by included kilometres.
            var packages = store.Seed.PricingPackages.GetValueOrDefault(serviceId) ?? new();
            // The minutes and kilometres pairs must be unique among the service's packages that
            // are neither promotions nor the default tariff, or ToDictionary throws. Promotions
            // are listed apart.
            return Json(new PricingPackagesMatrixDto
            {
                Packages = packages.Where(p => !p.IsPromotion && !p.IsDefaultTariff).GroupBy(p => p.IncludedMinutes)
                    .ToDictionary(g => g.Key, g => g.ToDictionary(p => p.IncludedKm, PackageDto)),
                PromotionPackages = packages.Where(p => p.IsPromotion).Select(PackageDto).ToList(),
            });
        });
        auth.MapGet("api/AvailableServices/GetPriceOfCustomPackage", (int serviceId, int km, int minutes) =>
        {
            if (store.Service(serviceId) is not { } s) return Error("ServiceNotFound", "The service was not found.");
            // A custom package costs 80% of paying as you go for the same time and distance.
            var payAsYouGo = (double)s.PricePerMinute * minutes + s.PriceAdditionalKilometer * km;
            var price = Math.Round(payAsYouGo * 0.8, 2);
            return Json(new CustomPricingPackageDto
            {
                PackagePrice = price, IncludedMinutes = minutes, IncludedKm = km, ExtraKmPrice = s.PriceAdditionalKilometer,
                ExtraMinutePrice = (double)s.PricePerMinute, ExtraHourPrice = s.PricePerHour, ExtraDayPrice = s.PricePerDay,
                FranchisePrice = (double?)s.FranchisePrice, SavingOverPayAsYouGo = Math.Round(payAsYouGo - price, 2),
            });
        });
        open.MapGet("api/AvailableServices/GetAllRelocations", () => Json(store.Seed.Relocations.Select(r => new RelocationPackageDto
        {
            Id = r.Id, IconUri = r.IconUri, StartZone = new RelocationZoneDto { City = r.StartCity }, FinishZone = new RelocationZoneDto { City = r.FinishCity },
            PricingPackage = PackageDto(r.Package), DefaultPackagePrice = r.DefaultPackagePrice,
        })));

        // ---- CarApi, ZoneApi, DemandAreasApi ------------------------------------------------------------

        open.MapGet("api/CarsLive/GetAvailableCars", () => Json(store.FreeCars().Select(c => new AssetLiveDataDto
        {
            Id = c.Id, Latitude = c.Latitude, Longitude = c.Longitude, ServiceId = c.ServiceId, FuelLevel = c.FuelLevel, Address = c.Address,
            IdleCarDiscount = c.IdleCarDiscount, LowFuelDiscount = c.LowFuelDiscount, ParkingZoneDiscount = c.ParkingZoneDiscount,
        })));
        open.MapGet("api/CarsLive/GetCarsDetails", () => Json(store.Seed.Cars));
        open.MapGet("api/ParkingZones/Get", () => Json(store.Seed.Zones));
        // Gives only the ids of the zones Store.ZonesForService picks for the car's service; an
        // unknown vehicle is refused.
        open.MapGet("api/ParkingZones/GetVehicleZones", (int vehicleId) =>
        {
            var car = store.Seed.Cars.FirstOrDefault(c => c.Id == vehicleId);
            if (car == null) return Error("AssetNotFound", "The vehicle was not found.");
            return Json(store.ZonesForService(store.Service(car.ServiceId)).Select(z => (int)z["Id"]));
        });
        // This route has no api/ prefix. Each zone counts the free cars whose position
        // Store.InZone places inside it.
        open.MapGet("ParkedAssetsCount", () => Json(store.Seed.Zones.Select(z => new ParkedAssetsDataDto
        {
            Id = (int)z["Id"], ParkedAssetsCount = store.FreeCars().Count(c => Store.InZone(z, c.Latitude, c.Longitude)),
        })));
        open.MapGet("api/AppDemandAreas/GetAllDemandAreas", () => Json(store.Seed.DemandAreas));
        open.MapGet("api/AppDemandAreas/GetAllSupplyAreas", () => Json(store.Seed.SupplyAreas));

        // ---- ReservationApi, ReservationHistoryApi ------------------------------------------------------

        pass.MapPost("api/AssetReservation/Initialize", async (HttpContext c) =>
        {
            var rq = await Body<AssetReservationRequestDataDto>(c);
            var u = U(c);
            // A missing body finds no car, so StartReservation refuses it before it reads the
            // request.
            var car = store.Seed.Cars.FirstOrDefault(x => x.Id == rq?.AssetId);
            return StartReservation(u, car, rq);
        });
        pass.MapPost("api/AssetReservation/InitializeByLockNumber", async (HttpContext c) =>
        {
            var rq = await Body<AssetReservationRequestDataDto>(c);
            // A lock number matches a plate ignoring case, or else the car id written as text.
            var car = store.Seed.Cars.FirstOrDefault(x => string.Equals(x.LicensePlate, rq?.AssetLockNumber, StringComparison.OrdinalIgnoreCase)
                                                          || x.Id.ToString() == rq?.AssetLockNumber);
            return StartReservation(U(c), car, rq);
        });
        // Without a reservation the answer is 204 with no body, not an error.
        auth.MapGet("api/AssetReservation/GetCurrent", (HttpContext c) => U(c).Trip is { } t ? Json(Current(U(c))) : Results.NoContent());
        pass.MapPost("api/CarsLive/Unlock", async (HttpContext c) =>
        {
            var rq = await Body<StartTripRequestDto>(c);
            var u = U(c);
            if (u.Trip == null) return Error("ReservationNotFound", "You have no reservation.");
            // A phone position of exactly 0,0, or none at all, skips the distance check. Otherwise
            // more than 500 m from the car refuses, and the phone's position becomes the user's,
            // which Current then shows as the car's once the trip runs.
            if (rq != null && (rq.PhoneLatitude != 0 || rq.PhoneLongitude != 0))
            {
                if (Store.Meters(rq.PhoneLatitude, rq.PhoneLongitude, u.Trip.Car.Latitude, u.Trip.Car.Longitude) > 500)
                    return Error("TooFarFromCar", "Come closer to the car to unlock it.");
                (u.Latitude, u.Longitude) = (rq.PhoneLatitude, rq.PhoneLongitude);
            }
            store.StartTrip(u);
            return Json(Current(u));
        });
        pass.MapPost("api/AssetReservation/Extend/{id:int}", (HttpContext c, int id) =>
        {
            var u = U(c);
            // The id must be the user's current reservation; ids from history are refused.
            if (u.Trip?.Dto.Id != id) return Error("ReservationNotFound", "The reservation was not found.");
            var status = u.Trip.Dto.ReservationStatusRaw;
            if (status is not (ReservationStatus.Reserved or ReservationStatus.InUse)) return Error("ReservationCannotBeExtended", "The reservation cannot be extended.");
            // Reserved becomes ReservedExtended and InUse becomes InUseExtended, so a reservation
            // can be extended once.
            store.SetStatus(u, status == ReservationStatus.Reserved ? ReservationStatus.ReservedExtended : ReservationStatus.InUseExtended);
            return Results.Ok();
        });
        pass.MapPost("api/AssetReservation/Stop/{id:int}", async (HttpContext c, int id) =>
        {
            var rq = await Body<StopReservationDto>(c);
            var u = U(c);
            if (u.Trip?.Dto.Id != id) return Error("ReservationNotFound", "The reservation was not found.");
            // The parking spot is, in order, the position sent, the user's last reported position,
            // then the car's own.
            var lat = (double?)rq?.Latitude ?? u.Latitude ?? u.Trip.Car.Latitude;
            var lon = (double?)rq?.Longitude ?? u.Longitude ?? u.Trip.Car.Longitude;
            // Once the trip has started, stopping needs a spot inside some zone of ZoneType 0 and
            // inside none of ZoneType 2. A reservation that never started can be cancelled
            // anywhere.
            if (u.Trip.StartedAt != null && (!store.Seed.Zones.Any(z => (int?)z["ZoneType"] == 0 && Store.InZone(z, lat, lon))
                                             || store.Seed.Zones.Any(z => (int?)z["ZoneType"] == 2 && Store.InZone(z, lat, lon))))
                return Error("ParkingNotAllowedHere", "The car must be parked in a parking zone.");
            // The reason a reservation is cancelled for is kept as feedback on it.
            if (rq?.CancelReasonId > 0)
                store.AddFeedback(u, new SubmitFeedbackDto
                {
                    FeedbackId = rq.CancelReasonId, ReservationId = id, VehicleId = u.Trip.Car.Id, Text = rq.CancelReasonComment, Images = rq.CancelReasonPictures,
                });
            return Json(store.Stop(u, lat, lon));
        });
        pass.MapPost("api/AssetReservation/PayAll", (HttpContext c) =>
        {
            var u = U(c);
            // Without debt the route succeeds even when the user has no card.
            if (u.Debt <= 0) return Results.Ok();
            if (u.Cards.Count == 0) return Error("NoCreditCardProvided", "Add a payment card first.");
            Store.Print($"charged {u.Debt:0.00} EUR of debt to user {u.Id}'s card");
            u.Debt = 0;
            return Results.Ok();
        });
        pass.MapPost("api/AssetReservation/RepeatReservePayment", (HttpContext c) =>
        {
            var u = U(c);
            if (u.Trip == null) return Error("ReservationNotFound", "You have no reservation.");
            if (u.Cards.Count == 0) return Error("NoCreditCardProvided", "Add a payment card first.");
            u.Trip.Dto.ReservePaymentFailed = false;
            return Results.Ok();
        });
        // Both routes need a trip that has started; they only set IsLocked and print.
        pass.MapPost("api/AssetReservation/Lock", (HttpContext c) => LockCar(U(c), true));
        pass.MapPost("api/AssetReservation/Unlock", (HttpContext c) => LockCar(U(c), false));
        auth.MapGet("api/AssetReservation/GetFuelCardsForReservation", (HttpContext c) =>
            U(c).Trip?.StartedAt == null ? Error("ReservationNotFound", "Fuel cards are given for a trip in progress.") : Json(store.Seed.FuelCards));
        auth.MapGet("api/AssetReservation/GetCurrentTripPrice", (HttpContext c) =>
            U(c).Trip == null ? Error("ReservationNotFound", "You have no reservation.") : Json(store.Pricing(U(c))));
        pass.MapPost("api/AssetReservation/SelectPricingPackage", async (HttpContext c) =>
        {
            var rq = await Body<SelectPricingPackageDto>(c);
            var u = U(c);
            if (u.Trip == null) return Error("ReservationNotFound", "You have no reservation.");
            // PackageFor is given the car of the current trip, so only that car's service or
            // relocation packages, or custom minutes, are found.
            var package = PackageFor(u.Trip.Car, rq?.PackageId, rq?.CustomPackageParameters);
            if (package == null) return Error("PackageNotFound", "The package was not found.");
            (u.Trip.Package, u.Trip.Franchise) = (package, rq.IncludeFranchise);
            // A package bought covers the trip in place of the subscription, as one reserved with does.
            if (!package.IsDefaultTariff) u.Trip.Subscription = null;
            (u.Trip.Dto.PricingPackageId, u.Trip.Dto.UsesPackagePricing, u.Trip.Dto.IsFranchisePurchased, u.Trip.Dto.SubscriptionUsed) =
                (package.PackageId, true, rq.IncludeFranchise, u.Trip.Subscription != null);
            (u.Trip.Dto.FreeMileageLeftPurchased, u.Trip.Dto.FreeTimePurchased) = (u.Trip.IncludedKm * 1000, TimeSpan.FromMinutes(u.Trip.IncludedMinutes));
            return Results.Ok();
        });
        auth.MapGet("api/AssetReservation/GetCurrentPackageInfo", (HttpContext c) =>
        {
            var t = U(c).Trip;
            if (t == null) return Error("ReservationNotFound", "You have no reservation.");
            var p = t.Package;
            return Json(new CurrentPackageInfoDto
            {
                Title = p?.Titles?.EnglishValue ?? t.Service?.Name, IsDefaultTariff = p == null || p.IsDefaultTariff,
                MinimalTripPrice = p?.MinimalTripPrice, ExtraMinPrice = p?.ExtraMinutePrice ?? (double?)t.Service?.PricePerMinute,
                ExtraHourPrice = p?.ExtraHourPrice ?? t.Service?.PricePerHour, ExtraDayPrice = p?.ExtraDayPrice ?? t.Service?.PricePerDay,
                ExtraDistanceRate = p?.ExtraKmPrice ?? t.Service?.PriceAdditionalKilometer, IsFranchiseActive = t.Franchise,
                BasePrice = p?.BasePrice, PurchasePrice = (double?)p?.PurchasePrice,
            });
        });
        auth.MapPost("api/AssetReservation/AttachImage/{id:int}", async (HttpContext c, int id) =>
        {
            var u = U(c);
            var parts = await Parts(c);
            var h = u.History.FirstOrDefault(x => x.Id == id);
            // Images can be attached to the current reservation or to any past trip of the user.
            if (u.Trip?.Dto.Id != id && h == null) return Error("ReservationNotFound", "The reservation was not found.");
            // Every part must carry data. The images are only printed by name and never stored.
            if (parts.Count == 0 || parts.Any(p => p.Data.Length == 0)) return Error("NoImage", "No image was sent.");
            Store.Print($"{string.Join(", ", parts.Select(p => p.Name))} attached to reservation {id}");
            return Results.Ok();
        });
        // skip and take page through history in its stored order. IsPaid holds when the trip left
        // nothing unpaid or the user's whole debt is now zero, for example after PayAll.
        auth.MapGet("api/AssetReservationHistory/GetHistoricalData", (HttpContext c, int skip, int take) => Json(new TripHistoryDto
        {
            TotalNumber = U(c).History.Count,
            Reservations = U(c).History.Skip(skip).Take(take).Select(h => new TripHistoryItemDto
            {
                Id = h.Id, Make = h.Make, Model = h.Model, StartDateTime = h.StartDateTime, TotalPriceVat = (double)(h.TotalPriceWithVAT ?? 0),
                IsPaid = (h.UnpaidAmount ?? 0) == 0 || U(c).Debt == 0,
            }).ToList(),
        }));
        auth.MapGet("api/AssetReservationHistory/GetReservationHistories", (HttpContext c, int skip, int take) => Json(new ReservationHistoriesDto
        {
            TotalNumber = U(c).History.Count,
            Reservations = U(c).History.Skip(skip).Take(take).Select(h => new ReservationHistoriesItemDto
            {
                Id = h.Id, Make = h.Make, Model = h.Model, StartDateTime = h.StartDateTime, TotalPriceVat = (double)(h.TotalPriceWithVAT ?? 0),
            }).ToList(),
        }));
        auth.MapGet("api/AssetReservationHistory/GetReservationHistoryItem", (HttpContext c, int id) =>
            U(c).History.FirstOrDefault(h => h.Id == id) is { } h ? Json(h) : Error("ReservationNotFound", "The trip was not found."));
        auth.MapPost("api/AssetReservationHistory/SendHistoricalReservationDetailsEmail", (HttpContext c, int reservationId) =>
        {
            if (U(c).History.All(h => h.Id != reservationId)) return Error("ReservationNotFound", "The trip was not found.");
            Store.Print($"trip {reservationId} details e-mailed to {U(c).Email}");
            return Results.Ok();
        });
        // The URL points at the invoices route below on this same host, built from the user id and
        // the trip id.
        auth.MapGet("api/AssetReservationHistory/GetReservationInvoicePdf", (HttpContext c, int reservationId) =>
            U(c).History.Any(h => h.Id == reservationId)
                ? Json(new TripInvoiceDto { DownloadUrl = $"{c.Request.Scheme}://{c.Request.Host}/invoices/{U(c).Id}/{reservationId}.pdf" })
                : Error("ReservationNotFound", "The trip was not found."));
        // The invoice the download URL points to.
        open.MapGet("invoices/{userId:int}/{id:int}.pdf", (int userId, int id) =>
        {
            // The user and the trip are taken from the path alone; either id unknown gives 404.
            var h = store.Users.FirstOrDefault(u => u.Id == userId)?.History.FirstOrDefault(x => x.Id == id);
            return h == null ? Results.NotFound() : Results.Text(
                $"Invoice for trip {h.Id}\n{h.Make} {h.Model} {h.NumberPlate}\n{h.StartDateTime:u} - {h.EndDateTime:u}\nTotal: {h.TotalPriceWithVAT:0.00} EUR\n",
                "application/pdf");
        });

        // ---- CreditCardApi, WalletApi -------------------------------------------------------------------

        auth.MapGet("api/UserCreditCard/GetAll", (HttpContext c) => Json(U(c).Cards));
        pass.MapPost("api/UserCreditCard/SetDefault/{id:int}", (HttpContext c, int id) =>
        {
            var u = U(c);
            if (u.Cards.All(x => x.Id != id)) return Error("CreditCardNotFound", "The card was not found.");
            // Exactly one card is left marked default, the one named.
            u.Cards.ForEach(x => x.Default = x.Id == id);
            return Results.Ok();
        });
        pass.MapPost("api/UserCreditCard/Delete/{id:int}", (HttpContext c, int id) =>
        {
            var u = U(c);
            var card = u.Cards.FirstOrDefault(x => x.Id == id);
            if (card == null) return Error("CreditCardNotFound", "The card was not found.");
            // During a reservation the last card cannot go, so a trip always has a card behind it.
            if (u.Trip != null && u.Cards.Count == 1) return Error("CannotDeleteCardWhileReserved", "The only card cannot be removed during a reservation.");
            u.Cards.Remove(card);
            // Deleting the default card hands the default to the first card that remains.
            if (card.Default && u.Cards.Count > 0) u.Cards[0].Default = true;
            return Results.Ok();
        });
        pass.MapPost("api/UserCreditCard/StartSEBCreditCardAdd", (HttpContext c) =>
        {
            var uid = Guid.NewGuid().ToString("N");
            // false marks a card addition the bank page has not yet seen; the uid is 32 hex
            // characters without dashes.
            U(c).SebCards[uid] = false;
            return Json(new SebAddCardResponseDto { Uid = uid, PaymentLink = $"{c.Request.Scheme}://{c.Request.Host}/seb/cards/{uid}" });
        });
        // The bank's card page: the user's card is taken there, then the page returns to the app's address.
        open.MapGet("seb/cards/{uid}", (string uid) =>
        {
            // Opening the page marks the uid done and sends the browser to the app's redirect URL
            // with the uid, which the app then passes to FinishSEBCreditCardAdd.
            var u = store.Users.FirstOrDefault(x => x.SebCards.ContainsKey(uid));
            if (u == null) return Results.NotFound();
            u.SebCards[uid] = true;
            return Results.Redirect($"{store.Seed.AppSettings.MelriFenSebAppRedirectUrl}?uid={uid}");
        });
        pass.MapPost("api/UserCreditCard/FinishSEBCreditCardAdd", async (HttpContext c) =>
        {
            var rq = await Body<SebFinishCardRequestDto>(c);
            var u = U(c);
            // Finishing needs a uid of this user whose bank page was opened; one not yet visited
            // is refused.
            if (rq?.Uid == null || !u.SebCards.TryGetValue(rq.Uid, out var done) || !done)
                return Error("CreditCardNotRegistered", "The card was not registered at the bank.");
            var cards = u.Cards;
            // A company's card goes to the user's account of that company, opened with it the first time and
            // signed in to by the company's e-mail.
            if (rq.CompanyCode != null)
            {
                var account = u.Companies.FirstOrDefault(a => a.Company.CompanyCode == rq.CompanyCode);
                if (account == null)
                {
                    if (string.IsNullOrWhiteSpace(rq.CompanyEmail) || !rq.CompanyEmail.Contains('@')) return Error("EmailInvalid", "The company's e-mail is not valid.");
                    // The company e-mail must not belong to any user, since it becomes this
                    // company account's login name.
                    if (store.FindUser(rq.CompanyEmail) != null) return Error("EmailAlreadyUsed", "This e-mail is already used.");
                    var address = rq.CompanyFullAddressDto;
                    u.Companies.Add(account = new CompanyAccount
                    {
                        Id = store.NextId(), Email = rq.CompanyEmail, Company = new CompanySearchDto
                        {
                            Id = rq.CompanyId, CompanyCode = rq.CompanyCode, CompanyName = rq.CompanyName, CompanyVATCode = rq.CompanyVatCode,
                            CompanyEmail = rq.CompanyEmail, CompanyAddress = address?.StreetAddress, CompanyAddress2 = address?.AddressLine2,
                            CompanyCity = address?.City, CompanyZipCode = address?.ZipCode, CompanyCountry = address?.Country,
                        },
                    });
                    Store.Print($"user {u.Id} opened the company account {account.Email} of {rq.CompanyName}");
                }
                cards = account.Cards;
            }
            // The uid is removed so it adds only one card.
            u.SebCards.Remove(rq.Uid);
            // The new card becomes the only default of the list it joins, personal or company.
            cards.ForEach(x => x.Default = false);
            // The masked number comes from the id: id 42 gives 1000 + 42 % 9000 = 1042, so it
            // always lies from 1000 to 9999. The card is valid three years from today's UTC date.
            var id = store.NextId();
            cards.Add(new CreditCardDto
            {
                Id = id, Name = $"Visa **** {1000 + id % 9000}", ValidTo = DateTime.UtcNow.Date.AddYears(3), Default = true, Type = CreditCardType.Visa,
                Owner = rq.CompanyCode == null ? CreditCardOwnerType.Personal : CreditCardOwnerType.Business, CompanyName = rq.CompanyName,
            });
            return Results.Ok();
        });
        auth.MapGet("api/Wallet/Get", (HttpContext c) => Json(new WalletDto
        {
            CurrentAmount = Math.Round(U(c).Wallet, 2), HasPendingPayments = U(c).Debt > 0, DepositOffers = store.Seed.DepositOffers,
        }));
        pass.MapPost("api/Wallet/MakeDeposit", (HttpContext c, int? depositOfferId, decimal? amount) =>
        {
            var u = U(c);
            if (u.Cards.Count == 0) return Error("NoCreditCardProvided", "Add a payment card first.");
            var offer = store.Seed.DepositOffers.FirstOrDefault(o => o.Id == depositOfferId);
            // An offer id that matches nothing is refused instead of falling back to the amount.
            if (depositOfferId != null && offer == null) return Error("DepositOfferNotFound", "The deposit offer was not found.");
            // An offer fixes the amount charged, and its DiscountAmount is added on top. For
            // example, Amount 50 with DiscountAmount 5 adds 55 to the wallet. Without an offer the
            // amount is used, and none gives 0, which is refused.
            var paid = offer?.Amount ?? (double)(amount ?? 0);
            if (paid <= 0) return Error("DepositAmountInvalid", "The amount must be positive.");
            u.Wallet += paid + (offer?.DiscountAmount ?? 0);
            Store.Print($"charged {paid:0.00} EUR to user {u.Id}'s card for the wallet");
            return Json(new CurrentWalletAmountDto { CurrentWalletAmount = Math.Round(u.Wallet, 2) });
        });

        // ---- DiscountApi, LoyaltyProgramApi -------------------------------------------------------------

        auth.MapGet("api/UserDiscounts/GetAvailableDiscounts", (HttpContext c, int skip, int take) =>
        {
            // Total counts every valid discount, not just the page taken with skip and take.
            var list = store.ValidDiscounts(U(c)).ToList();
            return Json(new UserDiscountsDto { Total = list.Count, Discounts = list.Skip(skip).Take(take).ToList() });
        });
        auth.MapPost("api/UserDiscounts/AddDiscountCode", async (HttpContext c) =>
        {
            var code = (await Body<AddDiscountCodeDto>(c))?.CouponCode?.Trim();
            var u = U(c);
            var seed = store.Seed.DiscountCodes.FirstOrDefault(d => string.Equals(d.Name, code, StringComparison.OrdinalIgnoreCase));
            // "REF" followed by a user's id is that user's referral code, so REF17 belongs to user
            // 17, matched ignoring case.
            var referrer = store.Users.FirstOrDefault(x => string.Equals("REF" + x.Id, code, StringComparison.OrdinalIgnoreCase));
            if (seed == null && referrer == null) return Error("DiscountCodeNotFound", "This discount code does not exist.");
            // Users cannot use their own referral code, nor any code whose name is already among
            // their discounts. The referral discount is stored under the code in upper case, so a
            // second use is refused too.
            if (referrer == u || u.Discounts.Any(d => string.Equals(d.Name, code, StringComparison.OrdinalIgnoreCase)))
                return Error("DiscountCodeAlreadyUsed", "This discount code cannot be used again.");
            // CouponType is 0 for a money value and 1 for free kilometres or minutes. ValidTo
            // counts the given days from today's UTC date.
            UserDiscountDto Add(User to, string name, decimal? value, int? km, int? minutes, DiscountSource source, int days)
            {
                var d = new UserDiscountDto
                {
                    Id = store.NextId(), Name = name, Value = value, FreeKm = km, FreeMinutes = minutes, Valid = true,
                    ValidTo = DateTime.UtcNow.Date.AddDays(days), CouponType = value != null ? 0 : 1, DiscountSource = source,
                };
                to.Discounts.Add(d);
                return d;
            }
            // A seed code wins over a referral code of the same name and lasts 30 days.
            if (seed != null) Add(u, seed.Name, seed.Value, seed.FreeKm, seed.FreeMinutes, DiscountSource.Code, 30);
            else
            {
                // A referral gives both sides a discount of value 5 for 90 days; the referrer gets
                // one more for each user who uses the code.
                Add(u, code.ToUpperInvariant(), 5, null, null, DiscountSource.Referal, 90);
                Add(referrer, "REF" + referrer.Id, 5, null, null, DiscountSource.Referer, 90);
            }
            return Results.Ok();
        });
        auth.MapGet("api/LoyaltyProgram/GetFullInformation", (HttpContext c) =>
        {
            var u = U(c);
            // Only gifts still valid and with value left are listed and summed.
            var gifts = u.Gifts.Where(g => g.ValidTo > DateTime.UtcNow && g.RemainingValue > 0).ToList();
            return Json(new LoyaltyProgramFullInformationDto
            {
                BalanceOfValidGifts = Math.Round(gifts.Sum(g => g.RemainingValue), 2), UseLoyaltyGifts = u.UseLoyaltyGifts,
                BasicInformation = store.Loyalty(u), ValidGifts = gifts,
            });
        });
        auth.MapPost("api/LoyaltyProgram/UpdateLoyaltyGiftUsage", async (HttpContext c) =>
        {
            U(c).UseLoyaltyGifts = (await Body<LoyaltyProgramGiftUsageDto>(c))?.UseLoyaltyGifts ?? U(c).UseLoyaltyGifts;
            return Results.Ok();
        });

        // ---- NewsApi, FeedbackApi, IntercomApi, SearchApi -----------------------------------------------

        auth.MapGet("api/News/GetAll", (HttpContext c, int skip, int take) => Json(News(U(c), skip, take)));
        auth.MapGet("api/News/GetDetails/{id:int}", (int id) =>
            store.Seed.News.FirstOrDefault(n => n.Id == id) is { } n
                ? Json(new NewsItemDto
                {
                    Id = n.Id, Title = n.Title, Description = n.Description, PictureUrl = n.PictureUrl, IconUrl = n.IconUrl,
                    NewsAction = n.NewsAction, NewsActionUrl = n.NewsActionUrl,
                })
                : Error("NewsNotFound", "The news item was not found."));
        auth.MapPost("api/News/MarkAsRead", (HttpContext c, int newsId) =>
        {
            if (store.Seed.News.All(n => n.Id != newsId)) return Error("NewsNotFound", "The news item was not found.");
            // Only news ids that exist in the seed are recorded as read.
            U(c).NewsRead.Add(newsId);
            return Results.Ok();
        });
        auth.MapPost("api/Feedback/Add", async (HttpContext c) =>
        {
            var list = await Body<List<SubmitFeedbackDto>>(c);
            if (list == null || list.Count == 0) return Error("FeedbackEmpty", "No feedback was sent.");
            // Every image named must first have come through UploadImage. The first missing one is
            // named in the error, and nothing is added, since the check runs before the loop.
            if (list.SelectMany(f => f.Images ?? new()).FirstOrDefault(i => !store.FeedbackImages.Contains(i)) is { } missing)
                return Error("ImageNotFound", $"The image {missing} was not uploaded.");
            foreach (var f in list) store.AddFeedback(U(c), f);
            return Results.Ok();
        });
        open.MapGet("api/Feedback/GetReasons", () => Json(store.Seed.FeedbackReasons));
        auth.MapPost("api/Feedback/UploadImage", async (HttpContext c) =>
        {
            var parts = await Parts(c);
            if (parts.Count == 0 || parts[0].Data.Length == 0) return Error("NoImage", "No image was sent.");
            // Only the first part is kept: a new random name with that part's extension, which
            // Feedback/Add then accepts. The image data itself is not stored.
            var name = $"{Guid.NewGuid():N}{Path.GetExtension(parts[0].Name)}";
            store.FeedbackImages.Add(name);
            return Results.Text(name);
        });
        open.MapGet("api/Intercom/GetHelpArticles", () => Json(store.Seed.HelpArticles));
        // Pages are found by story id here and by story type, ignoring case, in the route below.
        // No match gives an empty list.
        open.MapGet("api/Intercom/GetStoryPages/{id:int}", (int id) => Json(store.Seed.StoryPages.Where(s => s.Id == id).SelectMany(s => s.Pages)));
        open.MapGet("api/Intercom/GetStoryPages", (string type) =>
            Json(store.Seed.StoryPages.Where(s => string.Equals(s.Type, type, StringComparison.OrdinalIgnoreCase)).SelectMany(s => s.Pages)));
        // A blank code finds nothing. Otherwise a company matches when its code starts with the
        // trimmed text, or its name contains it ignoring case.
        auth.MapGet("api/Search/SearchCompany", (string code) => Json(store.Seed.Companies.Where(x =>
            !string.IsNullOrWhiteSpace(code) && (x.CompanyCode.StartsWith(code.Trim()) || x.CompanyName.Contains(code.Trim(), StringComparison.OrdinalIgnoreCase)))));

        // The carpool routes join the auth group, so they need a live access token and run with
        // the Gate held.
        auth.MapCarpool(store);

        // ---- RadarApi -----------------------------------------------------------------------------------

        pass.MapPost("api/Radar/CreateRadar", async (HttpContext c) =>
        {
            var r = await Body<RadarModel>(c);
            var u = U(c);
            // A radar needs a positive radius and non-zero coordinates, and cannot run while a
            // reservation does.
            if (r == null || r.Radius <= 0 || r.Latitude == 0 || r.Longitude == 0) return Error("RadarInvalid", "The radar needs a place and a radius.");
            if (u.Trip != null) return Error("ThereAreOtherActiveReservations", "You already have a reservation.");
            // Only a radar that may reserve a car by itself is checked against ReserveBlock.
            if (r.AutoReserveCar && store.ReserveBlock(u) is { } block) return Error(block.Key, block.Message);
            r.Id = store.NextId();
            return StartRadar(u, r);
        });
        // Belongings left in the car of a recent trip: a radar for that car, wherever it is, that reserves it once it is free.
        pass.MapPost("api/Radar/CreateRadarForBelongings", async (HttpContext c) =>
        {
            var rq = await Body<RadarForgotBelongingsDto>(c);
            var u = U(c);
            // Only trips that BelongingsTrips gives for the user can be named.
            var trip = store.BelongingsTrips(u).FirstOrDefault(h => h.Id == rq?.Id);
            if (trip == null) return Error("ReservationNotFound", "No recent trip has this id.");
            if (u.Trip != null) return Error("ThereAreOtherActiveReservations", "You already have a reservation.");
            if (store.ReserveBlock(u) is { } block) return Error(block.Key, block.Message);
            // The radar starts now, will reserve by itself, and watches only the car of that trip.
            return StartRadar(u, new RadarModel
            {
                Id = store.NextId(), Latitude = rq.Latitude, Longitude = rq.Longitude, ValidFrom = DateTimeOffset.UtcNow, AutoReserveCar = true,
                RadarFilter = new RadarFilterModel { SpecificVehicleId = trip.VehicleId },
            });
        });
        pass.MapPost("api/Radar/DeleteRadar/{id:int}", (HttpContext c, int id) =>
        {
            var u = U(c);
            // Only the user's current radar can be deleted; the client is told through the hub
            // with RadarStopped.
            if (u.Radar?.Id != id) return Error("RadarNotFound", "The radar was not found.");
            u.Radar = null;
            store.Send(u, "RadarStopped", id.ToString());
            return Results.Ok();
        });

        // ---- outside servers: place search (Google Places' paths), Valdalor's sandbox ------------------

        open.MapGet("maps/api/place/autocomplete/json", (string input, string types) =>
        {
            // Each word of the input, split on spaces and commas, must appear ignoring case in
            // some term of the place. Any types value limits results to city places. For example,
            // old town matches a place with the terms Old Street and Town Hall. Empty input gives
            // ZERO_RESULTS.
            var words = (input ?? "").Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
            var found = store.Seed.Places.Where(p => (types == null || p.City)
                                                     && words.Length > 0 && words.All(w => p.Terms.Any(t => t.Contains(w, StringComparison.OrdinalIgnoreCase))))
                .Select(p => new { place_id = p.PlaceId, description = string.Join(", ", p.Terms), terms = p.Terms.Select(t => new { value = t }) }).ToList();
            return Results.Json(new { status = found.Count > 0 ? "OK" : "ZERO_RESULTS", predictions = found });
        });
        // Only the place's latitude and longitude are returned; an unknown id gives NOT_FOUND.
        open.MapGet("maps/api/place/details/json", (string placeid) =>
            store.Seed.Places.FirstOrDefault(p => p.PlaceId == placeid) is { } p
                ? Results.Json(new { status = "OK", result = new { geometry = new { location = new { lat = p.Latitude, lng = p.Longitude } } } })
                : Results.Json(new { status = "NOT_FOUND" }));
        open.MapPost("v3/oauth/token", (HttpContext c) =>
        {
            if (!c.Request.Headers.Authorization.ToString().StartsWith("Basic ")) return Results.Unauthorized();
            // The token issued here is what identifications/start later expects after "Bearer ".
            var token = Guid.NewGuid().ToString("N");
            store.ValdalorTokens.Add(token);
            return Results.Json(new { access_token = token, token_type = "Bearer", expires_in = 3600 });
        });
        open.MapPost("v3/identifications/start", async (HttpContext c) =>
        {
            var bearer = c.Request.Headers.Authorization.ToString();
            // bearer[7..] drops the seven characters of "Bearer " to leave the token itself.
            if (!bearer.StartsWith("Bearer ") || !store.ValdalorTokens.Contains(bearer[7..])) return Results.Unauthorized();
            var email = (string)(await Body<JObject>(c))?["email"];
            if (string.IsNullOrEmpty(email)) return Results.BadRequest();
            // StartIdentification is given no user here and the e-mail as the check's label; its
            // result is returned as the identification id.
            return Results.Json(new { identificationId = store.StartIdentification(null, "e-mail " + email) });
        });
        // The SDK on the phone hands in an identification it has run: the sandbox records it; it refuses one it did
        // not open or has already.
        open.MapPost("v3/identifications/{id}/complete", (string id) =>
        {
            if (!store.Identifications.TryGetValue(id, out var identification))
                return Results.NotFound(new { error = "IdentificationNotFound", message = "No such identification was started." });
            if (identification.Completed)
                return Results.Conflict(new { error = "IdentificationAlreadyCompleted", message = "The identification was already completed." });
            // The record is replaced by a copy made with with, so a second complete for the same
            // id hits the Completed check and gets 409.
            store.Identifications[id] = identification with { Completed = true };
            Store.Print($"valdalor: identification {id} ({identification.Check}) completed");
            return Results.Json(new { identificationId = id, status = "COMPLETED" });
        });

        // The local functions below are still in scope for the handlers above, and they share the
        // store those handlers use.
        return app;

        // ---- helpers ------------------------------------------------------------------------------------

        // The account registered under this phone, while its registration is confirmed and within the time the app allows.
        User Registering(string phone) =>
            store.Registrations.TryGetValue(Digits(phone), out var r) && r.Confirmed
            && DateTime.UtcNow < r.Started.AddMinutes(store.Seed.AppSettings.MaxRegistrationTimeInMinutes) ? store.FindUser(Digits(phone)) : null;

        // Gives a registering user the e-mail (a confirmation link goes to a new one); the error when it is not valid or taken.
        IResult RegistrationEmail(HttpContext c, User u, string email)
        {
            // RegistrationEmail gives null on success; the same validity and uniqueness rules
            // apply as in ChangeUserEmail.
            if (string.IsNullOrWhiteSpace(email) || !email.Contains('@')) return Error("EmailInvalid", "The e-mail is not valid.");
            if (store.FindUser(email) is { } other && other != u) return Error("EmailAlreadyUsed", "This e-mail is already used.");
            // An unchanged e-mail keeps its confirmation state and sends no new link.
            if (email == u.Email) return null;
            (u.Email, u.EmailConfirmed) = (email, false);
            SendEmailConfirmation(c, u);
            return null;
        }

        static NavigateOnFootRouteDto Route(NavigateOnFootRequestDto rq, double metersPerSecond)
        {
            // The route is a straight line, not a street route. Distance is Store.Meters rounded
            // to whole metres, and Duration is that distance over the given speed, rounded to
            // seconds. Coordinates come in longitude, latitude order.
            var meters = Store.Meters(rq.StartLatitude, rq.StartLongitude, rq.DestinationLatitude, rq.DestinationLongitude);
            return new NavigateOnFootRouteDto
            {
                Distance = Math.Round(meters), Duration = Math.Round(meters / metersPerSecond),
                Geometry = new NavigateOnFootRouteGeometryDto
                {
                    Type = "LineString",
                    Coordinates = new() { new() { rq.StartLongitude, rq.StartLatitude }, new() { rq.DestinationLongitude, rq.DestinationLatitude } },
                },
            };
        }

        // Only the English title and description are taken.
        static PricingPackagesPackageDto PackageDto(PricingPackageDto p) => new()
        {
            PackageId = p.PackageId, PromotionTitle = p.PromotionalTitles?.EnglishValue, Description = p.Descriptions?.EnglishValue,
            PurchasePrice = (double)p.PurchasePrice, IncludedMinutes = p.IncludedMinutes, IncludedKm = p.IncludedKm,
            ExtraKmPrice = p.ExtraKmPrice, ExtraMinutePrice = p.ExtraMinutePrice, ExtraHourPrice = p.ExtraHourPrice,
            ExtraDayPrice = p.ExtraDayPrice, FranchisePrice = p.FranchisePrice,
        };

        // The package a reservation or a purchase names: the user's own minutes and kilometres, else a package of the
        // car's service or of the relocation the car is offered for.
        PricingPackageDto PackageFor(AssetStaticDataDto car, int? id, CustomPackageParametersDto custom) =>
            custom is { Minutes: > 0 } ? store.CustomPackage(store.Service(car.ServiceId), custom.Minutes, custom.Km)
            : (store.Seed.PricingPackages.GetValueOrDefault(car.ServiceId) ?? new()).FirstOrDefault(p => p.PackageId == id)
              ?? store.Seed.Relocations.FirstOrDefault(r => r.Id == car.RelocationId && r.Package.PackageId == id)?.Package;

        IResult StartRadar(User u, RadarModel r)
        {
            // A new radar replaces any earlier one of the user, and the client is sent the radar
            // as RadarInit.
            u.Radar = r;
            store.Send(u, "RadarInit", Store.RadarJson(r));
            // The radar is checked once it has been answered, as a server's radar job would: a moment after the request,
            // or after its start when that is later.
            _ = Task.Run(async () =>
            {
                // For example, ValidFrom ten minutes ahead puts the check RadarCheckSeconds plus
                // ten minutes later. The task is not awaited, so the radar is answered first, and
                // it takes the Gate itself because it runs outside any request.
                await Task.Delay(TimeSpan.FromSeconds(Store.RadarCheckSeconds) + (r.ValidFrom > DateTimeOffset.UtcNow ? r.ValidFrom - DateTimeOffset.UtcNow : TimeSpan.Zero));
                await store.Gate.WaitAsync();
                try { store.CheckRadar(u); }
                finally { store.Gate.Release(); }
            });
            return Json(r);
        }

        static IResult PasscodeLocked(HttpContext c, User u)
        {
            // Callers reach this only with PasscodeRetry set. The header carries it in round-trip
            // "o" format.
            c.Response.Headers["PassCodeRetryDateTime"] = u.PasscodeRetry.Value.ToString("o");
            return Error("PassCodeRetryLimitReached", "Too many wrong passcodes. Try again later.");
        }

        void SendEmailConfirmation(HttpContext c, User u)
        {
            // Each call adds a new token, so links sent earlier for the user stay valid until
            // used.
            var token = Guid.NewGuid().ToString("N");
            store.EmailConfirmations[token] = u.Email;
            Store.Print($"e-mail confirmation link for {u.Email}: {c.Request.Scheme}://{c.Request.Host}/email/confirm?token={token}");
        }

        // The page is ordered newest first by CreatedAt. UnreadNewsCount counts over all news, not
        // just the page.
        NewsSummariesDto News(User u, int skip, int take) => new()
        {
            TotalRecords = store.Seed.News.Count, UnreadNewsCount = store.Seed.News.Count(n => !u.NewsRead.Contains(n.Id)),
            News = store.Seed.News.OrderByDescending(n => n.CreatedAt).Skip(skip).Take(take).Select(n => new NewsSummaryDto
            {
                Id = n.Id, CreatedAt = n.CreatedAt, IsNewRead = u.NewsRead.Contains(n.Id), Language = u.Language, Title = n.Title,
                ShortDescription = n.ShortDescription, IconUrl = n.IconUrl, IsStartup = n.IsStartup,
            }).ToList(),
        };

        ReservationDto Current(User u)
        {
            var t = u.Trip;
            // The price is worked out from the user's last known position, or the car's position
            // when the user has none.
            var price = store.Price(t, u.Latitude ?? t.Car.Latitude, u.Longitude ?? t.Car.Longitude);
            var d = t.Dto;
            // During the trip the car is where the phone is: the driver is in it.
            if (t.StartedAt != null) (d.Latitude, d.Longitude) = (u.Latitude ?? d.Latitude, u.Longitude ?? d.Longitude);
            d.TotalPrice = price.Total;
            d.TripDistance = price.Meters; // metres, as the drawer reads them
            // This is the time since the trip started, or since the extension when the trip has
            // not started. With neither set the subtraction gives null, and so zero.
            d.TripActiveTimer = DateTime.UtcNow - (t.StartedAt ?? t.ExtendedAt) ?? TimeSpan.Zero;
            // The free reservation time runs down until the trip starts or the reservation is extended.
            var free = TimeSpan.FromMinutes(15) - (DateTime.UtcNow - t.ReservedAt);
            d.TripStartCountDown = t.StartedAt == null && d.ReservationStatusRaw == ReservationStatus.Reserved && free > TimeSpan.Zero ? free : TimeSpan.Zero;
            // Both are in metres: for example, 10000 purchased minus 3500 driven leaves 6500,
            // never below zero.
            d.FreeMileageLeft = Math.Max(0, d.FreeMileageLeftPurchased - price.Meters);
            // For example, 60 included minutes after 45 priced leaves 15, never below zero.
            d.FreeTimeLeft = TimeSpan.FromMinutes(Math.Max(0, t.IncludedMinutes - price.Minutes));
            return d;
        }

        IResult StartReservation(User u, AssetStaticDataDto car, AssetReservationRequestDataDto rq)
        {
            // The checks run in this order, so the first failing one is the error returned: an
            // existing reservation, a missing or taken car, ReserveBlock, then the car's used-up
            // free time.
            if (u.Trip != null) return Error("ThereAreOtherActiveReservations", "You already have a reservation.");
            if (car == null || store.CarTaken(car)) return Error("AssetIsNotAvailableForYouAtTheMoment", "This car is not available at the moment.");
            if (store.ReserveBlock(u) is { } block) return Error(block.Key, block.Message);
            // A car with no entry in FreeTimeEnded passes. Only a start with free reservation time
            // is refused while the stored moment lies ahead; a paid start is allowed.
            if (rq.StartType == ReservationStartType.Reserved && u.FreeTimeEnded.GetValueOrDefault(car.Id) > DateTime.UtcNow)
                return Error("FreeTimeEndedForVehicle", "Your free reservation time for this car is used up; the reservation starts paid.");
            var package = PackageFor(car, rq.PackageId, rq.CustomPackageParameters);
            // An id that matches nothing is refused. No id and no custom minutes leaves the
            // package null, the service's own prices.
            if (rq.PackageId != null && package == null) return Error("PackageNotFound", "The package was not found.");
            // A start type of InUseExtended is stored as ReservedExtended, and any type not listed
            // as Reserved.
            var status = rq.StartType switch
            {
                ReservationStartType.InUse => ReservationStatus.InUse,
                ReservationStartType.InUseExtended => ReservationStatus.ReservedExtended,
                _ => ReservationStatus.Reserved,
            };
            store.Reserve(u, car, package, rq.IncludeFranchise ?? false, status);
            // Reserving ends any radar the user had, and the client is told with RadarStopped.
            if (u.Radar != null)
            {
                store.Send(u, "RadarStopped", u.Radar.Id.ToString());
                u.Radar = null;
            }
            return Json(Current(u));
        }

        IResult LockCar(User u, bool locked)
        {
            // Locking and unlocking need a trip that has started; a reservation alone is refused.
            if (u.Trip?.StartedAt == null) return Error("ReservationNotFound", "There is no trip in progress.");
            u.Trip.Dto.IsLocked = locked;
            Store.Print($"car {u.Trip.Car.LicensePlate} {(locked ? "locked" : "unlocked")}");
            return Results.Ok();
        }
    }
}
