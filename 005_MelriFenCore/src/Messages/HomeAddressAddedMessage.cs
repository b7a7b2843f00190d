/*
 * Publishes an AddressProfileDataDto, which subscribers read through the typed Parameter property.
 */
using MelriFen.Api.Dto;

namespace MelriFen.Core.Messages
{
    public class HomeAddressAddedMessage : BaseMessage<AddressProfileDataDto>
    {
        public HomeAddressAddedMessage(object sender, AddressProfileDataDto parameter) : base(sender, parameter)
        {
        }
    }
}
