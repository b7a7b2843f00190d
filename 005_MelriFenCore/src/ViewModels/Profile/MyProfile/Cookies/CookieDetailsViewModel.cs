/*
 * A detail screen for one cookie category. Prepare receives the parent CookiesItemViewModel and
 * shares its DetailedCookies list and its title and description. The cookie service's
 * AnyViewOpened flag is set while the view is shown and cleared on destroy, and going back closes
 * with result true.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelriFen.Core.Services.Business.Cookies;

namespace MelriFen.Core.ViewModels.Profile.MyProfile.Cookies;

public class CookieDetailsViewModel : BaseViewModel<CookiesItemViewModel, bool>
{
    private readonly ICookiesService _cookiesService;
    private CookiesItemViewModel _cookiesVm = null!;

    public CookieDetailsViewModel(ICookiesService cookiesService)
    {
        _cookiesService = cookiesService;
        DetailedCookies = new List<CookieDetailsItemViewModel>();
    }

    /// <summary>
    /// Both properties read through to the parameter, so they are valid only after Prepare has run.
    /// </summary>
    public string Title => _cookiesVm.Title;
    public string ExpandedDescription => _cookiesVm.ExpandedDescription;
    public List<CookieDetailsItemViewModel> DetailedCookies { get; set; }


    public override void ViewAppeared()
    {
        _cookiesService.AnyViewOpened = true;
        base.ViewAppeared();
    }

    public override void ViewDestroy(bool viewFinishing = true)
    {
        _cookiesService.AnyViewOpened = false;
        base.ViewDestroy(viewFinishing);
    }

    public override void Prepare(CookiesItemViewModel parameter)
    {
        _cookiesVm = parameter;
        // The navigation result is tagged with the name of CookiesViewModel.
        NameForNavResult = nameof(CookiesViewModel);
        DetailedCookies = parameter.DetailedCookies;
    }

    protected override Task BackCommandBehaviour()
    {
        return CloseWithResult(true);
    }
}
