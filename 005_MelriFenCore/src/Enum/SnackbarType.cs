/*
 * Snackbar kinds; NoInternetConnection aliases NetworkLost, so both are 3.
 */
using System;
namespace MelriFen.Core.Enum
{
    public enum SnackbarType
    {
        Info,
        ActiveAccount,
        NetworkConnected,
        NetworkLost,
        Internet = 4,
        NoInternetConnection = NetworkLost,
    }
}
