namespace MelriFen.Api.Dto.Constants
{
    /// <summary>
    /// OAuth grant types sent as grant_type with the login request.
    /// </summary>
    public static class LoginConstants
    {
        public const string GrantTypePassword = "password";
        public const string GrantTypeRefreshToken = "refresh_token";
    }
}
