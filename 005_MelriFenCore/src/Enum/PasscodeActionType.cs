/*
 * Two modes for a passcode screen: entering an existing code or creating one.
 */
using System;

namespace MelriFen.Core.Enum
{
    public enum PasscodeActionType
    {
        Enter,
        Create
    }
}
