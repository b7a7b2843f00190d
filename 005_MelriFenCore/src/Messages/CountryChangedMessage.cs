/*
 * Publishes a CountryCode, which subscribers read through the typed Parameter property.
 */
using MelriFen.Core.Enum;

namespace MelriFen.Core.Messages
{
    public class CountryChangedMessage : BaseMessage<CountryCode>
    {
        public CountryChangedMessage(object sender, CountryCode parameter) : base(sender, parameter)
        {
        }
    }
}
