/*
 * Extends ItemAction with type, icon and status, plus a highlight flag that picks TitleColor from
 * the shared Colors instance.
 */
using MelriFen.Api.Theme;

namespace MelriFen.Api.Models;

public class ProfileAction : ItemAction
{
    public ProfileActionType Type { get; set; }
    public string Icon { get; set; }
    public bool Highlighted { get; set; }
    public string Status { get; set; }
    public string TitleColor => Highlighted ? Colors.Instance.AccentColor : Colors.Instance.PrimaryTextColor;
}
