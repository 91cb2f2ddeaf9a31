/*
 * Lets the user choose what a grid view shows. The left list shows the tables of the data set the
 * view's grid is bound to, and the right list the columns of the chosen table. Choosing a table sets
 * the view's TableName, and checking columns sets its TableFields, in column order.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace VisiBlocks
{

	public class VisiGridParamControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ListView listView2;
		private System.Windows.Forms.ColumnHeader table;
		private System.Windows.Forms.ColumnHeader field;
		private System.Windows.Forms.Splitter splitter1;
		private VisiDataGridView m_grid_view;
		private DataSet m_ds;
		private bool m_filling = false;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public VisiGridParamControl(VisiDataGridView grid_view)
		{
			m_grid_view = grid_view;
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			m_ds = m_grid_view.dataGrid.DataSource as DataSet;
			if ( m_ds == null) return;
			foreach ( DataTable t in m_ds.Tables)
			{
				ListViewItem item = listView1.Items.Add(t.TableName);
				item.Selected = (t.TableName == m_grid_view.TableName);
			}
			fillFields();
		}

		private void fillFields()
		{
			m_filling = true;
			listView2.Items.Clear();
			if ( m_ds.Tables.Contains(m_grid_view.TableName))
			{
				foreach ( DataColumn c in m_ds.Tables[m_grid_view.TableName].Columns)
					listView2.Items.Add(c.ColumnName).Checked = m_grid_view.TableFields.Contains(c.ColumnName);
			}
			m_filling = false;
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
			this.listView1 = new System.Windows.Forms.ListView();
			this.table = new System.Windows.Forms.ColumnHeader();
			this.listView2 = new System.Windows.Forms.ListView();
			this.field = new System.Windows.Forms.ColumnHeader();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.SuspendLayout();
			// 
			// listView1
			// 
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						 this.table});
			this.listView1.Dock = System.Windows.Forms.DockStyle.Left;
			this.listView1.HideSelection = false;
			this.listView1.MultiSelect = false;
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(136, 168);
			this.listView1.TabIndex = 0;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
			// 
			// table
			// 
			this.table.Text = "table";
			this.table.Width = 120;
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(136, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(3, 168);
			this.splitter1.TabIndex = 1;
			this.splitter1.TabStop = false;
			// 
			// listView2
			// 
			this.listView2.CheckBoxes = true;
			this.listView2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						 this.field});
			this.listView2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView2.Name = "listView2";
			this.listView2.TabIndex = 2;
			this.listView2.View = System.Windows.Forms.View.Details;
			this.listView2.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listView2_ItemChecked);
			// 
			// field
			// 
			this.field.Text = "field name";
			this.field.Width = 120;
			// 
			// VisiGridParamControl
			// 
			this.Controls.Add(this.listView2);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.listView1);
			this.Name = "VisiGridParamControl";
			this.Size = new System.Drawing.Size(320, 168);
			this.ResumeLayout(false);

		}
		#endregion

		private void listView1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Clearing the selection also raises this event, and then the table is kept.
			if ( listView1.SelectedItems.Count == 0) return;
			m_grid_view.TableName = listView1.SelectedItems[0].Text;
			fillFields();
			listView2_ItemChecked(null, null);
		}

		private void listView2_ItemChecked(object sender, ItemCheckedEventArgs e)
		{
			if ( m_filling) return;
			ArrayList fields = new ArrayList();
			foreach ( ListViewItem item in listView2.Items)
				if ( item.Checked)
					fields.Add(item.Text);
			m_grid_view.TableFields = fields;
		}

	}
}
