/*
 * Kinds of account-completion step: payment, address, licence, email, identity.
 */
using System;
namespace MelriFen.Core.Enum
{
    public enum CompleteAccountStepType
    {
        Payment,
        Address,
        License,
        Email,
        IdentityVerification,
    }
}
