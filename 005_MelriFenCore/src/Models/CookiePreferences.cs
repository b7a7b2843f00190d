/*
 * Stores cookie choices together with the time they were last updated.
 */
using System;
using System.Collections.Generic;
using MelriFen.Core.ViewModels.Profile.MyProfile.Cookies;

namespace MelriFen.Core.Models
{
    public class CookiePreferences
    {
        public DateTime LastUpdated { get; set; }
        public List<CookiesItemViewModel> AvailableCookies { get; set; }
    }
}
