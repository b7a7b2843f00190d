/*
 * Declares an identification service: initialise, start with a token, then await completion
 * events.
 */
namespace Valdalor.Core;

public interface IValdalorService
{
    public void Init(bool liveEnv);
    public void StartProcess(string token);
    public event EventHandler<string> Completed;
    public event EventHandler<Tuple<string, string>> Failed;
}
