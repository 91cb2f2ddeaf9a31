using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GeomModel
{
	/// <summary>
	/// An item of a canvas model, kept in world coordinates on a layer.
	/// </summary>
	public abstract class CanvasItem
	{
		protected CanvasLayer layer;
		public CanvasLayer Layer{get{return layer;}}
		public abstract bool createFromRectangle(RectangleF r);
		public abstract bool isSelected();
		public abstract void select(bool m);
		public abstract bool isCloseToPoint(PointF pnt,float dist);
		public abstract RectangleF boundingBox();
		public abstract float X();
		public abstract float Y();
		public abstract void move(PointF p);
		public abstract void moveBy(float xs,float ys);
		/// <summary>
		/// Draws the item; trans maps world coordinates to the screen.
		/// </summary>
		public abstract void draw(Graphics graph,Matrix trans);
	}
}
