// Stand-in for the Intercom wrapper's shared interface (Intercom.Core.IIntercomService): the support chat as the
// app's code calls it.
using MelriFen.Api.Dto;

namespace Intercom.Core
{
	public interface IIntercomService
	{
		void RegisterUser (string userHash, string userId, IntercomUserAttributesDto attributes);

		void UpdateUserAttributes (IntercomUserAttributesDto attributes);

		void LogoutUser ();

		void OpenHome ();

		void OpenMessenger ();

		void OpenArticle (string articleId);
	}
}
