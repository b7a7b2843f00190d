/*
 * Broadcasts an AppSettingsDto to subscribers, who read it back from the typed Parameter property.
 */
using MelriFen.Api.Dto;

namespace MelriFen.Core.Messages
{
    public class AppSettingsUpdatedMessage: BaseMessage<AppSettingsDto>
    {
        public AppSettingsUpdatedMessage(object sender, AppSettingsDto appSettings) : base(sender, appSettings)
        {
        }
    }
}
