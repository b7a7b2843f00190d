/*
 * Pairs a display title with a command and a last-item flag.
 */
using System.Windows.Input;

namespace MelriFen.Api.Models;

public class ItemAction
{
    public string Title { get; set; }
    public ICommand Command { get; set; }
    public bool IsLastItem { get; set; }
}
