/*
 * Pairs an asset Id with an Until time stored as a DateTimeOffset.
 */
using System;

namespace MelriFen.Core.Models
{
    public class HiddenAsset
    {
        public int Id { get; set; }
        public DateTimeOffset Until{ get; set; }
    }
}
