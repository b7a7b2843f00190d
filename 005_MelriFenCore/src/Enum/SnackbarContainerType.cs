/*
 * Which container hosts a snackbar: the main one or referral.
 */
using System;

namespace MelriFen.Core.Enum
{
    public enum SnackbarContainerType
    {
        Main,
        Referral
    }
}
