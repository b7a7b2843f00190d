/*
 * Base navigation parameter holding a settable NameForNavResult string.
 */
namespace MelriFen.Core.Mvvm;

public class BaseNavParameter
{
    public BaseNavParameter(string nameForNavResult)
    {
        NameForNavResult = nameForNavResult;
    }
    
    public string NameForNavResult { get; set; }
}
