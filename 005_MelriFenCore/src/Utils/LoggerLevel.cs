/*
 * The values differ from the declaration order: Info 0, Error 1, Trace 2, so default(LoggerLevel)
 * is Info.
 */
namespace MelriFen.Core.Utils
{
    public enum LoggerLevel
    {
        Trace = 2, Info = 0, Error = 1
    }
}
