/*
 * Exposes only a parameterless, synchronous Initialize.
 */
namespace MelriFen.Core.Services.Business.UserError
{
	public interface IUserErrorService
	{
		void Initialize();
	}
}
