namespace MelriFen.Api.Helpers
{
    /// <summary>
    /// Names of the request headers that the auth calls add themselves.
    /// </summary>
    public static class HeaderNameConstants
    {
        public const string PhoneNumber = "PhoneNumber";
        public const string BearerPushNotification = "BearerPushNotification";
    }
}
