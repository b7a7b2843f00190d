/*
 * Plain data holder for a main text, an array of text parameters and an array of actions.
 */
using System;

namespace MelriFen.Core.Models
{
    public class AttributedText
    {
        public string MainText { get; set; }
        public string[] TextParams { get; set; }
        public Action[] ParamActions { get; set; }
    }
}
