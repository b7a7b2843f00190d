/*
 * Rows in a user switcher: personal, company, or create new.
 */
using System;

namespace MelriFen.Core.Enum
{
    public enum SwitchUserItemType
    {
        Personal,
        Company,
        Create
    }
}
