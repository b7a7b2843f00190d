/*
 * Announces a new CultureInfo.
 */
using System.Globalization;

namespace MelriFen.Core.Messages
{
    public class LanguageChangedMessage : BaseMessage<CultureInfo>
    {
        public LanguageChangedMessage(object sender, CultureInfo newCulture) : base(sender, newCulture)
        {
            // NewCulture duplicates Parameter, so both properties return the same CultureInfo
            // instance.
            NewCulture = newCulture;
        }
        public CultureInfo NewCulture { get; private set; }
    }
}
