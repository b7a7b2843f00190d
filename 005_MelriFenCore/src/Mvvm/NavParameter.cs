/*
 * Empty navigation parameter type with only a parameterless constructor.
 */
namespace MelriFen.Core.Mvvm
{
    public class NavParameter
    {
        public NavParameter()
        {
        }
    }
}
