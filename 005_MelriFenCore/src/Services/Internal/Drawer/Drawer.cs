/*
 * Three drawer kinds; an unset Drawer value defaults to Asset, the zero member.
 */
namespace MelriFen.Core.Services.Internal.Drawer
{
    public enum Drawer
    {
        Asset,
	    
        Radar,
	    
        Reservation
    }
}
