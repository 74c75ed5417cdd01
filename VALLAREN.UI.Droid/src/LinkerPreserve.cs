/*
 * Its static constructor names SQLitePersistentBlobCache so linking keeps that type; running it
 * throws.
 */
using System;
using Android.Runtime;
using Akavache.Sqlite3;

namespace VALLAREN.UI.Droid
{
	[Preserve]
	public static class LinkerPreserve {
		static LinkerPreserve ()
		{
			throw new Exception (typeof (SQLitePersistentBlobCache).FullName);
		}
	}
}
