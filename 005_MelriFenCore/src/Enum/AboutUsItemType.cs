/*
 * Kinds of about-us item: social, legal or other.
 */
using System;

namespace MelriFen.Core.Enum
{
    public enum AboutUsItemType
    {
        Social,
        Legal,
        Other
    }
}
