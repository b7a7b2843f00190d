/*
 * Delivers a sequence of NewsSummaryDto items to subscribers through the typed Parameter property.
 */
using System.Collections.Generic;
using MelriFen.Api.Dto;

namespace MelriFen.Core.Messages
{
    public class NewsReceivedMessage : BaseMessage<IEnumerable<NewsSummaryDto>>
    {
        public NewsReceivedMessage(object sender, IEnumerable<NewsSummaryDto> parameter) : base(sender, parameter)
        {
        }
    }
}
