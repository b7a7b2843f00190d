// Stand-in for Microsoft.Maui.ApplicationModel.DataTransfer.Share: the text goes to the phone's
// share sheet (for now: printed).
using System.Threading.Tasks;

namespace Microsoft.Maui.ApplicationModel.DataTransfer
{
    public class ShareTextRequest
    {
        public string Title { get; set; }

        public string Text { get; set; }

        public string Uri { get; set; }
    }

    public static class Share
    {
        public static Task RequestAsync(ShareTextRequest request)
        {
            DeviceLog.Print($"share: {request.Title} | {request.Text} | {request.Uri}");
            return Task.CompletedTask;
        }
    }
}
