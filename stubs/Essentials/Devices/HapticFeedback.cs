// Stand-in for Microsoft.Maui.Devices.HapticFeedback: the phone's short vibration on a tap. There is
// no motor here; the request is printed.
namespace Microsoft.Maui.Devices
{
    public enum HapticFeedbackType
    {
        Click,
        LongPress
    }

    public interface IHapticFeedback
    {
        void Perform(HapticFeedbackType type);
    }

    public static class HapticFeedback
    {
        public static IHapticFeedback Default { get; } = new HapticFeedbackImplementation();

        private sealed class HapticFeedbackImplementation : IHapticFeedback
        {
            public void Perform(HapticFeedbackType type) => DeviceLog.Print($"haptic: {type}");
        }
    }
}
