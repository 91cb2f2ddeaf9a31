/*
 * Holds one layer's item list, its pen colour and width, and a table of labels keyed by item id.
 * It draws the items first and their labels after, so the text lands on top. Each label is looked
 * up through the owning model at draw time, so labels survive the deletion of their item and are
 * simply skipped.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GeomModel
{
	/// <summary>
	/// A named layer of a canvas model: its items, drawn in its colour and pen width, and their labels.
	/// </summary>
	public class CanvasLayer
	{
		private CanvasGeomModel m_model;
		private string m_name;
		private Color m_color;
		private int m_width;
		private bool m_visible;
		private ArrayList m_items=new ArrayList();
		private SortedList m_labels=new SortedList();

		public CanvasLayer(CanvasGeomModel model,string name,Color color,int width,bool visible)
		{
			m_model=model;
			m_name=name;
			m_color=color;
			m_width=width;
			m_visible=visible;
		}
		public string Name{get{return m_name;}}
		public Color Color{get{return m_color;}set{m_color=value;}}
		public int Width{get{return m_width;}}
		public bool Visiable{get{return m_visible;}set{m_visible=value;}}
		public ArrayList Items{get{return m_items;}}

		public void add(CanvasItem item)
		{
			m_items.Add(item);
		}
		public void remove(CanvasItem item)
		{
			m_items.Remove(item);
		}
		public void ShapeAddLabel(int id,string text)
		{
			m_labels[id]=text;
		}
		public void draw(Graphics graph,Matrix trans)
		{
			foreach(CanvasItem item in m_items)
				item.draw(graph,trans);
			using(Brush brush=new SolidBrush(m_color))
			{
				foreach(DictionaryEntry label in m_labels)
				{
					CanvasItem item=m_model.Item((int)label.Key);
					// Contains compares references, so a label is drawn only while its item still
					// exists and still sits in this layer.
					if(item==null || !m_items.Contains(item)) continue;
					PointF[] p={new PointF(item.X(),item.Y())};
					trans.TransformPoints(p);
					// The text starts 4 pixels right of and 2 pixels below the item's transformed
					// X()/Y() point. For a polyline, that point is the minimum corner of its
					// bounding box.
					graph.DrawString((string)label.Value,SystemFonts.DefaultFont,brush,p[0].X+4,p[0].Y+2);
				}
			}
		}
	}
}
