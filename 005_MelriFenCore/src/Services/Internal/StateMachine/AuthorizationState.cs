namespace MelriFen.Core.Services.Internal.StateMachine
{
    /// <summary>
    /// Login steps run in declaration order up to FullyAuthorized.
    /// </summary>
    public enum AuthorizationState
    {
        Initial,    // Starting point - Stopover for login state check
        Anonymous,  // User does not logged in
        Authorized, // User logged in
        Passcode,   // User logged in and haz opened/created Passcode
        Switch,     // User logged in and selected profile for switch
        Agreement,  // User logged in and shown agreements
        FullyAuthorized, // User logged in
    }
}
