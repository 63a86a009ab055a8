/*
 * Routes string lookups through StringManager, passing this class's type so every id resolves in
 * that type's scope.
 */
using TELTATRO.CoreKit;

namespace App.CatapultImportStylesEditorKit
{
	abstract class StringResources : StringManager
	{
		public static new string Get(int id, string s)
		{
			return StringManager.Get(typeof(StringResources), id, s);
		}

		public static new string Get(StringList langs, int id, string s)
		{
			return StringManager.Get(langs, typeof(StringResources), id, s);
		}

		public static new string GetSL(int id, string s)
		{
			return StringManager.GetSL(typeof(StringResources), id, s);
		}
	}
}
