namespace Intercom.Core.DTO
{
    /// <summary>
    /// What the customer support chat reports when it fails to register the user.
    /// </summary>
    public class IntercomErrorDataHandler
    {
        public IntercomErrorDataHandler(int errorCode, string errorMessage)
        {
            ErrorCode = errorCode;
            ErrorMessage = errorMessage;
        }

        public int ErrorCode { get; }

        public string ErrorMessage { get; }
    }
}
