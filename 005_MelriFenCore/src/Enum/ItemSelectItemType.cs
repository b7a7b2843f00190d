/*
 * Kind of list an item selector shows: countries or phone codes.
 */
using System;
namespace MelriFen.Core.Enum
{
    public enum ItemSelectItemType
    {
        Country,
        PhoneCode
    }
}
