/*
 * Navigation outcome holding one bool Result, fixed at construction.
 */
namespace MelriFen.Core.Mvvm
{
    public class NavResult
    {
        public NavResult(bool result)
        {
            Result = result;
        }

        public bool Result { get; }
    }
}
