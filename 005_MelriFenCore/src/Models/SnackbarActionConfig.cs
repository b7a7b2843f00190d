using System;

namespace MelriFen.Core.Models
{
    /// <summary>
    /// Snackbar button. When IsClose is true the button closes the snackbar.
    /// </summary>
    public class SnackbarActionConfig
    {
        public bool IsClose { get; set; }
        public Action Action { get; set; }
        public string ActionTitle { get; set; }
    }
}
