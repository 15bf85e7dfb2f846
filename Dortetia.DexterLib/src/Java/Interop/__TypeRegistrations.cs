/*
 * Registers with the Android runtime's TypeManager how Java class names under four
 * com/dortetia/dexter packages map to managed binding types. RegisterPackages passes the package
 * prefixes and one converter per package. When the runtime needs the managed type for a Java class
 * in one of those packages, it calls the matching lookup method with the class name. That method
 * builds its package's table on first call and hands it to Lookup, which gets the managed type
 * name from TypeManager.LookupTypeMapping and resolves it with Type.GetType. RegisterPackages must
 * run before these mappings can be used.
 */
using System;

namespace Java.Interop {
	internal class __TypeRegistrations {
		/// <summary>
		/// Each array holds javaName:managedName pairs for one package. It stays null until its
		/// lookup method first runs, and is reused for every later lookup.
		/// </summary>
		static string[] package_com_dortetia_dexter_mappings;
		static string[] package_com_dortetia_dexter_listener_mappings;
		static string[] package_com_dortetia_dexter_listener_multi_mappings;
		static string[] package_com_dortetia_dexter_listener_single_mappings;

		public static void RegisterPackages ()
		{
			// The two arrays are matched by position: the first package prefix uses the first
			// converter, and so on. Adding a package means adding both entries in the same slot.
			TypeManager.RegisterPackages(
				new string[]{"com/dortetia/dexter","com/dortetia/dexter/listener","com/dortetia/dexter/listener/multi","com/dortetia/dexter/listener/single"},
				new System.Converter<string,Type> [] {
					new System.Converter<string,Type>(lookup_com_dortetia_dexter_package),
					new System.Converter<string,Type>(lookup_com_dortetia_dexter_listener_package),
					new System.Converter<string,Type>(lookup_com_dortetia_dexter_listener_multi_package),
					new System.Converter<string,Type>(lookup_com_dortetia_dexter_listener_single_package)});
		}
		/// <summary>
		/// Returns null when the table has no entry for javaType, and also when Type.GetType cannot
		/// resolve the name. An assembly-unqualified name is searched for only in the calling
		/// assembly and the core library.
		/// </summary>
		static Type Lookup (string[] mappings, string javaType)
		{
			var type = TypeManager.LookupTypeMapping (mappings, javaType);
			if (type == null) {
				return null;
			}
			return Type.GetType (type);
		}

		static Type lookup_com_dortetia_dexter_package (string klass)
		{
			if (package_com_dortetia_dexter_mappings == null) {
				// Example: the Java class com/dortetia/dexter/Dexter matches the first entry and
				// resolves to the managed name Dortetia.DexterLib.Dexter.
				package_com_dortetia_dexter_mappings = new string[] {
					"com/dortetia/dexter/Dexter:Dortetia.DexterLib.Dexter",
					"com/dortetia/dexter/DexterActivity:Dortetia.DexterLib.DexterActivity",
					"com/dortetia/dexter/MultiplePermissionsReport:Dortetia.DexterLib.MultiplePermissionsReport",
				};
			}
			return Lookup (package_com_dortetia_dexter_mappings, klass);
		}

		static Type lookup_com_dortetia_dexter_listener_package (string klass)
		{
			if (package_com_dortetia_dexter_listener_mappings == null) {
				package_com_dortetia_dexter_listener_mappings = new string[] {
					"com/dortetia/dexter/listener/DexterError:Dortetia.DexterLib.Listeners.DexterError",
					"com/dortetia/dexter/listener/EmptyPermissionRequestErrorListener:Dortetia.DexterLib.Listeners.EmptyPermissionRequestErrorListener",
					"com/dortetia/dexter/listener/PermissionDeniedResponse:Dortetia.DexterLib.Listeners.PermissionDeniedResponse",
					"com/dortetia/dexter/listener/PermissionGrantedResponse:Dortetia.DexterLib.Listeners.PermissionGrantedResponse",
					"com/dortetia/dexter/listener/PermissionRequest:Dortetia.DexterLib.Listeners.PermissionRequest",
				};
			}
			return Lookup (package_com_dortetia_dexter_listener_mappings, klass);
		}

		static Type lookup_com_dortetia_dexter_listener_multi_package (string klass)
		{
			if (package_com_dortetia_dexter_listener_multi_mappings == null) {
				// Java inner classes, written with $, map to managed names written with / between
				// the outer and the nested type name.
				package_com_dortetia_dexter_listener_multi_mappings = new string[] {
					"com/dortetia/dexter/listener/multi/BaseMultiplePermissionsListener:Dortetia.DexterLib.Listeners.Multi.BaseMultiplePermissionsListener",
					"com/dortetia/dexter/listener/multi/CompositeMultiplePermissionsListener:Dortetia.DexterLib.Listeners.Multi.CompositeMultiplePermissionsListener",
					"com/dortetia/dexter/listener/multi/DialogOnAnyDeniedMultiplePermissionsListener:Dortetia.DexterLib.Listeners.Multi.DialogOnAnyDeniedMultiplePermissionsListener",
					"com/dortetia/dexter/listener/multi/DialogOnAnyDeniedMultiplePermissionsListener$Builder:Dortetia.DexterLib.Listeners.Multi.DialogOnAnyDeniedMultiplePermissionsListener/Builder",
					"com/dortetia/dexter/listener/multi/SnackbarOnAnyDeniedMultiplePermissionsListener:Dortetia.DexterLib.Listeners.Multi.SnackbarOnAnyDeniedMultiplePermissionsListener",
					"com/dortetia/dexter/listener/multi/SnackbarOnAnyDeniedMultiplePermissionsListener$Builder:Dortetia.DexterLib.Listeners.Multi.SnackbarOnAnyDeniedMultiplePermissionsListener/Builder",
				};
			}
			return Lookup (package_com_dortetia_dexter_listener_multi_mappings, klass);
		}

		static Type lookup_com_dortetia_dexter_listener_single_package (string klass)
		{
			if (package_com_dortetia_dexter_listener_single_mappings == null) {
				package_com_dortetia_dexter_listener_single_mappings = new string[] {
					"com/dortetia/dexter/listener/single/BasePermissionListener:Dortetia.DexterLib.Listeners.Single.BasePermissionListener",
					"com/dortetia/dexter/listener/single/CompositePermissionListener:Dortetia.DexterLib.Listeners.Single.CompositePermissionListener",
					"com/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener:Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener",
					"com/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener$Builder:Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener/Builder",
					"com/dortetia/dexter/listener/single/SnackbarOnDeniedPermissionListener:Dortetia.DexterLib.Listeners.Single.SnackbarOnDeniedPermissionListener",
					"com/dortetia/dexter/listener/single/SnackbarOnDeniedPermissionListener$Builder:Dortetia.DexterLib.Listeners.Single.SnackbarOnDeniedPermissionListener/Builder",
				};
			}
			return Lookup (package_com_dortetia_dexter_listener_single_mappings, klass);
		}
	}
}
