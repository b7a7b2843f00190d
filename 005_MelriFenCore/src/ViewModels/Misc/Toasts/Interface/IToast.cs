/*
 * Mutable toast description in which every member has a setter, including the MainAction and
 * CloseAction delegates, which are reference types and can be null. Type, Position and two
 * separate ToastPriority values, TypePriority and DisplayTypePriority, sit beside the text and
 * icon fields. The explicit public modifiers match the interface default.
 */
using MelriFen.Core.Enum;
using System;

namespace MelriFen.Core.ViewModels.Misc.Toasts.Interface
{
    public interface IToast
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
        public string IconPath { get; set; }
        public string IconUrl { get; set; }
        public Action MainAction { get; set; }
        public Action CloseAction { get; set; }
        public ToastType Type { get; set; }
        public ToastPosition Position { get; set; }
        public ToastPriority TypePriority { get; set; }
        public ToastPriority DisplayTypePriority { get; set; }
        public string ActionText { get; set; }
    }
}
