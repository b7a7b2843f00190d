/*
 * Pricing modes: default, package or relocation, numbered 0 to 2.
 */
using System;

namespace MelriFen.Core.Enum
{
    public enum PricingType
    {
        Default,
        Package,
        Relocation
    }
}
