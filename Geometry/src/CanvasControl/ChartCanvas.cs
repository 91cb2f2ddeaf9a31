/*
 * Shows curves as PolyCanvasItem objects in a docked GeomCanvas and paints axes from the canvas's
 * Paint event. m_curves maps each curve name to the item id the model returned, and DeleteData,
 * Select and Recenter find items only through it. Units and scale are shared by all curves and
 * come from the latest AddData.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using GeomModel;

namespace CanvasControl
{
	/// <summary>
	/// Plots named curves on a GeomCanvas, with axes; each curve is a PolyCanvasItem on a layer of its name.
	/// </summary>
	public class ChartCanvas : UserControl
	{
		/// <summary>
		/// m_next_color advances on every AddData, even when a name is replaced, so the ninth curve
		/// reuses Blue.
		/// </summary>
		private static readonly Color[] colors={Color.Blue,Color.Red,Color.Green,Color.DarkOrange,Color.Purple,Color.Brown,Color.Teal,Color.Magenta};
		private GeomCanvas m_canvas=new GeomCanvas();
		private Hashtable m_curves=new Hashtable();
		private int m_next_color=0;
		private string m_x_unit="";
		private string m_y_unit="";
		private int m_scale=1;

		public ChartCanvas()
		{
			m_canvas.Dock=DockStyle.Fill;
			m_canvas.Padding=new Padding(50,10,15,30);
			m_canvas.Paint+=new PaintEventHandler(drawAxes);
			Controls.Add(m_canvas);
		}
		public GeomCanvas Canv{get{return m_canvas;}}
		/// <summary>
		/// The plotted curves: name to the id of its item in the model.
		/// </summary>
		public Hashtable Curves{get{return m_curves;}}

		public bool AddData(ArrayList points,string name,string x_unit,string y_unit,int count,int scale)
		{
			// Deleting first makes AddData replace a curve of the same name; an existing layer of
			// that name is reused and recoloured.
			DeleteData(name);
			CanvasGeomModel model=m_canvas.Model;
			Color color=colors[m_next_color++%colors.Length];
			CanvasLayer lay=model.layerByName(name);
			if(lay==null) lay=model.createLayer(name,color,1,true);
			lay.Color=color;
			// Keeps the first count points, capped at the list length; a negative count makes
			// GetRange throw.
			PolyCanvasItem item=new PolyCanvasItem(points.GetRange(0,Math.Min(count,points.Count)),lay);
			m_curves[name]=model.Add(item);
			m_x_unit=x_unit;
			m_y_unit=y_unit;
			m_scale=scale;
			if(m_curves.Count==1)
			{
				// the first curve fills the view
				RectangleF box=item.boundingBox(),area=m_canvas.ViewArea;
				// Runs when exactly one curve exists after adding. A 100 by 10 box in a 400 by 200
				// area gives 100*200/(10*400) = 5; a box with zero width or height is skipped to
				// avoid dividing by zero.
				if(box.Height>0&&box.Width>0) m_canvas.AspectRatio=box.Width*area.Height/(box.Height*area.Width);
			}
			m_canvas.Fit();
			return true;
		}
		public bool DeleteData(string name)
		{
			if(!m_curves.ContainsKey(name)) return false;
			m_canvas.Model.DeleteItem((int)m_curves[name]);
			m_curves.Remove(name);
			m_canvas.Invalidate();
			return true;
		}
		public void Select(string name)
		{
			// A name with no curve deselects every item.
			foreach(DictionaryEntry curve in m_curves)
				m_canvas.Model.Item((int)curve.Value).select((string)curve.Key==name);
			m_canvas.Invalidate();
		}
		public void Recenter(string name,int index)
		{
			if(!m_curves.ContainsKey(name)) return;
			PolyCanvasItem item=(PolyCanvasItem)m_canvas.Model.Item((int)m_curves[name]);
			m_canvas.Recenter(item.Points[index]);
		}

		private static float step(float range)
		{
			// s is the power of ten at or below a fifth of the range, then raised to 2s or 5s. A
			// range of 73 gives step 10, 180 gives 20, and 300 gives 50, so there are about 5 to
			// 12 ticks.
			float s=(float)Math.Pow(10,Math.Floor(Math.Log10(range/5)));
			if(range/s>25) return s*5;
			if(range/s>10) return s*2;
			return s;
		}
		private void drawAxes(object sender,PaintEventArgs e)
		{
			Graphics g=e.Graphics;
			RectangleF area=m_canvas.ViewArea;
			Matrix inv=m_canvas.Transform;
			inv.Invert();
			// The inverse transform turns the view area's bottom-left and top-right corners into
			// model coordinates, which gives the visible range on each axis.
			PointF[] w={new PointF(area.Left,area.Bottom),new PointF(area.Right,area.Top)};
			inv.TransformPoints(w);
			Matrix trans=m_canvas.Transform;
			Font font=SystemFonts.DefaultFont;
			g.DrawLine(Pens.Black,area.Left,area.Bottom,area.Right,area.Bottom);
			g.DrawLine(Pens.Black,area.Left,area.Top,area.Left,area.Bottom);
			float sx=step(w[1].X-w[0].X);
			// Ticks start at the first multiple of the step inside the view: a left edge of 13
			// with step 10 gives i = 2 and ticks at 20, 30, and so on.
			for(int i=(int)Math.Ceiling(w[0].X/sx);i*sx<=w[1].X;i++)
			{
				float x=i*sx;
				PointF[] p={new PointF(x,0)};
				trans.TransformPoints(p);
				g.DrawLine(Pens.Black,p[0].X,area.Bottom,p[0].X,area.Bottom+4);
				// Labels divide by m_scale and show up to two decimals, so 2500 with scale 1000
				// prints 2.5.
				g.DrawString((x/m_scale).ToString("0.##"),font,Brushes.Black,p[0].X-10,area.Bottom+5);
			}
			float sy=step(w[1].Y-w[0].Y);
			for(int i=(int)Math.Ceiling(w[0].Y/sy);i*sy<=w[1].Y;i++)
			{
				float y=i*sy;
				PointF[] p={new PointF(0,y)};
				trans.TransformPoints(p);
				g.DrawLine(Pens.Black,area.Left-4,p[0].Y,area.Left,p[0].Y);
				g.DrawString((y/m_scale).ToString("0.##"),font,Brushes.Black,2,p[0].Y-6);
			}
			g.DrawString(m_x_unit,font,Brushes.Black,area.Right-10,area.Bottom+15);
			g.DrawString(m_y_unit,font,Brushes.Black,2,area.Top-10);
		}
	}
}
