// Stand-in for MvvmCross (package MvvmCross): lets a view choose its presentation per request.
using MvvmCross.Presenters.Attributes;
using MvvmCross.ViewModels;

namespace MvvmCross.Presenters
{
    /// <summary>
    /// A presenter asks a view type that implements this before using its class attribute; null
    /// keeps the class attribute.
    /// </summary>
    public interface IMvxOverridePresentationAttribute
    {
        MvxBasePresentationAttribute PresentationAttribute(MvxViewModelRequest request);
    }
}
