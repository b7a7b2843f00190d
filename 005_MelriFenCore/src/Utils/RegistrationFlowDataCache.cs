/*
 * Holds one static, settable profile DTO, null until assigned.
 */
using MelriFen.Api.Dto;

namespace MelriFen.Core.Utils;

public static class RegistrationFlowDataCache
{
    public static UserProfileDto ProfileData { get; set; }
}
