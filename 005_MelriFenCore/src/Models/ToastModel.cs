/*
 * Holds what is needed to show one toast: its text, icon, kind, severity, position, priority and
 * optional button, plus callbacks for its main and close actions.
 */
using System;
using MelriFen.Core.Enum;

namespace MelriFen.Core.Models
{
    public class ToastModel
    {
        public int Id { get; set; }
        public string Icon { get; set; }
        public string IconUrl { get; set; }
        public string Description { get; set; }
        public Action MainAction { get; set; }
        public Action CloseAction { get; set; }
        public ToastType Type { get; set; }
        public ToastSeverity Severity { get; set; }
        public ToastPosition Position { get; set; }
        /// <summary>
        /// Medium unless the creator sets another value.
        /// </summary>
        public ToastPriority Priority { get; set; } = ToastPriority.Medium;
        public bool HasButton { get; set; }
        public string ButtonText { get; set; }
    }
}
