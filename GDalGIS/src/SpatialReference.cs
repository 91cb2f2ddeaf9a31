/*
 * Holds an OSR spatial reference handle in traditional GIS axis order, read by CoordinateTransform
 * through m_ref.
 */
using System;

namespace GDalGIS
{
	/// <summary>
	/// Summary description for SpatialReference.
	/// </summary>
	public class SpatialReference
	{
		public IntPtr m_ref;
		public SpatialReference()
		{
			m_ref=Api.OSRNewSpatialReference();
			Api.OSRSetAxisMappingStrategy(m_ref,0); // OAMS_TRADITIONAL_GIS_ORDER: x is longitude
		}
		/// <summary>
		/// OSR setters return 0 on success, so each reports true only then.
		/// </summary>
		public bool SetProjCS(string cs)
		{
			int stat = Api.OSRSetProjCS(m_ref,cs);
			return (stat==0);
		}
		public bool SetWellKnownGeogCS(string cs)
		{
			int stat = Api.OSRSetWellKnownGeogCS(m_ref,cs);
			return (stat==0);
		}
		public bool SetUTM(int zone,int sph)
		{
			int stat = Api.OSRSetUTM(m_ref,zone,sph);
			return (stat==0);
		}
	}
}
