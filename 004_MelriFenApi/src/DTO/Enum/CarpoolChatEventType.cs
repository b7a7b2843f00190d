/*
 * Tells a plain chat message apart from a status change.
 */
using System;

namespace MelriFen.Api.Dto.Enum
{
    public enum CarpoolChatEventType
    {
        Message,
        StatusChange
    }
}
