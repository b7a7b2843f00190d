/*
 * Distinguishes a popover's primary button from its secondary one.
 */
using System;

namespace MelriFen.Core.Enum
{
    public enum PopoverButtonActionType
    {
        Primary,
        Secondary
    }
}
