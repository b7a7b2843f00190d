/*
 * Publishes a ProfileDataDto, which subscribers read through the typed Parameter property.
 */
using MelriFen.Api.Dto;

namespace MelriFen.Core.Messages
{
    public class ProfileDataUpdatedMessage : BaseMessage<ProfileDataDto>
    {
        public ProfileDataUpdatedMessage(object sender, ProfileDataDto parameter) : base(sender, parameter)
        {
        }
    }
}
