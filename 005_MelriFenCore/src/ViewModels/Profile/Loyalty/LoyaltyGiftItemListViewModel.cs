/*
 * Shows the full gift list: Prepare wraps each gift DTO from the navigation parameter in a
 * LoyaltyGiftItemViewModel and sets GiftItems once, without a change notification.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelriFen.Api.Dto;

namespace MelriFen.Core.ViewModels.Profile.Loyalty;

public class LoyaltyGiftItemListViewModel : BaseViewModel<List<LoyaltyProgramGiftDto>>
{
	public List<LoyaltyGiftItemViewModel> GiftItems { get; private set; }

	public override IOSPresenterType IOSPresenterType => IOSPresenterType.Child;

	public override Task Initialize()
	{
		return base.Initialize();
	}

	public override void Prepare(List<LoyaltyProgramGiftDto> parameter)
	{
		List<LoyaltyGiftItemViewModel> list = new List<LoyaltyGiftItemViewModel>();
		foreach (LoyaltyProgramGiftDto item in parameter)
		{
			list.Add(new LoyaltyGiftItemViewModel(item));
		}
		GiftItems = list;
	}
}
