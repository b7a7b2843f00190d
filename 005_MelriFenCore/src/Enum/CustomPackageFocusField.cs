/*
 * Which custom package input has focus: distance or duration.
 */
using System;

namespace MelriFen.Core.Enum
{
    public enum CustomPackageFocusField
    {
        Distance,
        Duration
    }
}
