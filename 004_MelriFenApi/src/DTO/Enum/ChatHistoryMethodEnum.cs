/*
 * Two values, Chat 0 and Listing 1; the other four names alias them.
 */
using System;

namespace MelriFen.Api.Dto.Enum
{
    public enum ChatHistoryMethodEnum
    {
        Chat,
        Listing,
        Direct = Chat,
        GetHistoryById = Chat,
        GetOne = Chat,
        Group = Listing,
    }
}
