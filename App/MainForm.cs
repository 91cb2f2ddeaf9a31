/*
 * Builds a window around a WorkSpaceControl whose manager gets views from VisiControlsFactory.
 * That factory matches a requested name against the full type names of the grid and chart views
 * and passes any other name to its base factory. Each toolbar button carries one of those same
 * names in its Tag. The menu forwards splitting and clearing to the workspace, and layouts travel
 * through a DataSet stored as XML.
 */
using System;
using System.Data;
using System.Windows.Forms;
using WorkSpace;

namespace App
{
	/// <summary>
	/// Makes the workspace's views from their full type names; any other name gets a text box.
	/// </summary>
	public class VisiControlsFactory : ControlsFactoryTextBox
	{
		/// <summary>
		/// The match is exact string equality with Type.FullName, so an assembly-qualified or
		/// differently cased name falls through to base.Create.
		/// </summary>
		public override Control Create(string cntrl_name)
		{
			if(cntrl_name == typeof(VisiBlocks.VisiDataGridView).FullName) return new VisiBlocks.VisiDataGridView();
			if(cntrl_name == typeof(VisiBlocks.VisiChartView).FullName) return new VisiBlocks.VisiChartView();
			return base.Create(cntrl_name);
		}
	}

	/// <summary>
	/// The main window: a workspace with a button for each view, and a menu to split it, save, load and clear its layout.
	/// </summary>
	public class MainForm : Form
	{
		private WorkSpaceControl workSpaceControl1;

		public MainForm()
		{
			workSpaceControl1 = new WorkSpaceControl();
			workSpaceControl1.Dock = DockStyle.Fill;
			workSpaceControl1.WSManager.Factory = new VisiControlsFactory();
			addViewButton("Grid", typeof(VisiBlocks.VisiDataGridView));
			addViewButton("Chart", typeof(VisiBlocks.VisiChartView));
			Controls.Add(workSpaceControl1);
			Menu = new MainMenu(new MenuItem[]{new MenuItem("&Workspace", new MenuItem[]{
				new MenuItem("Split &horizontal", new EventHandler(splitHorizontal_Click)),
				new MenuItem("Split &vertical", new EventHandler(splitVertical_Click)),
				new MenuItem("&Save layout", new EventHandler(saveLayout_Click)),
				new MenuItem("&Load layout", new EventHandler(loadLayout_Click)),
				new MenuItem("&Clear", new EventHandler(clear_Click))})});
			Text = "WorkSpace";
			Size = new System.Drawing.Size(800, 600);
		}
		public WorkSpaceControl WorkSpace{get{return workSpaceControl1;}}

		/// <summary>
		/// The tag holds the same string VisiControlsFactory.Create compares, so a button added
		/// here for a type not tested there falls to the base factory.
		/// </summary>
		private void addViewButton(string text, Type view)
		{
			ToolBarButton button = new ToolBarButton(text);
			button.ToolTipText = view.FullName;
			button.Tag = view.FullName;
			workSpaceControl1.ToolBars.Buttons.Add(button);
		}

		/// <summary>
		/// WriteSchema puts the table schema in the file ahead of the data, so ReadXml in
		/// loadLayout can rebuild column types instead of inferring them.
		/// </summary>
		public void saveLayout(string file_name)
		{
			DataSet ds = new DataSet("WorkSpace");
			workSpaceControl1.saveConfig(ds);
			ds.WriteXml(file_name, XmlWriteMode.WriteSchema);
		}
		/// <summary>
		/// Exceptions from ReadXml or loadConfig, such as for a missing or malformed file, are not
		/// caught here and reach the caller.
		/// </summary>
		public void loadLayout(string file_name)
		{
			DataSet ds = new DataSet();
			ds.ReadXml(file_name);
			workSpaceControl1.loadConfig(ds);
		}

		private void splitHorizontal_Click(object sender, EventArgs e){workSpaceControl1.splitHorizontal();}
		private void splitVertical_Click(object sender, EventArgs e){workSpaceControl1.splitVertical();}
		private void clear_Click(object sender, EventArgs e){workSpaceControl1.Clear();}
		private void saveLayout_Click(object sender, EventArgs e)
		{
			SaveFileDialog dlg = new SaveFileDialog();
			dlg.Filter = "Layout (*.xml)|*.xml";
			if(dlg.ShowDialog() == DialogResult.OK) saveLayout(dlg.FileName);
		}
		private void loadLayout_Click(object sender, EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = "Layout (*.xml)|*.xml";
			if(dlg.ShowDialog() == DialogResult.OK) loadLayout(dlg.FileName);
		}

		/// <summary>
		/// Windows Forms, and the common file dialogs in particular, need the main thread in a
		/// single-threaded apartment.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.Run(new MainForm());
		}
	}
}
