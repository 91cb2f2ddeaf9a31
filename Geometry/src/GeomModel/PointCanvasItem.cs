/*
 * Stores one world point with a marker size in pixels and a selection flag, and adds itself to its
 * layer when constructed. Its bounding box has zero size. A hit test succeeds inside a square
 * reaching dist either side of the point. Drawing maps the point to the screen before sizing the
 * marker, so the marker keeps the same pixel size at any zoom.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GeomModel
{
	/// <summary>
	/// A point, drawn as a square marker size pixels wide.
	/// </summary>
	public class PointCanvasItem : CanvasItem
	{
		private float x;
		private float y;
		private int size;
		private bool is_selected=false;

		public PointCanvasItem(float x,float y,int size,CanvasLayer l)
		{
			this.x=x;
			this.y=y;
			this.size=size;
			layer=l;
			layer.add(this);
		}
		public override bool createFromRectangle(RectangleF r)
		{
			// Only the rectangle's corner is used; its width and height are ignored.
			x=r.X;
			y=r.Y;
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
			return Math.Abs(pnt.X-x)<=dist && Math.Abs(pnt.Y-y)<=dist;
		}
		public override RectangleF boundingBox()
		{
			return new RectangleF(x,y,0,0);
		}
		public override float X()
		{
			return x;
		}
		public override float Y()
		{
			return y;
		}
		public override void move(PointF p)
		{
			x=p.X;y=p.Y;
		}
		public override void moveBy(float xs,float ys)
		{
			x+=xs;
			y+=ys;
		}
		public override void draw(Graphics graph,Matrix trans)
		{
			PointF[] p={new PointF(x,y)};
			trans.TransformPoints(p);
			// Selection doubles the marker. With size 5 and unselected, the square runs 2.5 pixels
			// either side of the mapped point; selected, it runs 5 pixels either side.
			int s=is_selected ? size*2 : size;
			using(Brush brush=new SolidBrush(layer.Color))
				graph.FillRectangle(brush,p[0].X-s/2f,p[0].Y-s/2f,s,s);
		}
	}
}
