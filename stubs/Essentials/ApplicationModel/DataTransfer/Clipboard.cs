// Stand-in for Microsoft.Maui.ApplicationModel.DataTransfer.Clipboard: the text goes to the phone's
// clipboard (for now: printed).
using System.Threading.Tasks;

namespace Microsoft.Maui.ApplicationModel.DataTransfer
{
    public static class Clipboard
    {
        public static Task SetTextAsync(string text)
        {
            DeviceLog.Print($"clipboard: {text}");
            return Task.CompletedTask;
        }
    }
}
