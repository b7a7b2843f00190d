/*
 * Popover outcome; IsCanceled starts true, so a result left untouched reads as canceled.
 */
namespace MelriFen.Core.Models
{
    public class FranchisePopoverResult
    {
        public bool IsCanceled { get; set; } = true;
        public bool IsFranchiseSelected { get; set; }
    }
}
