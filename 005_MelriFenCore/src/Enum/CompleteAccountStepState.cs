/*
 * Progress states of an account-completion step, from Default to HasError.
 */
using System;
namespace MelriFen.Core.Enum
{
    public enum CompleteAccountStepState
    {
        Default,
        Checking,
        Completed,
        HasError
    }
}
