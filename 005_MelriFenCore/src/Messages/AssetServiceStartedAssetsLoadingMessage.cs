/*
 * Signal with no payload; its only constructor accepts an IAssetService as the sender.
 */
using MelriFen.Core.Services.Business;

namespace MelriFen.Core.Messages
{
    public class AssetServiceStartedAssetsLoadingMessage: BaseMessage
    {
        public AssetServiceStartedAssetsLoadingMessage(IAssetService sender) : base(sender)
        {
        }
    }
}
