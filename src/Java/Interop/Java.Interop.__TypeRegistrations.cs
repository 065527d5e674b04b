/*
 * Registers a converter for one Java package prefix so the runtime can map Java class names in it
 * to .NET types. The converter builds its mapping table on first use, and Lookup resolves an entry
 * to a Type.
 */
using System;
using System.Linq;
using Android.Runtime;

namespace Java.Interop {
	internal class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (new[]{ "android/support/v7/recyclerview" }, new Converter<string, Type>[]{ lookup_android_support_v7_recyclerview_package });
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			string t = TypeManager.LookupTypeMapping (mappings, javaType);
			// A Java name with no entry in the table yields null rather than an exception.
			if (t == null)
				return null;
			return Type.GetType (t);
		}

		static string[] package_android_support_v7_recyclerview_mappings;
		static Type lookup_android_support_v7_recyclerview_package (string klass)
		{
			// The table is built on the first lookup and reused on later ones.
			if (package_android_support_v7_recyclerview_mappings == null) {
				package_android_support_v7_recyclerview_mappings = new string [] {
					"android/support/v7/recyclerview/BuildConfig:Android.Support.V7.RecyclerView.BuildConfig",
				};
			}
			return Lookup (package_android_support_v7_recyclerview_mappings, klass);
		}


	}
}
