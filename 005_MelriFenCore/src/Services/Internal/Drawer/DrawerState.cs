/*
 * Drawer states and the contract for a drawer view: it reports state, type and height, takes a
 * container, raises StateChanged with the new state, and opens or closes asynchronously.
 */
using System;
using System.Threading.Tasks;

namespace MelriFen.Core.Services.Internal.Drawer
{
    public enum DrawerState
	{
		/// <summary>
		/// As the zero member, this is what a default DrawerState reads as.
		/// </summary>
		Changing,
		Closed,
		Opened,
		HalfOpened,
		Collapsed,
	}
	
	public interface IDrawerView
	{
		DrawerState DrawerState { get; }
		
		Drawer Type { get; }

		int GetCurrentHeight();

		void SetContainerView(object drawerContainterView);

		event EventHandler<DrawerState> StateChanged;
		
		Task ShowAsync();
		
		Task CloseAsync();
	}
}
