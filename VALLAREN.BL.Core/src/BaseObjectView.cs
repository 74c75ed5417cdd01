/*
 * Base view model carrying only a display text; PrivacyPolicyObjectView extends it.
 */
using System.Runtime;

namespace VALLAREN.BL.Core
{
	public class BaseObjectView
	{
		public string TextToShow { get; set; }
	}
}
