/*
 * Shows a georeferenced raster as a canvas item: the file constructor opens the image and takes
 * its position and size from it, and draw hands rendering to the image with the view transform.
 * The stored box serves the bounding box and hit tests, and the move methods shift it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using GeomModel;

namespace GDalGIS
{
	public class GdalImageCanvasItem : GeomModel.CanvasItem
	{
		private float x;
		private float y;
		private float width;
		private float height;
		private bool	is_selected=false;
		private GdalImage.GeoImage m_geo_image=new GdalImage.GeoImage();
		public float Left{get{return x;}set{x=value;}}
		public float Top{get{return y;}set{y=value;}}
		public float Width{get{return width;}set{width=value;}}
		public float Height{get{return height;}set{height=value;}}
		public override bool createFromRectangle(RectangleF r)
		{
			x=r.X;
			y=r.Y;
			return true;
		}
		public GdalImageCanvasItem(GeomModel.CanvasLayer l) : base()
		{
			layer=l;
			layer.add(this);
			this.width=0;
			this.height=0;
		}
		
		public GdalImageCanvasItem(string fname,GeomModel.CanvasLayer l) : base()
		{
			layer=l;
			layer.add(this);
			m_geo_image.Open(fname);
			x=m_geo_image.X();
			y=m_geo_image.Y();
			width=m_geo_image.Width();
			height=m_geo_image.Height();
			// For example, y 50 with height -20 becomes y 30 with height 20.
			if(height<0){y+=height;height=-height;} // rows run down from the top left corner
		}
		public override bool isSelected()
		{
			return is_selected;
		}
		public override void select(bool m)
		{
			is_selected=m;
		}
		/// <summary>
		/// A hit means the point lies inside the box; dist is not used.
		/// </summary>
		public override Boolean isCloseToPoint(PointF pnt,float dist)
		{
			RectangleF rf=new RectangleF(x,y,width,height);

			if (rf.Contains(pnt)==true) 
			{
				return true;
			}
			return false;
		}

		public override RectangleF boundingBox()
		{

			return new RectangleF(x,y,width,height);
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
		public override void moveBy(float xs, float ys)
		{
			x+=xs;
			y+=ys;
		}
		
		public override void draw(Graphics graph,Matrix trans) 
		{

			// An item with no size, as from the layer-only constructor, draws nothing.
			if ((this.width==0) && (this.height==0))
				return;
			if(!layer.Visiable)
				return;
			m_geo_image.Draw(graph,trans);
		}
	}
}
