/*
 * Three marker sizes, small to large, numbered 0 to 2.
 */
using System;

namespace MelriFen.Core.Enum
{
    public enum MarkerType
    {
        Small,
        Medium,
        Large
    }
}
