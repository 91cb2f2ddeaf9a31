/*
 * Declares entry points of the OGR vector and OSR spatial-reference C API in gdal12.dll, all cdecl
 * with ANSI strings, with every handle passed as an opaque IntPtr. A function that returns a
 * native string is imported under an _api name returning IntPtr and wrapped by a public method
 * that copies the text with Marshal.PtrToStringAnsi; a string return type would make the
 * marshaller free memory that GDAL still owns. A caller registers drivers with OGRRegisterAll and
 * opens a datasource with OGROpen. It then walks layers, definitions, features and geometries
 * through the returned handles, freeing only what it owns with OGR_F_Destroy and OGR_DS_Destroy.
 */
using System;
using System.Runtime.InteropServices;


namespace GDalGIS
{
	/// <summary>
	/// Summary description for Api.
	/// </summary>
	public class Api
	{
		/// <summary>
		/// Must run before OGROpen, or no driver is registered to recognise the file.
		/// </summary>
		[DllImport ("gdal12.dll",
			CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		public static extern void OGRRegisterAll();
		
		/// <summary>
		/// A nonzero bUpdate opens for writing; pahDriverList may be IntPtr.Zero when the chosen
		/// driver is not wanted. Returns IntPtr.Zero when no driver can open the name.
		/// </summary>
		[DllImport ("gdal12.dll",
			CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		public static extern IntPtr OGROpen([MarshalAs(UnmanagedType.LPStr)] string pszName, int bUpdate, IntPtr pahDriverList);
		
		/// <summary>
		/// Layer handles from OGR_DS_GetLayer belong to the datasource and are invalid after this
		/// call.
		/// </summary>
		[DllImport ("gdal12.dll",
			CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		public static extern void OGR_DS_Destroy(IntPtr hDS);
		
		
		[DllImport ("gdal12.dll", EntryPoint="OGR_FD_GetName",
			CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		public static extern IntPtr OGR_FD_GetName_api(IntPtr fld_def_h);
		/// <summary>
		/// PtrToStringAnsi turns a zero pointer from the library into null rather than throwing.
		/// </summary>
		public static string OGR_FD_GetName(IntPtr  fld_def_h)
		{
			return Marshal.PtrToStringAnsi(OGR_FD_GetName_api(fld_def_h));
		}
		
		/// <summary>
		/// filter is a spatial-filter geometry or IntPtr.Zero, and sql_dial a dialect name or null
		/// for the default; the result is a layer handle, or IntPtr.Zero when the statement yields
		/// none.
		/// </summary>
		[DllImport ("gdal12.dll",
			CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		public static extern IntPtr OGR_DS_ExecuteSQL(IntPtr hDS,[MarshalAs(UnmanagedType.LPStr)] string pszStatement, IntPtr filter, [MarshalAs(UnmanagedType.LPStr)] string sql_dial);
				
		[DllImport ("gdal12.dll",
			CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		public static extern int OGR_DS_GetLayerCount(IntPtr hDS);

		[DllImport ("gdal12.dll",
			CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		public static extern IntPtr OGR_DS_GetLayer(IntPtr ds_h, int lay_id);
		
		/// <summary>
		/// With flag 0, a driver that cannot count cheaply may return -1 instead of scanning every
		/// feature.
		/// </summary>
		[DllImport ("gdal12.dll",
			CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		public static extern int OGR_L_GetFeatureCount(IntPtr  lay_h, int flag);

		[DllImport ("gdal12.dll",
			CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		public static extern IntPtr OGR_L_GetLayerDefn(IntPtr lay_h);

		[DllImport ("gdal12.dll",
			CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		public static extern int OGR_FD_GetFieldCount(IntPtr f_def_h);

		[DllImport ("gdal12.dll",
			CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		public static extern IntPtr OGR_FD_GetFieldDefn(IntPtr f_def_h,int indx);
		
		[DllImport ("gdal12.dll", EntryPoint="OGR_Fld_GetNameRef",
			CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		public static extern IntPtr OGR_Fld_GetNameRef_api(IntPtr fld_def_h);
		public static string OGR_Fld_GetNameRef(IntPtr  fld_def_h)
		{
			return Marshal.PtrToStringAnsi(OGR_Fld_GetNameRef_api(fld_def_h));
		}
		
		/// <summary>
		/// type_id is a field type code such as OGR_Fld_GetType returns.
		/// </summary>
		[DllImport ("gdal12.dll", EntryPoint="OGR_GetFieldTypeName",
			CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		public static extern IntPtr OGR_GetFieldTypeName_api(int type_id);
		public static string OGR_GetFieldTypeName(int type_id)
		{
			return Marshal.PtrToStringAnsi(OGR_GetFieldTypeName_api(type_id));
		}
		
		[DllImport ("gdal12.dll",
			CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		public static extern int OGR_Fld_GetType(IntPtr fld_def_h);

		[DllImport ("gdal12.dll", EntryPoint="OGR_F_GetFieldAsString",
			CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		public static extern IntPtr OGR_F_GetFieldAsString_api(IntPtr f_h,int fld_id);
		/// <summary>
		/// A zero feature handle yields the literal text "undef" without calling into the library;
		/// otherwise GDAL formats the field as text and the wrapper copies it.
		/// </summary>
		public static string OGR_F_GetFieldAsString(IntPtr f_h,int fld_id)
		{
			if(f_h==IntPtr.Zero) return "undef";
			return Marshal.PtrToStringAnsi(OGR_F_GetFieldAsString_api(f_h,fld_id));
		}

		/// <summary>
		/// The returned feature belongs to the caller and must be released with OGR_F_Destroy;
		/// IntPtr.Zero means no feature has that id.
		/// </summary>
		[DllImport ("gdal12.dll",
			CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		public static extern IntPtr OGR_L_GetFeature(IntPtr lay_h,int f_indx);

		[DllImport ("gdal12.dll",
			CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		public static extern void OGR_F_Destroy(IntPtr feature_h);

	
		/// <summary>
		/// Moves the layer's read cursor so that the next OGR_L_GetNextFeature starts at that
		/// position; returns 0 on success.
		/// </summary>
		[DllImport ("gdal12.dll",
			CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		public static extern int OGR_L_SetNextByIndex(IntPtr lay_h,long f_indx);

		/// <summary>
		/// Returns IntPtr.Zero after the last feature, and OGR_L_ResetReading starts over; each
		/// feature returned must be passed to OGR_F_Destroy.
		/// </summary>
		[DllImport ("gdal12.dll",
			CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		public static extern IntPtr OGR_L_GetNextFeature(IntPtr lay_h);

		[DllImport ("gdal12.dll",
			CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		public static extern void OGR_L_ResetReading(IntPtr lay_h);

		/// <summary>
		/// The query is an SQL WHERE expression limiting what OGR_L_GetNextFeature returns; null
		/// removes the filter. Returns 0 on success.
		/// </summary>
		[DllImport ("gdal12.dll",
			CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		public static extern int OGR_L_SetAttributeFilter(IntPtr lay_h,[MarshalAs(UnmanagedType.LPStr)] string query);

		/// <summary>
		/// The geometry stays owned by the feature and is invalid once that feature is destroyed.
		/// </summary>
		[DllImport ("gdal12.dll",
			CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		public static extern IntPtr OGR_F_GetGeometryRef(IntPtr feature_h);
		
		[DllImport ("gdal12.dll",
			CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		public static extern IntPtr OGR_G_GetGeometryRef(IntPtr geom_h,int sub_geom);
		
		
		[DllImport ("gdal12.dll",
			CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		public static extern int OGR_G_GetGeometryType(IntPtr geom_h);

		[DllImport ("gdal12.dll", EntryPoint="OGR_G_GetGeometryName",
			CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		public static extern IntPtr OGR_G_GetGeometryName_api(IntPtr geom_h);
		public static string OGR_G_GetGeometryName(IntPtr geom_h)
		{
			return Marshal.PtrToStringAnsi(OGR_G_GetGeometryName_api(geom_h));
		}
		
		[DllImport ("gdal12.dll",
			CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		public static extern IntPtr OGR_G_CreateGeometry(int g_type);

		[DllImport ("gdal12.dll",
			CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		public static extern int OGR_G_GetPointCount(IntPtr geom_h);

		[DllImport ("gdal12.dll",
			CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		public static extern int OGR_G_GetGeometryCount(IntPtr geom_h);

		[DllImport ("gdal12.dll", EntryPoint="OGR_G_GetX",
			CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		public static extern double OGR_G_GetX_api(IntPtr geom_h,int i);
		/// <summary>
		/// Narrows GDAL's double to float, which keeps about seven significant digits: 1234567.89
		/// becomes 1234567.875. OGR_G_GetY does the same.
		/// </summary>
		public static float OGR_G_GetX(IntPtr geom_h,int i)
		{
			return (float)OGR_G_GetX_api(geom_h,i);
		}

		[DllImport ("gdal12.dll", EntryPoint="OGR_G_GetY",
			CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		public static extern double OGR_G_GetY_api(IntPtr geom_h,int i);
		public static float OGR_G_GetY(IntPtr geom_h,int i)
		{
			return (float)OGR_G_GetY_api(geom_h,i);
		}
		
		
		/// <summary>
		/// The new handle starts empty; OSRSetWellKnownGeogCS, OSRSetProjCS or OSRSetUTM fill it
		/// in, each returning 0 on success.
		/// </summary>
		[DllImport ("gdal12.dll",
			CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		public static extern IntPtr OSRNewSpatialReference();

		[DllImport ("gdal12.dll",
			CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		public static extern int OSRSetWellKnownGeogCS(IntPtr hSRS, [MarshalAs(UnmanagedType.LPStr)] string pszName);

		[DllImport ("gdal12.dll",
			CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		public static extern int OSRSetProjCS(IntPtr hSRS, [MarshalAs(UnmanagedType.LPStr)] string pszName);

		[DllImport ("gdal12.dll",
			CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		public static extern void OSRSetAxisMappingStrategy(IntPtr hSRS, int strategy);

		/// <summary>
		/// nZone runs from 1 to 60, and a nonzero bNorth picks the northern hemisphere.
		/// </summary>
		[DllImport ("gdal12.dll",
			CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		public static extern int OSRSetUTM(IntPtr hSRS, int nZone, int bNorth);

		/// <summary>
		/// Returns IntPtr.Zero when no transformation between the two reference systems can be
		/// built.
		/// </summary>
		[DllImport ("gdal12.dll",
			CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		public static extern IntPtr OCTNewCoordinateTransformation(IntPtr hSourceSRS, IntPtr hTargetSRS);

		[DllImport ("gdal12.dll",
			CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		public static extern void OCTDestroyCoordinateTransformation();

		/// <summary>
		/// Transforms nCount points in place through x, y and z arrays of at least nCount doubles
		/// each; z may be null. A nonzero result means success.
		/// </summary>
		[DllImport ("gdal12.dll",
			CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		public static extern unsafe int OCTTransform(IntPtr hCT, int nCount, double* x, double* y, double* z);
		
	}
}
