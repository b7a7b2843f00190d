/*
 * Exposes only lifecycle hooks, Initialize and OnAppResume, which take no arguments and return
 * nothing.
 */
namespace MelriFen.Core.Services.Business
{
	public interface IZoneInspector
	{
		void Initialize();

        void OnAppResume();
    }
}
