/*
 * Start sets a local-time deadline that many minutes ahead; CanContinue is true only before it,
 * and false before Start is ever called.
 */
namespace MelriFen.Core.Utils;

public static class RegistrationDurationHelper
{
    private static DateTime _maxTime;
    public static bool CanContinue => CanContinueProccess();

    public static void Start(double minutesFromNow)
    {
        _maxTime = DateTime.Now.AddMinutes(minutesFromNow);
    }

    private static bool CanContinueProccess()
    {
        return DateTime.Now < _maxTime;
    }
}
