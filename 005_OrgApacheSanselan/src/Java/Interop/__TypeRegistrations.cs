/*
 * Registers one Java package with TypeManager so that Java class names under it can be mapped to
 * managed types. The registered delegate builds its name table on first use and passes it, with
 * the requested class name, to Lookup. Lookup returns null when no table entry matches; otherwise
 * it resolves the managed type name with Type.GetType.
 */
#pragma warning disable 1591

namespace Java.Interop {
	internal class __TypeRegistrations {
		/// <summary>
		/// Stays null until the first lookup, then holds the name table for every later call.
		/// </summary>
		static  string[] package_org_apache_sanselan_formats_tiff_constants_mappings;

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (new []{
				"org/apache/sanselan/formats/tiff/constants"}, new []{
				(global::System.Converter<string, global::System.Type>) lookup_org_apache_sanselan_formats_tiff_constants_package});
		}

		static global::System.Type Lookup (string[] mappings, string javaType)
		{
			var t = TypeManager.LookupTypeMapping (mappings, javaType);
			// No mapping for this Java name, so the type cannot be resolved here.
			if (t == null)
				return null;
			return global::System.Type.GetType (t);
		}

		static global::System.Type lookup_org_apache_sanselan_formats_tiff_constants_package (string klass)
		{
			if (package_org_apache_sanselan_formats_tiff_constants_mappings == null) {
				// Each entry pairs a Java class name with a managed type name, separated by a
				// colon.
				package_org_apache_sanselan_formats_tiff_constants_mappings = new string[]{
					"org/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType:Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType",
					"org/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType$Image:Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType/Image",
					"org/apache/sanselan/formats/tiff/constants/TiffDirectoryConstants$ExifDirectoryType$Special:Org.Apache.Sanselan.Formats.Tiff.Constants.TiffDirectoryConstantsExifDirectoryType/Special",
				};
			}
			return Lookup (package_org_apache_sanselan_formats_tiff_constants_mappings, klass);
		}
	}
}

#pragma warning restore 1591
