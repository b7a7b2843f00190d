// Stand-in for MvvmCross (package MvvmCross): the property injector type that the app's linker
// file keeps. The container here injects through constructors only, so it has no work of its own.
namespace MvvmCross.IoC
{
    public class MvxPropertyInjector
    {
    }
}
