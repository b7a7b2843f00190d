/*
 * Holds one title and value row of a carpool details list, with a colour for the value text and a
 * flag marking the final row.
 */
namespace MelriFen.Core.ViewModels.Carpool;

public class CarpoolDetailsItemViewModel
{
    public CarpoolDetailsItemViewModel(
        string title,
        string value,
        string valueTextColor,
        bool isLast = false)
    {
        Title = title;
        Value = value;
        ValueTextColor = valueTextColor;
        IsLast = isLast;
    }

    public string Title { get; set; }

    public string Value { get; set; }

    public string ValueTextColor { get; set; }

    public bool IsLast { get; set; }
}
