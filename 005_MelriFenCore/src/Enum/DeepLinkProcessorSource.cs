/*
 * Where deep-link processing is triggered from: passcode flow or loaded assets.
 */
using System;

namespace MelriFen.Core.Enum
{
    public enum DeepLinkProcessorSource
    {
        PasscodeFlow,
        AssetsLoaded
    }
}
