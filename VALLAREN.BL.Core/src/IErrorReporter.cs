/*
 * Contract for reporting an error by title, message and alert type.
 */
using static VALLAREN.BL.Core.ErrorMessage;

namespace VALLAREN.BL.Core
{
	public interface IErrorReporter
	{
		void ReportError(string title, string error, AlertType type);
	}
}
