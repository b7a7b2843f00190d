/*
 * Modes of the passcode overlay: enter, create or confirm a code.
 */
namespace MelriFen.Core.Enum
{
    public enum PasscodeOverlayState
    {
        EnterPasscode,
        CreatePasscode,
        ConfirmationCode
    }
}
