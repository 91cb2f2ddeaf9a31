/*
 * Hosts a dockable workspace made of a tool bar on the left, a tree of nested WorkSpacePanels in
 * the middle, and a right-hand column with a configuration area above a property grid. A tool bar
 * click asks the WorkSpaceManager's factory for a view and drops it into the active panel, while
 * splitHorizontal and splitVertical subdivide the active panel. Views created here are tracked by
 * type name in m_contents. saveConfig walks the panel tree breadth first into a ws_panels table
 * and asks each view to save itself. loadConfig clears everything and rebuilds panels, splitters,
 * floating forms and views from that table. VisiPropertyEditor lets a property grid show a
 * VisiEditableProperty's own control as a drop-down editor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.IO;
using System.Data;
using System.Collections;
using System.Drawing.Design;

namespace WorkSpace
{
	
	/// <summary>
	/// Property-grid editor that shows a drop-down holding the control built by the edited
	/// VisiEditableProperty.
	/// </summary>
	public class VisiPropertyEditor : UITypeEditor
	{
		IWindowsFormsEditorService edSvc = null;
		/// <summary>
		/// Needs a non-null context, instance, provider and editor service; the value is cast to
		/// VisiEditableProperty, so a value of another type throws. DropDownControl blocks until
		/// the service closes the drop-down, and the same instance is returned, so any change has
		/// to be made on that object by the shown control.
		/// </summary>
		public override object EditValue(ITypeDescriptorContext context,
			IServiceProvider provider, object value)
		{
			VisiEditableProperty vstrp = null;
			if (context!=null && context.Instance!=null && provider!=null)
			{
				edSvc = (IWindowsFormsEditorService)provider.
					GetService(typeof(IWindowsFormsEditorService));

				if (edSvc!=null)
				{
					vstrp = (VisiEditableProperty)value;

					edSvc.DropDownControl(vstrp.createControl());
				}
			}

			return vstrp;
		}

		/// <summary>
		/// Drop-down style applies only when an instance is being edited; otherwise the base editor
		/// decides.
		/// </summary>
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			if(context != null && context.Instance != null)
				return UITypeEditorEditStyle.DropDown;
			else 
				return base.GetEditStyle(context);
		}
	}

	/// <summary>
	/// Base for values edited through VisiPropertyEditor; subclasses override createControl to
	/// supply the drop-down content, and the default is an empty Control.
	/// </summary>
	public class VisiEditableProperty
	{
		public VisiEditableProperty()
		{
		}

		public virtual Control createControl() 
		{
			return new Control();
		}
	}

	public class WorkSpaceControl : System.Windows.Forms.UserControl
	{

		private System.Windows.Forms.RichTextBox richTextBox2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.ImageList imageListTools;
		private System.Windows.Forms.ToolBar toolBar1;
		private System.Windows.Forms.Splitter splitter2;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList imageListCursors;
		private System.Windows.Forms.Panel panelTopConrol;
		private System.Windows.Forms.Splitter splitter3;
		private System.Windows.Forms.Panel panelBottomControl;
		private System.Windows.Forms.PropertyGrid propertyGrid1;
		private System.Windows.Forms.Panel mainPanel;

		private Panel m_curr_panel = null;
		private WorkSpacePanel m_wsp = null;
		/// <summary>
		/// Views created by the tool bar or loadConfig, keyed by full type name; each value is an
		/// ArrayList whose index is the instance number saved to config and shown in panel titles
		/// as name:index.
		/// </summary>
		private SortedList m_contents = new SortedList();

		private WorkSpaceManager ws_manager = null;

		public WorkSpaceControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
			m_curr_panel = mainPanel;

			// The manager receives the lower right panel, the one that holds the property grid.
			ws_manager = new WorkSpaceManager(panelBottomControl);

			// Root of the panel tree; saveConfig numbers it 0 and loadConfig rebuilds children
			// under it, so it is only cleared and never replaced.
			m_wsp = new WorkSpacePanel(ws_manager, false);
			mainPanel.Controls.Add(m_wsp);
			m_wsp.Location = mainPanel.Location;
			m_wsp.Dock = DockStyle.Fill;
			ws_manager.ActivePanel = m_wsp;
			m_curr_panel = m_wsp;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		public WorkSpaceManager WSManager
		{
			get 
			{ 
				return ws_manager;
			}
		}

		/// <summary>
		/// Docks the control to fill the upper right area above the property grid.
		/// </summary>
		public void addConfigControl(string name, Control cntrl)
		{
			panelTopConrol.Controls.Add(cntrl);
			cntrl.Dock = DockStyle.Fill;
		}

		/// <summary>
		/// mainPanel is added first, and WinForms docks from the last added control backwards, so
		/// it fills whatever the tool bar, splitters and right column leave.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.richTextBox2 = new System.Windows.Forms.RichTextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panelBottomControl = new System.Windows.Forms.Panel();
			this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
			this.splitter3 = new System.Windows.Forms.Splitter();
			this.panelTopConrol = new System.Windows.Forms.Panel();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.imageListTools = new System.Windows.Forms.ImageList(this.components);
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.imageListCursors = new System.Windows.Forms.ImageList(this.components);
			this.mainPanel = new System.Windows.Forms.Panel();
			this.panel1.SuspendLayout();
			this.panelBottomControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// richTextBox2
			// 
			this.richTextBox2.Location = new System.Drawing.Point(0, 0);
			this.richTextBox2.Name = "richTextBox2";
			this.richTextBox2.TabIndex = 0;
			this.richTextBox2.Text = "";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.panelBottomControl);
			this.panel1.Controls.Add(this.splitter3);
			this.panel1.Controls.Add(this.panelTopConrol);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel1.Location = new System.Drawing.Point(272, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(136, 294);
			this.panel1.TabIndex = 2;
			// 
			// panelBottomControl
			// 
			this.panelBottomControl.Controls.Add(this.propertyGrid1);
			this.panelBottomControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelBottomControl.Location = new System.Drawing.Point(0, 123);
			this.panelBottomControl.Name = "panelBottomControl";
			this.panelBottomControl.Size = new System.Drawing.Size(136, 171);
			this.panelBottomControl.TabIndex = 2;
			// 
			// propertyGrid1
			// 
			this.propertyGrid1.CommandsVisibleIfAvailable = true;
			this.propertyGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.propertyGrid1.LargeButtons = false;
			this.propertyGrid1.LineColor = System.Drawing.SystemColors.ScrollBar;
			this.propertyGrid1.Location = new System.Drawing.Point(0, 0);
			this.propertyGrid1.Name = "propertyGrid1";
			this.propertyGrid1.Size = new System.Drawing.Size(136, 171);
			this.propertyGrid1.TabIndex = 0;
			this.propertyGrid1.Text = "propertyGrid1";
			this.propertyGrid1.ViewBackColor = System.Drawing.SystemColors.Window;
			this.propertyGrid1.ViewForeColor = System.Drawing.SystemColors.WindowText;
			// 
			// splitter3
			// 
			this.splitter3.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter3.Location = new System.Drawing.Point(0, 120);
			this.splitter3.Name = "splitter3";
			this.splitter3.Size = new System.Drawing.Size(136, 3);
			this.splitter3.TabIndex = 1;
			this.splitter3.TabStop = false;
			// 
			// panelTopConrol
			// 
			this.panelTopConrol.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTopConrol.Location = new System.Drawing.Point(0, 0);
			this.panelTopConrol.Name = "panelTopConrol";
			this.panelTopConrol.Size = new System.Drawing.Size(136, 120);
			this.panelTopConrol.TabIndex = 0;
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
			this.splitter1.Location = new System.Drawing.Point(269, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(3, 294);
			this.splitter1.TabIndex = 3;
			this.splitter1.TabStop = false;
			// 
			// imageListTools
			// 
			this.imageListTools.ImageSize = new System.Drawing.Size(16, 16);
			this.imageListTools.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// toolBar1
			// 
			this.toolBar1.Dock = System.Windows.Forms.DockStyle.Left;
			this.toolBar1.DropDownArrows = true;
			this.toolBar1.ImageList = this.imageListTools;
			this.toolBar1.Location = new System.Drawing.Point(0, 0);
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.ShowToolTips = true;
			this.toolBar1.Size = new System.Drawing.Size(24, 294);
			this.toolBar1.TabIndex = 4;
			this.toolBar1.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.toolBar1_GiveFeedback);
			this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
			// 
			// splitter2
			// 
			this.splitter2.Location = new System.Drawing.Point(24, 0);
			this.splitter2.Name = "splitter2";
			this.splitter2.Size = new System.Drawing.Size(3, 294);
			this.splitter2.TabIndex = 5;
			this.splitter2.TabStop = false;
			// 
			// imageListCursors
			// 
			this.imageListCursors.ImageSize = new System.Drawing.Size(16, 16);
			this.imageListCursors.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// mainPanel
			// 
			this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainPanel.Location = new System.Drawing.Point(27, 0);
			this.mainPanel.Name = "mainPanel";
			this.mainPanel.Size = new System.Drawing.Size(242, 294);
			this.mainPanel.TabIndex = 6;
			// 
			// WorkSpaceControl
			// 
			this.Controls.Add(this.mainPanel);
			this.Controls.Add(this.splitter2);
			this.Controls.Add(this.toolBar1);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.panel1);
			this.Name = "WorkSpaceControl";
			this.Size = new System.Drawing.Size(408, 294);
			this.panel1.ResumeLayout(false);
			this.panelBottomControl.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private void panel1_Resize(object sender, System.EventArgs e)
		{
			MessageBox.Show(e.ToString());
		}

		public System.Windows.Forms.ToolBar ToolBars
		{
			get{return toolBar1;}
			set{toolBar1=value;}
		}

		/// <summary>
		/// Adds a ws_panels table to config_ds, so the DataSet must not already hold a table of
		/// that name; returns true whenever it completes.
		/// </summary>
		public bool saveConfig(DataSet config_ds)
		{
			DataTable dt = new DataTable("ws_panels");
			dt.Columns.Add("ID", Type.GetType("System.Decimal"));
			dt.Columns.Add("Left", Type.GetType("System.Decimal"));
			dt.Columns.Add("Top", Type.GetType("System.Decimal"));
			dt.Columns.Add("Width", Type.GetType("System.Decimal"));
			dt.Columns.Add("Height", Type.GetType("System.Decimal"));
			dt.Columns.Add("DockType", Type.GetType("System.String"));
			dt.Columns.Add("Parent", Type.GetType("System.Decimal"));
			dt.Columns.Add("ViewType", Type.GetType("System.String"));
			dt.Columns.Add("ViewInstance", Type.GetType("System.Decimal"));
			config_ds.Tables.Add(dt);

			// Breadth-first walk in which records maps each assigned ID to its panel. The root is
			// 0 and is not written as a row, so child IDs start at 1 and a parent always has a
			// lower ID than its children. For a root with panels A and B, A gets 1 and B gets 2,
			// both with Parent 0, and A's child panels follow from 3.
			Queue q = new Queue();

			SortedList records = new SortedList();

			q.Enqueue(m_wsp);
			int n = 0;
			records.Add(n++, m_wsp);
			int instance = 0;
			
			while (q.Count>0)
			{
				WorkSpacePanel wsp = (WorkSpacePanel)q.Dequeue();
				// Recovers the ID this panel was given when it was enqueued.
				int parent_index = (int)records.GetKey(records.IndexOfValue(wsp));

				foreach (Control cc in wsp.Controls)
				{
					// Only children of exactly the panel's own type count as sub-panels; splitters
					// and other controls are skipped.
					if (cc.GetType() == wsp.GetType())
					{
						records.Add(n, cc);
						DataRow row = dt.NewRow();
						row["ID"] = n;
						row["Parent"] = parent_index;
						row["Left"] = cc.Left;
						row["Top"] = cc.Top;
						row["Width"] = cc.Width;
						row["Height"] = cc.Height;
						row["DockType"] = cc.Dock.ToString();
						// A panel with more than three children is taken to host a view at child
						// index 3; if that child is not a WSControl, the cast throws and the row
						// is written as a panel with no view.
						if (cc.Controls.Count>3)
						{
							WSControl wsc = null;

							try
							{
								wsc = (WSControl)cc.Controls[3];
							}
							catch
							{
								row["ViewType"] = "Null";
								row["ViewInstance"] = -1;
								dt.Rows.Add(row);

								n++;
								q.Enqueue(cc);
								continue;
							}

							string view_name = wsc.GetType().ToString();
							row["ViewType"] = view_name;
							// The instance number is the view's position in m_contents under its
							// type name, and SaveTo stores its state under that number.
							ArrayList al = (ArrayList)m_contents[view_name];
							instance = al.IndexOf(wsc);
							wsc.SaveTo(config_ds, instance);
							
							row["ViewInstance"] = instance;

							dt.Rows.Add(row);
							n++;

							q.Enqueue(cc);
						}
						else
						{
							row["ViewType"] = "Null";
							row["ViewInstance"] = -1;
							dt.Rows.Add(row);

							n++;
							q.Enqueue(cc);
						}
					}
				}

			}

			// Second pass for floating views: each one whose panel is a frame gets a row with
			// Parent -1, the geometry of the hosting form, and an ID after all docked panels.
			foreach (string key in m_contents.Keys)
			{
				ArrayList al = (ArrayList)m_contents[key];

				foreach (WSControl wsc in al)
				{
					WorkSpacePanel wsp = ((WorkSpacePanel)wsc.Parent);

					// Views no longer inside a panel are skipped.
					if (wsp == null) continue;

					if (wsp.IsFrame)
					{
						DataRow row = dt.NewRow();
						row["ID"] = n;
						row["Parent"] = -1;
						row["Left"] = wsp.Parent.Left;
						row["Top"] = wsp.Parent.Top;
						row["Width"] = wsp.Parent.Width;
						row["Height"] = wsp.Parent.Height;
						instance = al.IndexOf(wsc);
						wsc.SaveTo(config_ds, instance);
						row["ViewInstance"] = instance;
						row["ViewType"] = key;
						dt.Rows.Add(row);
						n++;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Tears down all views and panels and resets to a single empty root panel; the factory is
		/// reset first and m_contents last, and the method returns true whenever it completes.
		/// </summary>
		public bool Clear()
		{
			ws_manager.Factory.Clear();

			foreach (string key in m_contents.Keys)
			{
				ArrayList al = (ArrayList)m_contents[key];

				foreach (WSControl wsc in al)
				{
					WorkSpacePanel wsp = (WorkSpacePanel)wsc.Parent;
				
					if (wsp == null) continue;

					// Floating views own their form, so both the form and its frame panel are
					// disposed.
					if (wsp.IsFrame)
					{
						wsp.Parent.Dispose();
						wsp.Dispose();
					}
				}
			}
			// Disposes every descendant of the root breadth first, queuing each control's children
			// before its collection is cleared so none is missed.
			Queue q = new Queue();
			foreach (Control c in m_wsp.Controls)
			{
				if (c != null) q.Enqueue(c);
			}
			while (q.Count > 0)
			{
				Control c = (Control)q.Dequeue();
				foreach (Control CC in c.Controls)
				{
					if (CC != null) q.Enqueue(CC);
				}
				c.SuspendLayout(); // a DataGrid laid out again puts its scroll bars back
				c.Controls.Clear();
				c.Dispose();
			}
			// The root itself is kept, emptied and reinitialised, and becomes the active panel
			// again.
			m_wsp.Clear();
			m_wsp.Init();
			ws_manager.ActivePanel = m_wsp;
			m_contents.Clear();

			return true;
		}

		/// <summary>
		/// Rebuilds the layout from a ws_panels table written by saveConfig, after a full Clear. It
		/// relies on that table's numbering: IDs run from 1 in row order, and parents are numbered
		/// before their children.
		/// </summary>
		public bool loadConfig(DataSet config_ds)
		{
			Clear();
			this.SuspendLayout();
			DataTable dt = config_ds.Tables["ws_panels"];
			// order_tbl maps each ID to its row offset; tbl groups child IDs by parent ID.
			SortedList order_tbl = new SortedList();
			SortedList tbl = new SortedList();
			int offset = 0;
			foreach (DataRow dr in dt.Rows)
			{
				int id = Convert.ToInt32(dr["ID"]);
				order_tbl.Add(id, offset++);
				int parent_id = Convert.ToInt32(dr["Parent"]);
				// Parent -1 marks a floating view, which gets a new top-most form holding a frame
				// panel that the view fills, sized and placed from the row.
				if (parent_id==-1)
				{
					Form frm = new Form();
					frm.BringToFront();
					frm.TopMost = true;
				
					WorkSpacePanel wsp = new WorkSpacePanel(ws_manager, true);

					string view_type = (string)dr["ViewType"];

					WSControl wsc = (WSControl)ws_manager.Factory.Create(view_type);

					if (!m_contents.ContainsKey(view_type)) m_contents.Add(view_type, new ArrayList());
					ArrayList al = (ArrayList)m_contents[view_type];
					// Titles number views per type from 0, in the order they are loaded.
					wsp.Title = view_type+":"+al.Count;
					al.Add(wsc);

					int instance = Convert.ToInt32(dr["ViewInstance"]);
					wsc.LoadFrom(config_ds, instance);

					wsc.Dock = DockStyle.Fill;
					wsp.Controls.Add(wsc);
					wsp.Dock = DockStyle.Fill;
					wsp.IsFrame = true;
					frm.Controls.Add(wsp);
					frm.Width = Convert.ToInt32(dr["Width"]);
					frm.Height = Convert.ToInt32(dr["Height"]);

					frm.TopLevel = true;
					frm.Location = new System.Drawing.Point(Convert.ToInt32(dr["Left"]), Convert.ToInt32(dr["Top"]));

					frm.Show();
					frm.Invalidate();
				}
				else
				{
					if (!tbl.ContainsKey(parent_id)) tbl.Add(parent_id, new ArrayList());
					ArrayList al = (ArrayList)tbl[parent_id];
					al.Add(id);
				}
			}
			// Maps the dock names written by saveConfig back to DockStyle values; only Bottom,
			// Right, Top, Left and Fill are mapped.
			SortedList clatbl = new SortedList();
			clatbl.Add(DockStyle.Bottom.ToString(), DockStyle.Bottom);
			clatbl.Add(DockStyle.Right.ToString(), DockStyle.Right);
			clatbl.Add(DockStyle.Top.ToString(), DockStyle.Top);
			clatbl.Add(DockStyle.Left.ToString(), DockStyle.Left);
			clatbl.Add(DockStyle.Fill.ToString(), DockStyle.Fill);
			// newtbl maps IDs to rebuilt panels, starting with the root as 0; because tbl is
			// sorted and parents have lower IDs, each parent panel is already in newtbl when its
			// turn comes.
			SortedList newtbl = new SortedList();
			newtbl.Add(0, m_wsp);
			foreach (int parent_id in tbl.Keys)
			{
				WorkSpacePanel wspc = (WorkSpacePanel)newtbl[parent_id];
				wspc.Clear();
				wspc.SuspendLayout();
				ArrayList al = (ArrayList)tbl[parent_id];
				// Fill children are added first because WinForms docks from the last added control
				// back, so the first one added takes whatever the edge-docked panels and splitters
				// leave.
				foreach (int i in al)
				{
					// Row i-1 holds ID i because saveConfig writes IDs from 1 in row order.
					string dock_string = (string)dt.Rows[i-1]["DockType"];
					if (dock_string == DockStyle.Fill.ToString())
					{
						WorkSpacePanel wsp = new WorkSpacePanel(ws_manager, false);
						wsp.Dock = (DockStyle)clatbl[dock_string];
						int row_offset = (int)order_tbl[i];
						wsp.Left = Convert.ToInt32(dt.Rows[row_offset]["Left"]);
						wsp.Top = Convert.ToInt32(dt.Rows[row_offset]["Top"]);
						wsp.Width = Convert.ToInt32(dt.Rows[row_offset]["Width"]);
						wsp.Height = Convert.ToInt32(dt.Rows[row_offset]["Height"]);
						wsp.TabIndex = 2;
						wspc.Controls.Add(wsp);
						
						newtbl.Add(i, wsp);
					}
				}
				// Each edge-docked child gets a splitter with the same dock, added before the
				// panel so the panel docks at the edge and the splitter just inside it; after
				// that, any recorded view is rebuilt into the child.
				foreach (int i in al)
				{
					int row_offset = (int)order_tbl[i];
					DataRow dr = dt.Rows[row_offset];
					string dock_string = (string)dr["DockType"];
					if (dock_string != DockStyle.Fill.ToString())
					{
						WorkSpacePanel wsp = new WorkSpacePanel(ws_manager, false);
						wsp.Dock = (DockStyle)clatbl[dock_string];
						wsp.Left = Convert.ToInt32(dr["Left"]);
						wsp.Top = Convert.ToInt32(dr["Top"]);
						wsp.Width = Convert.ToInt32(dr["Width"]);
						wsp.Height = Convert.ToInt32(dr["Height"]);
						wsp.TabIndex = 1;
						Splitter spl = new Splitter();
						spl.Dock = (DockStyle)clatbl[dock_string];
						spl.TabIndex = 3;
						newtbl.Add(i, wsp);
						wspc.Controls.Add(spl);
						wspc.Controls.Add(wsp);
					}
					string view_type = (string)dr["ViewType"];
					if (view_type != "Null")
					{
						// ActivePanel is pointed at each panel receiving a view, so after loading
						// it is the last such panel.
						ws_manager.ActivePanel = (WorkSpacePanel)newtbl[i];
						WSControl wsc = (WSControl)ws_manager.Factory.Create(view_type);

						int instance = Convert.ToInt32(dr["ViewInstance"]);
						wsc.LoadFrom(config_ds, instance);

						if (!m_contents.ContainsKey(view_type)) m_contents.Add(view_type, new ArrayList());
						ArrayList al2 = (ArrayList)m_contents[view_type];
						ws_manager.ActivePanel.Title = view_type+":"+al2.Count;
						al2.Add(wsc);
						ws_manager.ActivePanel.Controls.Add(wsc);
						wsc.Location = ws_manager.ActivePanel.Location;
						wsc.Dock = DockStyle.Fill;
					}
				}
				wspc.ResumeLayout(true);
			}

			this.ResumeLayout(true);
			return true;
		}

		/// <summary>
		/// Splits the active panel side by side: its controls move to a new left panel of half
		/// width, a new empty panel fills the right, and a 3-pixel splitter sits between them. For
		/// a panel 400 wide at x 0, the left panel spans 0 to 200 and the right one starts at 200.
		/// </summary>
		public void splitHorizontal()
		{
			WorkSpacePanel wsp = ws_manager.ActivePanel;
			WorkSpacePanel wsp2 = new WorkSpacePanel(ws_manager, false);
			Splitter spl = new Splitter();
			WorkSpacePanel wsp3 = new WorkSpacePanel(ws_manager, false);

			int x = wsp.Location.X;
			int y = wsp.Location.Y;
			int w = wsp.Size.Width;
			int h = wsp.Size.Height;
			wsp3.Title = wsp.Title;

			// The remaining children are copied to a list before the move, because adding a
			// control to wsp3 removes it from wsp.Controls while the loop runs.
			wsp.Clear();
			// move old controls
			foreach (Control c in new ArrayList(wsp.Controls))
				wsp3.Controls.Add(c);

			m_curr_panel = wsp3;

			wsp.SuspendLayout();
			this.SuspendLayout();

			wsp2.Dock = DockStyle.Fill;
			wsp2.Location = new Point(x+w/2, y);
			wsp2.Size = new Size(w/2, h);
			wsp2.TabIndex = 2;

			spl.Location = new Point(x+w/2, y);
			spl.Size = new Size(3, h);
			spl.TabIndex = 1;
			spl.TabStop = false;

			wsp3.Dock = DockStyle.Left;
			wsp3.Location = new Point(x, y);
			wsp3.Size = new Size(w/2, h);
			wsp3.TabIndex = 0;

			// Added in the order fill, splitter, left, so the left panel docks first, the splitter
			// sits beside it, and wsp2 takes the rest.
			wsp.Controls.Add(wsp2);
			wsp.Controls.Add(spl);
			wsp.Controls.Add(wsp3);
			
		
			wsp.ResumeLayout(true);
			this.ResumeLayout(true);
		}

		/// <summary>
		/// Splits the active panel top and bottom: its controls move to a bordered panel that fills
		/// the top, and a new empty panel takes the bottom half with a splitter above it. For a
		/// panel 300 high, the bottom panel is 150 high.
		/// </summary>
		public void splitVertical()
		{
			WorkSpacePanel wsp = ws_manager.ActivePanel;
			WorkSpacePanel wsp2 = new WorkSpacePanel(ws_manager, false);
			Splitter spl = new Splitter();
			WorkSpacePanel wsp3 = new WorkSpacePanel(ws_manager, false);

			wsp2.Title = wsp.Title;

			wsp.Clear();

			// move old controls
			foreach (Control c in new ArrayList(wsp.Controls))
				wsp2.Controls.Add(c);

			wsp.DockPadding.Top = 0;
			wsp.BorderStyle = BorderStyle.None;
			int x = wsp.Location.X;
			int y = wsp.Location.Y;
			int w = wsp.Size.Width;
			int h = wsp.Size.Height;
			wsp.Controls.Add(wsp2);
			wsp.Controls.Add(spl);
			wsp.Controls.Add(wsp3);

			wsp.SuspendLayout();
			this.SuspendLayout();
			wsp3.Dock = DockStyle.Bottom;
			wsp3.Location = new Point(x, y+h/2);
			wsp3.Size = new Size(w, h/2);
			wsp3.TabIndex = 2;

			spl.Location = new Point(x, y+h/2);
			spl.Dock = DockStyle.Bottom;
			spl.Size = new Size(w, 3);
			spl.TabIndex = 1;
			spl.TabStop = false;

			wsp2.BorderStyle = BorderStyle.FixedSingle;
			wsp2.Dock = DockStyle.Fill;
			wsp2.Location = new Point(x, y);
			wsp2.Size = new Size(w, h/2);
			wsp2.TabIndex = 0;
			
			wsp.ResumeLayout(true);
			this.ResumeLayout(true);
		}

		/// <summary>
		/// Creates a view from the button's Tag through the factory and fills the active panel with
		/// it; a null result does nothing. The view is filed under its runtime type name, which
		/// saveConfig stores and loadConfig passes back to the factory, and the panel title gets
		/// that name with the view's index.
		/// </summary>
		private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			Control c = ws_manager.Factory.Create(e.Button.Tag.ToString());
			if (c == null) return;
			string key = c.GetType().ToString();
			if (!m_contents.ContainsKey(key)) m_contents.Add(key, new ArrayList());
			ArrayList al = (ArrayList)m_contents[key];
			ws_manager.ActivePanel.Title = key+":"+al.Count;
			al.Add(c);
			ws_manager.ActivePanel.Controls.Add(c);
			c.Location = ws_manager.ActivePanel.Location;
			c.Dock = DockStyle.Fill;
		}

		/// <summary>
		/// During a drag from the tool bar, shows a cross cursor only when every drag effect is
		/// allowed, and an arrow otherwise.
		/// </summary>
		private void toolBar1_GiveFeedback(object sender, System.Windows.Forms.GiveFeedbackEventArgs e)
		{
			e.UseDefaultCursors = false;
			if ((e.Effect & DragDropEffects.All) == DragDropEffects.All)
				this.Cursor = Cursors.Cross;
			else
				Cursor.Current = Cursors.Arrow;
		}
	}
}
