/*
 * Log levels Info, Error and Trace, numbered 0 to 2.
 */
namespace MelriFen.Api.Dto
{
    public enum UserLogging
    {
        Info,
        Error,
        Trace
    }
}
