/*
 * Asynchronously builds an Action from a profile DTO for the caller to run.
 */
using System;
using System.Threading.Tasks;
using MelriFen.Api.Dto;

namespace MelriFen.Core.Services.Business.UserError
{
	public interface IUserErrorClickAction
	{
		Task<Action> CreateAction(ProfileDataDto profile);
	}
}
