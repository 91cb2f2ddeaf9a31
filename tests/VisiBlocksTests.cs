/*
 * Tests the VisiChartView and VisiDataGridView blocks, both directly and through the editors their
 * property objects create. Curve finds a chart's curve through the model id that getCurves maps
 * its name to, so assertions can reach the PolyCanvasItem's points and selection state. Shown
 * hosts each editor in a shown Form, and the tests drive it through list views and buttons found
 * by name. Each block's SaveTo and LoadFrom are round-tripped through a DataSet under the same
 * index.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GeomModel;
using VisiBlocks;
using Xunit;

public class VisiChartViewTests
{
	static PolyCanvasItem Curve(VisiChartView view, string name)
	{
		return (PolyCanvasItem)view.Canvas.Canv.Model.Item((int)view.getCurves()[name]);
	}

	/// <summary>
	/// Searches the whole control tree under c and takes the first match; a missing name throws.
	/// </summary>
	public static T Find<T>(Control c, string name) where T : Control
	{
		return (T)c.Controls.Find(name, true)[0];
	}

	// shown as the property grid's drop-down shows it
	public static Control Shown(Control c)
	{
		Form f = new Form();
		f.Controls.Add(c);
		f.Show();
		return c;
	}

	[Fact]
	public void AddCurveGivesEachNamesPoints()
	{
		VisiChartView view = new VisiChartView();
		// sin and cos take an optional factor suffix, and a name like "other" is accepted too.
		foreach (string name in new[] { "sin", "cos", "sin5", "cos10", "other" })
			Assert.True(view.AddCurve(name));
		Assert.Equal(new ArrayList { "sin", "cos", "sin5", "cos10", "other" }, view.Curves);
		// The points fit (i, 100 f(k i / 100)). For example, point 157 of sin is (157, 100 sin
		// 1.57), about 100, and point 10 of cos10 is 100 cos(10 * 10 / 100) = 100 cos 1.
		Assert.Equal(100, Curve(view, "sin").Points[157].Y, 0);
		Assert.Equal(157, Curve(view, "sin").Points[157].X, 0);
		Assert.Equal(100, Curve(view, "cos").Points[0].Y, 0);
		Assert.Equal(Math.Sin(0.5) * 100, Curve(view, "sin5").Points[10].Y, 2);
		Assert.Equal(Math.Cos(1.0) * 100, Curve(view, "cos10").Points[10].Y, 2);
		// "other" gets the same points as sin.
		Assert.Equal(Curve(view, "sin").Points, Curve(view, "other").Points);
		Assert.InRange(Curve(view, "sin").Points.Length, 6280, 6281);
	}

	[Fact]
	public void DeleteCurveTakesItOff()
	{
		VisiChartView view = new VisiChartView();
		view.AddCurve("sin");
		view.AddCurve("cos");
		PolyCanvasItem sin = Curve(view, "sin");
		Assert.True(view.DeleteCurve("sin"));
		Assert.Equal(new ArrayList { "cos" }, view.Curves);
		Assert.False(view.getCurves().ContainsKey("sin"));
		// The deleted curve's canvas layer is left with no items.
		Assert.Empty(sin.Layer.Items);
	}

	[Fact]
	public void SelectedCurveSelectsAndRecentres()
	{
		VisiChartView view = new VisiChartView();
		// The size gives the canvas a non-empty view area to centre on.
		view.Size = new Size(400, 300);
		view.AddCurve("sin");
		view.AddCurve("cos");
		view.SelectedCurve = "cos";
		Assert.True(Curve(view, "cos").isSelected());
		Assert.False(Curve(view, "sin").isSelected());
		// (0, 100) is the first point of cos, since cos 0 = 1; once cos is selected, the canvas
		// transform puts that point at the centre of the view area, within one pixel.
		PointF[] p = { new PointF(0, 100) };
		view.Canvas.Canv.Transform.TransformPoints(p);
		RectangleF area = view.Canvas.Canv.ViewArea;
		Assert.Equal(area.X + area.Width / 2, p[0].X, 1);
		Assert.Equal(area.Y + area.Height / 2, p[0].Y, 1);
		// Selecting another curve clears the earlier selection.
		view.SelectedCurve = "sin";
		Assert.False(Curve(view, "cos").isSelected());
	}

	[Fact]
	public void LayersEditorMovesFieldsRightAndLeft()
	{
		VisiChartView view = new VisiChartView();
		VisiChartViewProperties props = (VisiChartViewProperties)view.GetProperties();
		Control editor = Shown(props.Layers.createControl());
		// listView1 lists the curves that can be chosen and listView2 the curves shown; btnSelect
		// moves the selected left item across, and btnDelete removes the selected right one.
		ListView left = Find<ListView>(editor, "listView1"), right = Find<ListView>(editor, "listView2");
		left.Items[0].Selected = true;
		Find<Button>(editor, "btnSelect").PerformClick();
		// A second click on the same item adds no duplicate curve.
		Find<Button>(editor, "btnSelect").PerformClick();
		Assert.Equal(new ArrayList { "sin" }, view.Curves);
		Assert.Single(right.Items);
		Assert.Single(view.getCurves());
		right.Items[0].Selected = true;
		Find<Button>(editor, "btnDelete").PerformClick();
		Assert.Empty(view.Curves);
		Assert.Empty(view.getCurves());
		Assert.Empty(right.Items);
	}

	[Fact]
	public void AspectRatioReachesTheCanvas()
	{
		VisiChartView view = new VisiChartView();
		((VisiChartViewProperties)view.GetProperties()).AspectRatio = 3;
		// Setting AspectRatio on the properties object is passed on to the canvas.
		Assert.Equal(3, view.Canvas.Canv.AspectRatio);
	}

	[Fact]
	public void SaveThenLoadRestoresCurvesAndSelection()
	{
		VisiChartView view = new VisiChartView();
		view.AddCurve("sin");
		view.AddCurve("cos10");
		view.SelectedCurve = "cos10";
		DataSet ds = new DataSet();
		Assert.True(view.SaveTo(ds, 0));
		VisiChartView loaded = new VisiChartView();
		Assert.True(loaded.LoadFrom(ds, 0));
		Assert.Equal(2, loaded.Curves.Count);
		Assert.Contains("sin", loaded.Curves.ToArray());
		Assert.Contains("cos10", loaded.Curves.ToArray());
		Assert.Equal(Curve(view, "cos10").Points, Curve(loaded, "cos10").Points);
		Assert.Equal("cos10", loaded.SelectedCurve);
		Assert.True(Curve(loaded, "cos10").isSelected());
		Assert.False(Curve(loaded, "sin").isSelected());
		// Loading from a DataSet that holds no saved chart fails.
		Assert.False(new VisiChartView().LoadFrom(new DataSet(), 0));
	}
}

public class VisiDataGridViewTests
{
	[Fact]
	public void SampleTable()
	{
		VisiDataGridView view = new VisiDataGridView();
		// The grid's DataSource is a DataSet whose "data" table holds the sample values.
		DataTable t = ((DataSet)view.dataGrid.DataSource).Tables["data"];
		Assert.Equal(300, t.Rows.Count);
		// Row r holds a = r / 100, so row 100 has a = 1 with sin 1 and cos 10, and row 299 has a =
		// 2.99.
		Assert.Equal(1.0, Convert.ToDouble(t.Rows[100]["a"]), 6);
		Assert.Equal(Math.Sin(1), Convert.ToDouble(t.Rows[100]["sin(a)"]), 6);
		Assert.Equal(Math.Cos(10), Convert.ToDouble(t.Rows[100]["cos(10*a)"]), 6);
		Assert.Equal(2.99, Convert.ToDouble(t.Rows[299]["a"]), 6);
	}

	[Fact]
	public void TableConfigEditorSetsTableAndFields()
	{
		VisiDataGridView view = new VisiDataGridView();
		VisiDataGridViewParams props = (VisiDataGridViewParams)view.GetProperties();
		Control editor = VisiChartViewTests.Shown(props.TableConfig.createControl());
		ListView tables = (ListView)editor.Controls.Find("listView1", true)[0];
		ListView fields = (ListView)editor.Controls.Find("listView2", true)[0];
		Assert.Empty(fields.Items);
		tables.Items[0].Selected = true;
		// Selecting a table in listView1 sets TableName and fills listView2 with its five columns.
		Assert.Equal("data", view.TableName);
		Assert.Equal(5, fields.Items.Count);
		fields.Items[2].Checked = true;
		fields.Items[0].Checked = true;
		// Fields follow column order, not check order: item 2 was checked before item 0, yet "a"
		// comes before "cos(a)".
		Assert.Equal(new ArrayList { "a", "cos(a)" }, view.TableFields);

		// A new editor shows the view's current table as selected and its fields as checked.
		Control again = VisiChartViewTests.Shown(props.TableConfig.createControl());
		ListView fields2 = (ListView)again.Controls.Find("listView2", true)[0];
		Assert.True(((ListView)again.Controls.Find("listView1", true)[0]).Items[0].Selected);
		Assert.True(fields2.Items[0].Checked && fields2.Items[2].Checked && !fields2.Items[1].Checked);
	}

	[Fact]
	public void SaveThenLoadRestoresTableAndFields()
	{
		VisiDataGridView view = new VisiDataGridView();
		view.TableName = "data";
		view.TableFields = new ArrayList { "a", "sin(a)" };
		DataSet ds = new DataSet();
		// Saved under index 3 and read back under the same index; an empty DataSet fails to load.
		Assert.True(view.SaveTo(ds, 3));
		VisiDataGridView loaded = new VisiDataGridView();
		Assert.True(loaded.LoadFrom(ds, 3));
		Assert.Equal("data", loaded.TableName);
		Assert.Equal(new ArrayList { "a", "sin(a)" }, loaded.TableFields);
		Assert.False(new VisiDataGridView().LoadFrom(new DataSet(), 3));
	}
}
