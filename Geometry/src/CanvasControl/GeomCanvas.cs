using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using GeomModel;

namespace CanvasControl
{
	/// <summary>
	/// Shows a canvas model, y pointing up: Fit puts its items into the client area (less Padding),
	/// AspectRatio is the vertical scale over the horizontal one.
	/// </summary>
	public class GeomCanvas : UserControl
	{
		private CanvasGeomModel m_model=new CanvasGeomModel();
		private PointF m_center=new PointF(0,0);
		private float m_scale=1;
		private float m_aspect_ratio=1;

		public GeomCanvas()
		{
			DoubleBuffered=true;
			ResizeRedraw=true;
			BackColor=Color.White;
		}
		public CanvasGeomModel Model
		{
			get{return m_model;}
			set{m_model=value;Fit();}
		}
		public float AspectRatio
		{
			get{return m_aspect_ratio;}
			set{m_aspect_ratio=value;Invalidate();}
		}
		/// <summary>
		/// The area the model is drawn in, in pixels.
		/// </summary>
		public RectangleF ViewArea
		{
			get
			{
				Rectangle r=ClientRectangle;
				return RectangleF.FromLTRB(r.Left+Padding.Left,r.Top+Padding.Top,Math.Max(r.Left+Padding.Left+1,r.Right-Padding.Right),Math.Max(r.Top+Padding.Top+1,r.Bottom-Padding.Bottom));
			}
		}
		/// <summary>
		/// World to screen.
		/// </summary>
		public Matrix Transform
		{
			get
			{
				RectangleF area=ViewArea;
				Matrix m=new Matrix();
				m.Translate(area.X+area.Width/2,area.Y+area.Height/2);
				m.Scale(m_scale,-m_scale*m_aspect_ratio);
				m.Translate(-m_center.X,-m_center.Y);
				return m;
			}
		}
		public void Fit()
		{
			RectangleF box=m_model.boundingBox();
			RectangleF area=ViewArea;
			m_center=new PointF(box.X+box.Width/2,box.Y+box.Height/2);
			m_scale=Math.Min(area.Width/box.Width,area.Height/(box.Height*m_aspect_ratio));
			if(float.IsInfinity(m_scale)||float.IsNaN(m_scale)||m_scale<=0) m_scale=1;
			Invalidate();
		}
		public void Recenter(PointF p)
		{
			m_center=p;
			Invalidate();
		}
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			Fit();
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.Clear(BackColor);
			m_model.draw(e.Graphics,Transform);
			base.OnPaint(e);
		}
	}
}
