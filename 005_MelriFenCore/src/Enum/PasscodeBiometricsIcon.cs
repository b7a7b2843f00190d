/*
 * Which biometric icon the passcode screen shows; None is zero.
 */
using System;

namespace MelriFen.Core.Enum
{
    public enum PasscodeBiometricsIcon
    {
        None,
        FingerId,
        FaceId
    }
}
