/*
 * Drives the main form's workspace the way a user would: toolbar buttons, panel titles, close and
 * dock buttons, then saving, clearing and loading the layout. Toolbar presses and title clicks are
 * raised by calling the controls' protected On methods through reflection. The tests rely on a
 * fixed child order in each WorkSpacePanel: close button at 0, dock button at 1, title at 2, and
 * views from 3 on. Split children are found by their Dock style.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using App;
using VisiBlocks;
using WorkSpace;
using Xunit;

public class WorkSpaceTests
{
	static MainForm Start()
	{
		MainForm form = new MainForm();
		form.Show();
		return form;
	}

	static void Press(WorkSpaceControl ws, string text)
	{
		// Each button whose text matches is clicked through ToolBar's protected OnButtonClick,
		// which raises ButtonClick just as a real click does.
		foreach (ToolBarButton b in ws.ToolBars.Buttons)
			if (b.Text == text)
				typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ws.ToolBars, new object[] { new ToolBarButtonClickEventArgs(b) });
	}

	static void ClickTitle(WorkSpacePanel panel)
	{
		// Raises Click on the panel's title, which is child 2.
		typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panel.Controls[2], new object[] { EventArgs.Empty });
	}

	static WorkSpacePanel Root(WorkSpaceControl ws)
	{
		// The workspace's root panel is the first child of the control named mainPanel.
		return (WorkSpacePanel)ws.Controls.Find("mainPanel", true)[0].Controls[0];
	}

	static ArrayList Panels(Control parent, DockStyle dock)
	{
		ArrayList panels = new ArrayList();
		foreach (Control c in parent.Controls)
			if (c is WorkSpacePanel && (c.Dock == dock)) panels.Add(c);
		return panels;
	}

	static int Count<T>(Control parent)
	{
		int n = 0;
		foreach (Control c in parent.Controls)
			if (c is T) n++;
		return n;
	}

	[Fact]
	public void ToolbarButtonCreatesItsViewInTheActivePanel()
	{
		WorkSpaceControl ws = Start().WorkSpace;
		Press(ws, "Chart");
		WorkSpacePanel panel = ws.WSManager.ActivePanel;
		Assert.IsType<VisiChartView>(panel.Controls[3]);
		// A view's title is its type's full name followed by an index, ":0" here.
		Assert.Equal("VisiBlocks.VisiChartView:0", panel.Title);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void SplitGivesTwoPanelsAndASplitterTheOldViewInTheFirst(bool horizontal)
	{
		WorkSpaceControl ws = Start().WorkSpace;
		Press(ws, "Chart");
		Press(ws, "Grid");
		WorkSpacePanel panel = ws.WSManager.ActivePanel;
		// Pressing Chart and then Grid puts two views in the panel, at children 3 and 4.
		Control view = panel.Controls[3], grid = panel.Controls[4];
		if (horizontal) ws.splitHorizontal(); else ws.splitVertical();
		// After the split, the panel holds exactly two new panels and one splitter.
		Assert.Equal(2, Count<WorkSpacePanel>(panel));
		Assert.Equal(1, Count<Splitter>(panel));
		Assert.Equal(3, panel.Controls.Count);
		// A horizontal split docks the first panel Left, and a vertical one leaves it as the Fill
		// panel. Both old views move into it, and it takes the title of the last view added, the
		// grid.
		WorkSpacePanel first = (WorkSpacePanel)Panels(panel, horizontal ? DockStyle.Left : DockStyle.Fill)[0];
		Assert.Same(first, view.Parent);
		Assert.Same(first, grid.Parent);
		Assert.Equal("VisiBlocks.VisiDataGridView:0", first.Title);
	}

	[Fact]
	public void ClickingATitleActivatesAndMarksThePanelAndShowsItsProperties()
	{
		WorkSpaceControl ws = Start().WorkSpace;
		ws.splitHorizontal();
		WorkSpacePanel left = (WorkSpacePanel)Panels(Root(ws), DockStyle.Left)[0];
		WorkSpacePanel right = (WorkSpacePanel)Panels(Root(ws), DockStyle.Fill)[0];
		ClickTitle(left);
		Press(ws, "Chart");
		ClickTitle(right);
		Assert.Same(right, ws.WSManager.ActivePanel);
		ClickTitle(left);
		Assert.Same(left, ws.WSManager.ActivePanel);
		// The active panel's title turns LightCyan and the other's turns Beige, and the property
		// grid shows the active chart's properties.
		Assert.Equal(Color.LightCyan, left.Controls[2].BackColor);
		Assert.Equal(Color.Beige, right.Controls[2].BackColor);
		Assert.IsType<VisiChartViewProperties>(((PropertyGrid)ws.Controls.Find("propertyGrid1", true)[0]).SelectedObject);
	}

	[Fact]
	public void CloseButtonLetsTheSiblingFillTheParent()
	{
		WorkSpaceControl ws = Start().WorkSpace;
		ws.splitVertical();
		WorkSpacePanel bottom = (WorkSpacePanel)Panels(Root(ws), DockStyle.Bottom)[0];
		WorkSpacePanel top = (WorkSpacePanel)Panels(Root(ws), DockStyle.Fill)[0];
		((Button)bottom.Controls[0]).PerformClick();
		// Closing the bottom panel removes it and the splitter, and the top panel is docked to
		// fill the root.
		Assert.Equal(1, Count<WorkSpacePanel>(Root(ws)));
		Assert.Equal(0, Count<Splitter>(Root(ws)));
		Assert.Same(top, Root(ws).Controls[0]);
		Assert.Equal(DockStyle.Fill, top.Dock);
	}

	[Fact]
	public void DockButtonMovesTheViewToAWindowAndBack()
	{
		WorkSpaceControl ws = Start().WorkSpace;
		Press(ws, "Grid");
		WorkSpacePanel panel = ws.WSManager.ActivePanel;
		Control view = panel.Controls[3];
		((Button)panel.Controls[1]).PerformClick();
		// The dock button, child 1, moves the view into a frame panel hosted by a separate Form.
		WorkSpacePanel frame_panel = (WorkSpacePanel)view.Parent;
		Assert.True(frame_panel.IsFrame);
		Assert.IsAssignableFrom<Form>(frame_panel.Parent);
		// The emptied panel keeps only its three fixed children and shows the title "Empty view".
		Assert.Equal(3, panel.Controls.Count);
		Assert.Equal("Empty view", panel.Title);
		Assert.Equal("VisiBlocks.VisiDataGridView:0", frame_panel.Title);
		((Button)frame_panel.Controls[1]).PerformClick();
		// Pressing the frame's own dock button brings the view back and restores the title.
		Assert.Same(panel, view.Parent);
		Assert.Equal("VisiBlocks.VisiDataGridView:0", panel.Title);

		// out again, and closed by its own button: the window goes, and a save leaves the view out
		((Button)panel.Controls[1]).PerformClick();
		frame_panel = (WorkSpacePanel)view.Parent;
		Form frame = (Form)frame_panel.Parent;
		((Button)frame_panel.Controls[0]).PerformClick();
		// The frame panel's close button, child 0, disposes its whole window.
		Assert.True(frame.IsDisposed);
		System.Data.DataSet ds = new System.Data.DataSet();
		Assert.True(ws.saveConfig(ds));
		Assert.Empty(ds.Tables["ws_panels"].Rows);
		Assert.False(ds.Tables.Contains("VisiDataGridView"));
	}

	[Fact]
	public void SaveClearAndLoadBringTheLayoutBack()
	{
		MainForm form = Start();
		WorkSpaceControl ws = form.WorkSpace;
		ws.splitHorizontal();
		ClickTitle((WorkSpacePanel)Panels(Root(ws), DockStyle.Left)[0]);
		Press(ws, "Chart");
		VisiChartView chart = (VisiChartView)ws.WSManager.ActivePanel.Controls[3];
		chart.AddCurve("sin");
		chart.AddCurve("cos");
		ClickTitle((WorkSpacePanel)Panels(Root(ws), DockStyle.Fill)[0]);
		Press(ws, "Grid");
		VisiDataGridView grid = (VisiDataGridView)ws.WSManager.ActivePanel.Controls[3];
		grid.TableName = "data";
		grid.TableFields = new ArrayList { "a", "cos(a)" };
		string file = Path.GetTempFileName();
		// The layout file records the left chart with its curves and the right grid with its table
		// and fields.
		form.saveLayout(file);

		Assert.True(ws.Clear());
		// Clear leaves the root panel with only its three fixed children and makes it active, so
		// Chart lands there.
		Assert.Equal(3, Root(ws).Controls.Count);
		Assert.Same(Root(ws), ws.WSManager.ActivePanel);
		Press(ws, "Chart");
		Assert.IsType<VisiChartView>(Root(ws).Controls[3]);
		Assert.True(ws.Clear());

		// Loading rebuilds the left and right split and each view's settings; the temporary file
		// is deleted afterwards.
		form.loadLayout(file);
		File.Delete(file);
		Assert.Equal(2, Count<WorkSpacePanel>(Root(ws)));
		Assert.Equal(1, Count<Splitter>(Root(ws)));
		WorkSpacePanel left = (WorkSpacePanel)Panels(Root(ws), DockStyle.Left)[0];
		WorkSpacePanel right = (WorkSpacePanel)Panels(Root(ws), DockStyle.Fill)[0];
		VisiChartView chart2 = (VisiChartView)left.Controls[3];
		Assert.Equal(2, chart2.Curves.Count);
		Assert.True(chart2.Curves.Contains("sin") && chart2.Curves.Contains("cos"));
		Assert.True(chart2.getCurves().ContainsKey("sin") && chart2.getCurves().ContainsKey("cos"));
		VisiDataGridView grid2 = (VisiDataGridView)right.Controls[3];
		Assert.Equal("data", grid2.TableName);
		Assert.Equal(new ArrayList { "a", "cos(a)" }, grid2.TableFields);

		((Button)left.Controls[0]).PerformClick();
		// With the left panel closed, the save holds a single panel row, which belongs to the
		// grid.
		System.Data.DataSet ds = new System.Data.DataSet();
		Assert.True(ws.saveConfig(ds));
		System.Data.DataRow row = Assert.Single(ds.Tables["ws_panels"].Select());
		Assert.Equal("VisiBlocks.VisiDataGridView", row["ViewType"]);
	}

	/// <summary>
	/// A minimal host for the type editor: GetService returns itself for IWindowsFormsEditorService
	/// and null for anything else, and DropDownControl stores the control in Shown instead of
	/// displaying it.
	/// </summary>
	class Context : ITypeDescriptorContext, IServiceProvider, IWindowsFormsEditorService
	{
		public Control Shown;
		public object Instance { get; set; }
		public IContainer Container { get { return null; } }
		public PropertyDescriptor PropertyDescriptor { get { return null; } }
		public bool OnComponentChanging() { return true; }
		public void OnComponentChanged() { }
		public object GetService(Type t) { return t == typeof(IWindowsFormsEditorService) ? this : null; }
		public void DropDownControl(Control c) { Shown = c; }
		public void CloseDropDown() { }
		public DialogResult ShowDialog(Form f) { return DialogResult.None; }
	}

	[Fact]
	public void PropertyEditorDropsDownTheLayersControl()
	{
		VisiChartView chart = new VisiChartView();
		chart.AddCurve("sin5");
		VisiChartViewProperties props = (VisiChartViewProperties)chart.GetProperties();
		Context context = new Context { Instance = props };
		VisiPropertyEditor editor = new VisiPropertyEditor();
		Assert.Equal(System.Drawing.Design.UITypeEditorEditStyle.DropDown, editor.GetEditStyle(context));
		// EditValue is expected to drop down the chart's layers control, whose right list already
		// holds the sin5 curve.
		editor.EditValue(context, context, props.Layers);
		VisiChartControl shown = Assert.IsType<VisiChartControl>(context.Shown);
		Assert.Equal("sin5", ((ListView)shown.Controls.Find("listView2", true)[0]).Items[0].Text);
	}
}
