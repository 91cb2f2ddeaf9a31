/*
 * Hosts a chart canvas that plots named sample curves and keeps the list of plotted names beside
 * it. AddCurve and DeleteCurve update both the canvas and that list, and VisiChartControl calls
 * them. LoadFrom and SaveTo move the selected curve and the curve names to and from two tables of
 * a shared DataSet, keyed by instance ID. GetProperties returns a property-grid wrapper whose
 * Layers entry opens a VisiChartControl over this same view.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using WorkSpace;

namespace VisiBlocks
{
	public class VisiChartView : WSControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private CanvasControl.ChartCanvas chartCanvas1;
		private string m_selected_curve;
		private int m_prev_indx = -1;
		#region Define properties of VisiChartView
		public ArrayList Curves
		{
			get { return m_curves; }
			set { m_curves = value; }
		}
		public ArrayList NumericFields
		{
			get { return m_numeric_fields;}
		}
		#endregion

		public Hashtable getCurves()
		{
			return chartCanvas1.Curves;
		}

		/// <summary>
		/// The name is always stored, but the canvas only selects and recentres when it already
		/// holds a curve by that name.
		/// </summary>
		public string SelectedCurve
		{
			get
			{
				return m_selected_curve;
			}
			set
			{
				m_selected_curve = value;
				if ( chartCanvas1.Curves.ContainsKey(m_selected_curve))
				{
					chartCanvas1.Select(m_selected_curve);
					chartCanvas1.Recenter(m_selected_curve, 0);				
				}
			}
		}

		/// <summary>
		/// Names added through AddCurve, in the order added. LoadFrom can replace them with saved
		/// names.
		/// </summary>
		private ArrayList m_curves = new ArrayList();
		/// <summary>
		/// The four names AddCurve treats specially. Any other name is plotted like sin.
		/// </summary>
		private ArrayList m_numeric_fields = new ArrayList();

		public VisiChartView()
		{
			InitializeComponent();
			m_numeric_fields.Add("sin");
			m_numeric_fields.Add("sin5");
			m_numeric_fields.Add("cos");
			m_numeric_fields.Add("cos10");
		}

		#region Define public properties of VisiChartView
		public CanvasControl.ChartCanvas Canvas
		{
			get { return chartCanvas1;}
		}
		#endregion

		public override bool LoadFrom(DataSet ds, int instance_id)
		{
			// Returns false when either table is missing or no row has this instance_id. If only
			// the curves table is missing, SelectedCurve has already been applied.
			if (!ds.Tables.Contains("DataStreamChartView"))
				return false;

			DataRow myrow = null;
			foreach ( DataRow row in ds.Tables["DataStreamChartView"].Rows)
			{
				if ( Convert.ToInt32(row["ID"]) == instance_id)
				{
					myrow =row;	
					break;
				}
			}
			if ( myrow == null)
			{
				MessageBox.Show("Can't find instance["+instance_id.ToString()+"] of VisiDataGridView");
				return false;
			}
			SelectedCurve = myrow["SelectedCurve"].ToString();

			if (!ds.Tables.Contains("DataStreamChartView.Curves"))
				return false;

			ArrayList curves = new ArrayList();
			// Rows are read in table order. The saved curves replace the plotted ones, and the
			// selection is applied again once they are on the canvas.
			foreach ( DataRow row in ds.Tables["DataStreamChartView.Curves"].Rows)
			{
				if ( Convert.ToInt32(row["ID"]) == instance_id)
					curves.Add(row["Name"].ToString());
			}
			foreach ( string sz in new ArrayList(m_curves))
				DeleteCurve(sz);
			foreach ( string sz in curves)
				AddCurve(sz);
			SelectedCurve = m_selected_curve;
			
			return true;
		}
		public override bool SaveTo(DataSet ds, int instance_id)
		{
			// save view constraints
			DataTable t;
			// The table is created on first save with ID as its primary key, so saving the same
			// instance_id twice into one data set throws when the row is added.
			if (!ds.Tables.Contains("DataStreamChartView"))
			{
				t = new DataTable("DataStreamChartView");
				t.Columns.Add("ID", typeof(int));
				t.Columns.Add("Name", typeof(string));
				t.Columns.Add("SelectedCurve", typeof(string));
				DataColumn[] a = new DataColumn[1];
				a[0] = t.Columns["ID"];
				t.PrimaryKey = a;
				ds.Tables.Add(t);
			}
			DataTable view_table = ds.Tables["DataStreamChartView"];
			DataRow view_row = view_table.NewRow();
			view_row["ID"] = instance_id;
			view_row["Name"] = Name;
			view_row["SelectedCurve"] = SelectedCurve;
			view_table.Rows.Add(view_row);

			DataTable view_fields_table;
			if (!ds.Tables.Contains("DataStreamChartView.Curves"))
			{
				view_fields_table = new DataTable("DataStreamChartView.Curves");
				view_fields_table.Columns.Add("ID", typeof(int));
				view_fields_table.Columns.Add("ObjectID", typeof(int));
				view_fields_table.Columns.Add("Name", typeof(string));
				ds.Tables.Add(view_fields_table);
			}
			DataTable view_curves_table = ds.Tables["DataStreamChartView.Curves"];
			// Names come from the canvas's Hashtable, not m_curves, so ObjectID follows Hashtable
			// enumeration order rather than the order the curves were added.
			Hashtable curves = getCurves();
			int n = 0;
			foreach ( string sz in curves.Keys)
			{
				DataRow row = view_curves_table.NewRow();
				row["ID"] = instance_id;
				row["ObjectID"] = n++;
				row["Name"] = sz;
				view_curves_table.Rows.Add(row);
			}
			return true;
		}

		public bool AddCurve(string item)
		{
				// The name picks the function and frequency: cos gives cos(x), sin5 gives sin(5x),
				// cos10 gives cos(10x), and any other name gives sin(x).
				ArrayList points = new ArrayList();
				int w = 1;
				string fun="sin";
				if ( item == "cos")	fun="cos";
				else if ( item == "sin5") w = 5;
				else if ( item == "cos10")
				{
					fun="cos";
					w=10;
				}
            

				if ( fun == "sin")
				{
					// x runs from 0 to just under 62.8 in steps of 0.01, which is about 6280
					// points, and both axes are scaled by 100. For example, x = 1.57 with sin
					// gives about (157, 100).
					for (double i =0; i < 20*3.14; i+=0.01)
						points.Add(new PointF((float)i*100, (float)Math.Sin(i*w) *100));
				}
				else
				{
					for (double i =0; i < 20*3.14; i+=0.01)
						points.Add(new PointF((float)i*100, (float)Math.Cos(i*w)*100));
				}
				
				// There is no duplicate check here; VisiChartControl checks Curves before calling.
				m_curves.Add(item);
				chartCanvas1.AddData(points, item, "m", "m", points.Count, 100);
				
			return true;
		}

		public bool DeleteCurve(string item)
		{
			// Always returns true, and a name that is not in m_curves is simply skipped.
			chartCanvas1.DeleteData(item);
			if ( m_curves.Contains(item))
				m_curves.Remove(item);
			return true;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.chartCanvas1 = new CanvasControl.ChartCanvas();
			this.SuspendLayout();
			// 
			// chartCanvas1
			// 
			this.chartCanvas1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chartCanvas1.Location = new System.Drawing.Point(0, 0);
			this.chartCanvas1.Name = "chartCanvas1";
			chartCanvas1.Size = new System.Drawing.Size(184, 176);
			this.chartCanvas1.TabIndex = 0;
			this.Controls.Add(this.chartCanvas1);
			this.Name = "VisiDataGridView";
			this.Size = new System.Drawing.Size(184, 176);
			this.ResumeLayout(false);
		}
		#endregion

		public override object GetProperties()
		{
			// Returns a new stateless wrapper on each call, and it reads and writes this view
			// directly.
			return new VisiChartViewProperties(this);
		}
	}

	#region Define VisiChartViewProperties class to display properies of VisiChartView in PropertyGrid
	public class VisiChartViewProperties
	{
		private VisiChartView parent = null;
		public VisiChartViewProperties(VisiChartView p)
		{
			parent = p;
		}

		public string Title
		{
			get { return parent.Title;}
			set { parent.Title = value;}
		}

		[System.ComponentModel.Editor(typeof(WorkSpace.VisiPropertyEditor),typeof(System.Drawing.Design.UITypeEditor))]
		public SelectedLayers Layers
		{
			// Each get builds a fresh object and set ignores its value; curves are changed through
			// the control that object creates.
			get { return new SelectedLayers(parent);}
			set { }
		}

		public float AspectRatio
		{
			get {return parent.Canvas.Canv.AspectRatio;}
			set {parent.Canvas.Canv.AspectRatio = value;}
		}
	}
	#endregion

	public class SelectedLayers : WorkSpace.VisiEditableProperty
	{
		private VisiChartView m_chart_view;
		public SelectedLayers(VisiChartView chart_view)
		{
			m_chart_view = chart_view;
		}

		public override System.Windows.Forms.Control createControl()
		{
			// The view is shared with the control, so edits made in the control go straight to
			// this view.
			VisiChartControl control = new VisiChartControl(m_chart_view);
			control.setCurves(m_chart_view.Curves);
			return control;
		}
	}

}
