/*
 * iOS presentation styles; Child is 0 and the default.
 */
namespace MelriFen.Core.ViewModels
{
    public enum IOSPresenterType
    {
        Child,
        Modal,
        PopOverModal,
        ModalWrappedInNavController,
        PopOverModalWrappedInNavController
    }
}
