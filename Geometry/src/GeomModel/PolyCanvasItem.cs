/*
 * Copies an ArrayList of PointF into an array of world points and derives its position from their
 * bounding box. X() and Y() are the box's minimum corner. move and createFromRectangle work out an
 * offset from that corner and hand it to moveBy, which shifts every point. Hit testing checks only
 * the bounding box widened by dist, not distance to the lines.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GeomModel
{
	/// <summary>
	/// A line through its points (a polygon's ring arrives closed).
	/// </summary>
	public class PolyCanvasItem : CanvasItem
	{
		private PointF[] points;
		private bool is_selected=false;

		public PolyCanvasItem(ArrayList pnts,CanvasLayer l)
		{
			// Each element of pnts must be a PointF, or ToArray throws.
			points=(PointF[])pnts.ToArray(typeof(PointF));
			layer=l;
			layer.add(this);
		}
		public PointF[] Points{get{return points;}}
		public override bool createFromRectangle(RectangleF r)
		{
			moveBy(r.X-X(),r.Y-Y());
			return true;
		}
		public override bool isSelected()
		{
			return is_selected;
		}
		public override void select(bool m)
		{
			is_selected=m;
		}
		public override bool isCloseToPoint(PointF pnt,float dist)
		{
			RectangleF r=boundingBox();
			r.Inflate(dist,dist);
			return r.Contains(pnt);
		}
		public override RectangleF boundingBox()
		{
			// Needs at least one point, because the scan is seeded from points[0]. For example,
			// points (2,5), (0,1) and (4,3) give the box from (0,1) to (4,5).
			float x0=points[0].X,y0=points[0].Y,x1=x0,y1=y0;
			foreach(PointF p in points)
			{
				x0=Math.Min(x0,p.X);y0=Math.Min(y0,p.Y);
				x1=Math.Max(x1,p.X);y1=Math.Max(y1,p.Y);
			}
			return RectangleF.FromLTRB(x0,y0,x1,y1);
		}
		public override float X()
		{
			return boundingBox().X;
		}
		public override float Y()
		{
			return boundingBox().Y;
		}
		public override void move(PointF p)
		{
			moveBy(p.X-X(),p.Y-Y());
		}
		public override void moveBy(float xs,float ys)
		{
			for(int i=0;i<points.Length;i++)
				points[i]=new PointF(points[i].X+xs,points[i].Y+ys);
		}
		public override void draw(Graphics graph,Matrix trans)
		{
			// The points are transformed on a copy, so the stored world coordinates stay
			// unchanged. A selected line uses a pen 3 pixels wider than the layer's width.
			PointF[] p=(PointF[])points.Clone();
			trans.TransformPoints(p);
			using(Pen pen=new Pen(layer.Color,is_selected ? layer.Width+3 : layer.Width))
				graph.DrawLines(pen,p);
		}
	}
}
