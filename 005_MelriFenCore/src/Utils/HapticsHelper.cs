namespace MelriFen.Core.Utils
{
    public static class HapticsHelper
    {
        /// <summary>
        /// A short tap felt on a key press; phones without it ignore the request.
        /// </summary>
        public static void ClickFeedback()
        {
            try
            {
                HapticFeedback.Default.Perform(HapticFeedbackType.Click);
            }
            catch (Exception e)
            {
                Logger.Trace(e.Message);
            }
        }
    }
}
