/*
 * Describes a popover button: a title, an action type, an optional AsyncCommand and an optional
 * nullable result.
 */
using MelriFen.Core.Enum;
using MelriFen.Core.Mvvm;

namespace MelriFen.Core.Models
{
    public class PopoverButtonConfig
    {
        /// <summary>
        /// Chains to the full constructor with a null command and a null result.
        /// </summary>
        public PopoverButtonConfig(string title, PopoverButtonActionType actionType)
            : this(title, actionType, null, default){}

        public PopoverButtonConfig(string title, PopoverButtonActionType actionType, AsyncCommand command) 
            : this(title, actionType, command, default){}

        /// <summary>
        /// The default for bool? is null, so the shorter constructors leave Result null rather than
        /// false.
        /// </summary>
        public PopoverButtonConfig(string title, PopoverButtonActionType actionType, AsyncCommand command, bool? result)
        {
            Title = title;
            Command = command;
            ActionType = actionType;
            Result = result;
        }
        
        public string Title { get; set; }
        public PopoverButtonActionType ActionType { get; set; }
        public AsyncCommand Command { get; set; }
        public bool? Result{ get; set; }
    }
}
