/*
 * A plain data holder that pairs a title with a main icon path for one verification option.
 */
namespace MelriFen.Core.ViewModels.ItemViewModels;

public class DriverLicenseVerifyTypeItemViewModel
{
    public string Title { get; set; }
    public string MainIconPath { get; set; }
}
