/*
 * Contract for reporting an error with title, message, alert type and string-keyed async commands.
 */
using System.Collections.Generic;
using static VALLAREN.BL.Core.ErrorMessage;
using MvvmCross.Core.ViewModels;

namespace VALLAREN.BL.Core
{
	public interface IErrorReporterWithActions
	{
		void ReportError(string title, string error, Dictionary<string, IMvxAsyncCommand> commands, AlertType type);
	}
}
