/*
 * Modal screen whose only command, the premium one, does nothing but await the base class's
 * BackCommandBehaviour.
 */
using MelriFen.Core.Mvvm;

namespace MelriFen.Core.ViewModels.Misc;

public class AutoReservationViewModel : BaseViewModel
{
    public override IOSPresenterType IOSPresenterType => IOSPresenterType.Modal;
    public AsyncCommand GetPremiumCommand { get; private set; }

    public AutoReservationViewModel()
    {
        GetPremiumCommand = new AsyncCommand(async () =>
        {
            await BackCommandBehaviour();
        });
    }
}
