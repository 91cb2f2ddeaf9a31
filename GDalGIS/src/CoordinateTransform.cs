/*
 * Converts point coordinates between two spatial references through OGR: the constructor builds a
 * transformation from both references' handles, and each transform overload converts in place. The
 * PointF overload copies points into double arrays, runs the double overload, then writes the
 * results back, narrowed to float.
 */
using System;
using System.Drawing;

namespace GDalGIS
{
	/// <summary>
	/// Summary description for CoordinateTransform.
	/// </summary>
	public class CoordinateTransform
	{
		private IntPtr m_ref;
		public CoordinateTransform(SpatialReference src,SpatialReference dst)
		{
			m_ref = Api.OCTNewCoordinateTransformation(src.m_ref,dst.m_ref);
		}
		public bool transform(PointF[] bbox_points)
		{
			int count=bbox_points.Length;
			double[] x=new double[count];
			double[] y=new double[count];
			double[] z=new double[count];
			for(var  i=0; i < count;i++)
			{
				x[i]=bbox_points[i].X;
				y[i]=bbox_points[i].Y;
				z[0]=0;
			}
			bool ok=transform(x,y,z);
			for(var  i=0; i < count;i++)
			{
				bbox_points[i].X=(float)x[i];
				bbox_points[i].Y=(float)y[i];
			}
			return ok;
		}
		public bool transform(double[] x,double[] y,double[] z)
		{
			if((x.Length!=y.Length)||(x.Length!=z.Length)) return false;
			int state=0;
			unsafe
			{
				fixed (double* px = &x[0], py = &y[0], pz=&z[0]) 
				{
					state = Api.OCTTransform(m_ref, x.Length, px, py, pz); 
					
				}
			}
			// OCTTransform returns nonzero when it succeeds, so true means the arrays now hold
			// target coordinates.
			return (state!=0);
		}
	}
}
