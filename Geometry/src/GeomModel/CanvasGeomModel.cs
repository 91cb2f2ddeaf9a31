/*
 * Keeps every item twice: by id in a sorted table that hands out ids, and in its layer's list,
 * which drawing and the bounding box walk. Items join their layer in their own constructors, and
 * Add only assigns the id. DeleteItem takes an item out of both places.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GeomModel
{
	/// <summary>
	/// The items of a canvas, by id, on named layers.
	/// </summary>
	public class CanvasGeomModel
	{
		private ArrayList m_layers=new ArrayList();
		private SortedList m_items=new SortedList();
		private int m_last_id=0;

		public ArrayList Layers{get{return m_layers;}}
		public CanvasLayer createLayer(string name,Color color,int width,bool visible)
		{
			CanvasLayer lay=new CanvasLayer(this,name,color,width,visible);
			m_layers.Add(lay);
			return lay;
		}
		public CanvasLayer layerByName(string name)
		{
			foreach(CanvasLayer lay in m_layers)
				if(lay.Name==name) return lay;
			return null;
		}
		/// <summary>
		/// Gives the item a new id; ids increase from 1, and 0 stands for no item.
		/// </summary>
		public int Add(CanvasItem item)
		{
			// The pre-increment makes the first id 1, and ids are never reused, even after
			// DeleteItem.
			m_items.Add(++m_last_id,item);
			return m_last_id;
		}
		public CanvasItem Item(int id)
		{
			// The SortedList indexer gives null for an unknown id, and DeleteItem relies on that.
			return (CanvasItem)m_items[id];
		}
		public bool DeleteItem(int id)
		{
			CanvasItem item=Item(id);
			if(item==null) return false;
			m_items.Remove(id);
			if(item.Layer!=null) item.Layer.remove(item);
			return true;
		}
		public void draw(Graphics graph,Matrix trans)
		{
			foreach(CanvasLayer lay in m_layers)
				if(lay.Visiable) lay.draw(graph,trans);
		}
		public RectangleF boundingBox()
		{
			// With no items, Empty is returned. The first item's box replaces Empty rather than
			// being unioned with it, so the origin is not pulled into the result.
			RectangleF box=RectangleF.Empty;
			bool first=true;
			foreach(CanvasLayer lay in m_layers)
				foreach(CanvasItem item in lay.Items)
				{
					box=first ? item.boundingBox() : RectangleF.Union(box,item.boundingBox());
					first=false;
				}
			return box;
		}
	}
}
