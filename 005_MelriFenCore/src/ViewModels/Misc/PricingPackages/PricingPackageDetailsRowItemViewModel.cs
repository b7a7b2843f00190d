/*
 * Display data for one row of a pricing package details list: title, subtitle, keyed values, two
 * optional tap commands and a last-row flag.
 */
using System.Collections.Generic;
using MvvmCross.Commands;

namespace MelriFen.Core.ViewModels.Misc.PricingPackages
{
	public class PricingPackageDetailsRowItemViewModel
	{
		public string Title { get; set; }
		public string SubTitle { get; set; }
		public Dictionary<string, string> Values { get; set; }
		public IMvxCommand ClickableRowInfoCommand { get; set; }
		public IMvxCommand ClickableValueCommand { get; set; }
		public bool IsLast { get; set; }
	}
}
