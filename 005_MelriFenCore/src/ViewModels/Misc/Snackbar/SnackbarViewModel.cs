/*
 * Describes one snackbar message: icon, text, optional action, type and container. Each instance
 * gets its own random Id when it is created.
 */
using System;
using MelriFen.Core.Enum;
using MelriFen.Core.Models;

namespace MelriFen.Core.ViewModels.Misc.Snackbar
{
	public class SnackbarViewModel
	{
		public Guid Id { get; } = Guid.NewGuid();
		public string IconName { get; set; }
		public string Message { get; set; }
		public SnackbarActionConfig ActionConfig { get; set; }
		public SnackbarType Type { get; set; }
		public SnackbarContainerType ContainerType { get; set; }
	}
}
