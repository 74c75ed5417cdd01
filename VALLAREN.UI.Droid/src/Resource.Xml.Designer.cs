#pragma warning disable 1591

namespace VALLAREN.UI.Droid
{
	/// <summary>
	///  Ресурсы
	/// </summary>
	public partial class Resource
	{
		
		public class Xml
		{
			
			// aapt resource value: 0x7f060000
			public const int Empty = 2131099648;
			
			// aapt resource value: 0x7f060001
			public const int global_tracker = 2131099649;
			
			static Xml()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Xml()
			{
			}
		}
	}
}
#pragma warning restore 1591
