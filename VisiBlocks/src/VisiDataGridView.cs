/*
 * Shows a fixed sample table of sine and cosine values in a DataGrid. It also keeps a table name
 * and a field list that are saved to and loaded from a shared DataSet. The grid is bound to a
 * private DataSet holding one table named data. The name and field list live in a DataTableView
 * helper and are reached through TableName and TableFields. LoadFrom and SaveTo use two tables
 * keyed by instance ID: one row per view and one row per field. The property grid always sees the
 * same VisiDataGridViewParams object, and its TableConfig entry opens an editor control for this
 * view.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace VisiBlocks
{
    /// This class is the top VisiBlocks that shows tabular data of a data set.
	public class VisiDataGridView : WorkSpace.WSControl
	{
		private System.Windows.Forms.DataGrid dataGrid1;
		
		/// Required designer variable.
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Holds the persisted table name and field list; the grid's rows come from m_ds, not from
		/// this helper.
		/// </summary>
		public DataTableView m_data_view;
		public string TableName
		{
			get { return m_data_view.TableName; }
			set { m_data_view.TableName = value; }
		}
		public ArrayList TableFields
		{
			get { return m_data_view.TableFields; }
			// Assigning a list also clears m_updated, and the helper's own setter resets its index
			// range to 0.
			set { m_data_view.TableFields = value;m_data_view.m_updated = false;  }
		}
		/// Load the view settings from a data set
		public override bool LoadFrom(DataSet ds, int instance_id)
		{
			// Returns false when either table is missing or no row matches; if only the fields
			// table is missing, TableName has already been set.
			if (!ds.Tables.Contains("VisiDataGridView"))
				return false;

			DataRow myrow = null;
			foreach ( DataRow row in ds.Tables["VisiDataGridView"].Rows)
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
			TableName = myrow["SelectedTable"].ToString();

			if (!ds.Tables.Contains("VisiDataGridView.Fields"))
				return false;

			ArrayList fields = new ArrayList();
			// Fields come back in table row order, and SaveTo writes them in list order.
			foreach ( DataRow row in ds.Tables["VisiDataGridView.Fields"].Rows)
			{
				if ( Convert.ToInt32(row["ID"]) == instance_id)
					fields.Add(row["Name"].ToString());
			}
			TableFields = fields;
			
			return true;
		}
		public override bool SaveTo(DataSet ds, int instance_id)
		{
			DataTable view_table;
			// Created on first save with ID as its primary key, so saving the same instance_id
			// twice into one data set throws on Rows.Add.
			if (!ds.Tables.Contains("VisiDataGridView"))
			{
				view_table = new DataTable("VisiDataGridView");
				view_table.Columns.Add("ID", typeof(int));
				view_table.Columns.Add("Name", typeof(string));
				view_table.Columns.Add("SelectedTable", typeof(string));
				DataColumn[] a = new DataColumn[1];
				a[0] = view_table.Columns["ID"];
				view_table.PrimaryKey = a;
				ds.Tables.Add(view_table);
			}
			DataTable vtable = ds.Tables["VisiDataGridView"];
			DataRow view_row = vtable.NewRow();
			view_row["ID"] = instance_id;
			view_row["Name"] = Name;
			view_row["SelectedTable"] = TableName;
			vtable.Rows.Add(view_row);

			DataTable view_fields_table;
			if (!ds.Tables.Contains("VisiDataGridView.Fields"))
			{
				view_fields_table = new DataTable("VisiDataGridView.Fields");
				view_fields_table.Columns.Add("ID", typeof(int));
				view_fields_table.Columns.Add("ObjectID", typeof(int));
				view_fields_table.Columns.Add("Name", typeof(string));
				ds.Tables.Add(view_fields_table);
			}
			DataTable ftable = ds.Tables["VisiDataGridView.Fields"];
			ArrayList fields = TableFields;
			// ObjectID is the field's position in the list; for example, a list of a and sin(a)
			// gives rows 0 and 1.
			for ( int i=0; i<fields.Count; i++)
			{
				DataRow row = ftable.NewRow();
				row["ID"] = instance_id;
				row["ObjectID"] = i;
				row["Name"] = (string)fields[i];
				ftable.Rows.Add(row);
			}
			return true;
		}

		//*************
		#region Define properties of VisiDataGridView
		public System.Windows.Forms.DataGrid dataGrid
		{
			get { return dataGrid1; }
			set {dataGrid1 = value;}
		}
		#endregion
		//*************
		#region define constructor of Component "VisiDataGridView"
		public VisiDataGridView()
		{
			// Field initializers have already run, so m_data_table and m_ds exist here even though
			// they are declared further down.
			InitializeComponent();
			m_data_view = new DataTableView(dataGrid1);
			m_data_view.setDataTable(new DataTable());
		
			m_properties = new VisiDataGridViewParams(this);

			
			m_ds.Tables.Add(m_data_table);
			// The data member name data matches the name given to m_data_table, which is what
			// links the grid to that table.
			dataGrid1.SetDataBinding(m_ds, "data");
			// The columns are added without a type, so they are string columns and the numbers
			// below are stored as text.
			m_data_table.Columns.Add("a");
			
			m_data_table.Columns.Add("sin(a)");
			m_data_table.Columns.Add("cos(a)");
			m_data_table.Columns.Add("sin(5*a)");
			m_data_table.Columns.Add("cos(10*a)");
			// Builds 300 rows with a from 0 to 2.99 in steps of 0.01; for example, i = 100 gives a
			// = 1, sin(a) about 0.841 and cos(10*a) about -0.839.
			for ( int i=0;i<300; i++)
			{
				DataRow row = m_data_table.NewRow();
				double a = i*0.01;
				row["a"] = a;
				row["sin(a)"] = Math.Sin(a);
				row["cos(a)"] = Math.Cos(a);
				row["sin(5*a)"] = Math.Sin(5*a);
				row["cos(10*a)"] = Math.Cos(10*a);
				m_data_table.Rows.Add(row);
			}
		}
		#endregion
		#region define local member
		private System.Data.DataTable m_data_table = new System.Data.DataTable("data");
		private DataSet m_ds = new DataSet();
		private double m_current_chain = 0;
		private VisiDataGridViewParams m_properties;
		#endregion
		#region Clean up any resources being used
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
		#endregion

		#region Component Designer generated code
		//Required method for Designer support - do not modify 
		// the contents of this method with the code editor.
		private void InitializeComponent()
		{
			this.dataGrid1 = new System.Windows.Forms.DataGrid();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).BeginInit();
			this.SuspendLayout();
			// 
			// dataGrid1
			// 
			this.dataGrid1.DataMember = "";
			this.dataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGrid1.Location = new System.Drawing.Point(0, 0);
			this.dataGrid1.Name = "dataGrid1";
			this.dataGrid1.Size = new System.Drawing.Size(150, 150);
			this.dataGrid1.TabIndex = 0;
			// 
			// VisiDataGridView
			// 
			this.Controls.Add(this.dataGrid1);
			this.Name = "VisiDataGridView";
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		#region Create property listing for editor
		public override object GetProperties()
		{
			// Returns the one instance made in the constructor, so the property grid always edits
			// the same object.
			return m_properties;
		}
		#endregion


	}
	//*********
	public class VisiGridConfig:WorkSpace.VisiEditableProperty
	{
		VisiDataGridView m_vv;
		public VisiGridConfig(VisiDataGridView vv)
		{
			m_vv = vv;
		}

		public override	System.Windows.Forms.Control createControl()
		{
			// Builds the editor control for the view passed in at construction.
			return new VisiGridParamControl(m_vv);
		}
	}
	public class VisiDataGridViewParams
	{
		private VisiDataGridView parent;
		public VisiDataGridViewParams(VisiDataGridView p)
		{
			parent = p;
		}
		#region define properties
		[System.ComponentModel.Category("Data view")]
		public System.Windows.Forms.DataGrid dataGrid
		{
			get { return parent.dataGrid; }
			set { parent.dataGrid = value; }
		}
		[System.ComponentModel.Category("Table config")]
		[System.ComponentModel.Editor(typeof(WorkSpace.VisiPropertyEditor),typeof(System.Drawing.Design.UITypeEditor))]
		public VisiGridConfig TableConfig
		{
			// Returns a fresh object on every get, and set ignores its value; table settings are
			// edited through the control that object creates.
			get { return new VisiGridConfig(parent);}
			set { }
		}
		#endregion
	}
	//**********
	/// This class is a data view that can be connected with a dataset.
	public class DataTableView
	{
		private System.Data.DataTable m_data_table;
		private System.Windows.Forms.DataGrid m_data_grid;
		private int m_prev_indx;
		private int m_indx_start = 0;
		private int m_indx_end = 0;
		private string m_table_name = "none" ;
		private ArrayList m_table_fields = new ArrayList();
		public string TableName
		{
			get { return m_table_name; }
			set { m_table_name = value;}
		}
		public ArrayList TableFields
		{
			get { return m_table_fields;}
			// Replacing the list resets the index range to 0..0.
			set {m_indx_start = m_indx_end = 0;
				m_table_fields = value;
			}
		}

		//******************
		// item selected events
		public void dataGridCurrentCellChanged(object sender, EventArgs e)
		{
			int indx = m_data_grid.CurrentCell.RowNumber;
		}
		/// <summary>
		/// Starts true and becomes false whenever VisiDataGridView.TableFields is assigned.
		/// </summary>
		public bool m_updated = true;

		public DataTableView(System.Windows.Forms.DataGrid dg)
		{
			// Sorting is turned off on the grid, and the handler is hooked to Click rather than to
			// a cell-change event.
			dg.AllowSorting = false;
			m_data_grid = dg;
			m_data_grid.Click +=new EventHandler(dataGridCurrentCellChanged);

		}
		public void setDataTable(System.Data.DataTable dt)
		{
			// Only stores the reference; the grid's binding is left unchanged.
			m_data_table = dt ;
		}

	} // end of class DataTableView
}
