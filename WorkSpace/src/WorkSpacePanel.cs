/*
 * Frames a view in a panel with a header row made of a close button, a dock button and a title
 * label, with the view docked below them. Because the header is added first, the code takes the
 * view to be Controls[3]. The dock and close handlers move that view between a panel inside the
 * workspace and a floating top-level panel in its own form. Clear and Init remove and rebuild the
 * header, and a null label marks a panel that has none.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;

namespace WorkSpace
{
	public class WorkSpacePanel : Panel
	{
		private WorkSpaceManager m_ws_man;
		private Button			close_btn;
		private Button			dock_btn;
		private Label				label;
		private bool				top_level;
		/// <summary>
		/// Only the dock button's text changes: + for a floating panel, - for a docked one.
		/// </summary>
		public bool IsFrame{get{return top_level;}set{top_level = value; if(label!=null) if(top_level)dock_btn.Text = "+"; else dock_btn.Text = "-";}}
		/// <summary>
		/// The width is length times font size, so 10 characters at 8.25 points give 82 pixels,
		/// until the next resize sets it to the panel width.
		/// </summary>
		public string Title{get{if(label==null) return "Empty";else return label.Text;}set{if(label!=null){label.Text = value; label.Width = (int)(value.Length * label.Font.Size);}}}
		public WorkSpacePanel(WorkSpaceManager man, bool top_l)
		{
		 top_level = top_l;
		 m_ws_man = man;
		 m_ws_man.Add(this);
		 Init();
		}
		~WorkSpacePanel(){Trace.WriteLine("~WorkSpacePanel");}
		protected override void	Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}
		public void Init()
		{
		  // Leaves 17 pixels at the top for the 16-pixel header row.
		  DockPadding.Top = 17;
			BorderStyle = BorderStyle.FixedSingle;

			close_btn = new Button();
			close_btn.Text = "x";
			close_btn.Width = 16; close_btn.Height = 16;
			close_btn.Location = new Point(0,0);
			Controls.Add(close_btn);
			close_btn.Click += new EventHandler(close_btn_Click);
			
			dock_btn = new Button();
			if(top_level)dock_btn.Text = "+"; else dock_btn.Text = "-";
			dock_btn.Width = 16; dock_btn.Height = 16;
			dock_btn.Location = new Point(18,0);
			Controls.Add(dock_btn);
			dock_btn.Click += new EventHandler(dock_btn_Click);
			
			label = new Label();
			label.Text = "Empty view";
			label.Height = 16;label.Width = this.Width;
			label.Location = new System.Drawing.Point(36,0);
			Controls.Add(label);
			label.Click += new EventHandler(label_Click);

			SizeChanged += new EventHandler(WorkSpacePanel_SizeChanged);
		}
		public void Clear()
		{
		  if(label == null) return; 
		  DockPadding.Top = 0;
		  Controls.Remove(close_btn);
		  close_btn.Dispose();
		  Controls.Remove(dock_btn);
		  dock_btn.Dispose();
		  Controls.Remove(label);
		  label.Dispose();
		  label = null;
		  BorderStyle = BorderStyle.None;
		}
		public void Select(bool m)
		{
			if(label == null) return; 
		  if(m){Color blue = Color.LightCyan;label.BackColor=blue;close_btn.BackColor = blue;dock_btn.BackColor = blue;}
		  else {label.BackColor = Color.Beige;close_btn.BackColor = Color.Beige;dock_btn.BackColor = Color.Beige;}
		}
		private void label_Click(object sender, EventArgs e)
		{m_ws_man.ActivePanel = this;}
		private void	WorkSpacePanel_SizeChanged(object sender, System.EventArgs e)
		{
		  if(label!= null)label.Width = this.Width;
		} 
		private void dock_btn_Click(object sender, EventArgs e)
		{
			// Three controls means the header alone, so there is no view to move.
			if(Controls.Count <= 3) return ; 
		  if(top_level)
			{
				WorkSpacePanel panel = m_ws_man.ActivePanel; 
			  // The active panel must be empty; the floating form is disposed only after its view
			  // has moved there.
			  if(panel.Controls.Count > 3) return ;
				Control f = Parent; 
				panel.Title = Title;
				panel.Controls.Add(Controls[3]);
				f.Dispose();
			}
			else
			{
				Form frame = new Form();
				frame.BringToFront();
				frame.TopMost = true;
			  WorkSpacePanel panel = new WorkSpacePanel(m_ws_man, true);
			  panel.Title = label.Text;
				Title = "Empty view";
			  // Adding the view to the new panel also removes it from this one.
			  panel.Controls.Add(Controls[3]);
			  panel.Dock = DockStyle.Fill;
				frame.Controls.Add(panel);
				frame.Show(); 
			}
		}
		private void close_btn_Click(object sender, EventArgs e)
		{
		  try
			{
			if(top_level){Parent.Dispose(); return;} // a floating panel closes its window
			WorkSpacePanel parent_panel = (WorkSpacePanel)Parent;
			foreach(Control cnt in parent_panel.Controls)
			  if(cnt.GetType() == typeof(Splitter))
			  {
				  parent_panel.Controls.Remove(cnt);
				  break;
			  }
			parent_panel.Controls.Remove(this);
			int cntrls_count = 0; 
			foreach(Control c in parent_panel.Controls)
			{
				WorkSpacePanel p = (WorkSpacePanel)c; 
			  if(p != null)
			  {
				  p.Dock = DockStyle.Fill;
				  cntrls_count++;
			  }
			}
			// With no child panels left, the parent gets its own header back through Init.
			if(cntrls_count == 0) parent_panel.Init();
			Dispose();
			}
			catch{}
		}
	}
}
