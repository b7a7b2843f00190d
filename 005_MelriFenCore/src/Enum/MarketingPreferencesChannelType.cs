/*
 * Marketing preference channels: email, push and SMS, numbered 0 to 2.
 */
using System;

namespace MelriFen.Core.Enum
{
    public enum MarketingPreferencesChannelType
    {
        Email,
        Push,
        Sms
    }
}
