/*
 * Checks the GDAL-backed DataSource and the canvas items it fills, using small files in the data
 * folder next to the test binaries. Each test builds its own CanvasGeomModel and opens
 * shapes.geojson through Open. It then checks both results of the load: the DataSet table per
 * layer, and the canvas layer's items, including how item ids map back to table rows. OpenDatasets
 * reads GDAL's own count of open datasets before and after, so a refused open, a deleted layer or
 * Clear must leave that count unchanged. Drawing tests render the model through a Matrix and then
 * count or sample pixels.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Runtime.InteropServices;
using GDalGIS;
using GeomModel;
using Xunit;

public class GisTests
{
	public static string Data(string name)
	{
		return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name);
	}

	/// <summary>
	/// GDAL's C API call that returns its table of open datasets together with their count; only
	/// the count is read here.
	/// </summary>
	[DllImport("libgdal.so.32")]
	static extern void GDALGetOpenDatasets(out IntPtr datasets, out int count);

	static int OpenDatasets()
	{
		GDALGetOpenDatasets(out IntPtr datasets, out int count);
		return count;
	}

	static DataSource Open(CanvasGeomModel model)
	{
		DataSource source = new DataSource();
		source.setCanvasModel(model);
		Assert.True(source.open(Data("shapes.geojson")));
		return source;
	}

	/// <summary>
	/// Counts pixels in r that are not white, with the right and bottom edges excluded, so 0 means
	/// nothing was drawn there.
	/// </summary>
	static int Inked(Bitmap bmp, Rectangle r)
	{
		int n = 0;
		for (int x = r.Left; x < r.Right; x++)
			for (int y = r.Top; y < r.Bottom; y++)
				if (bmp.GetPixel(x, y).ToArgb() != Color.White.ToArgb()) n++;
		return n;
	}

	/// <summary>
	/// Renders onto a new 400 by 400 bitmap cleared to white, which is the colour Inked treats as
	/// empty.
	/// </summary>
	static Bitmap Render(CanvasGeomModel model, Matrix trans)
	{
		Bitmap bmp = new Bitmap(400, 400);
		using (Graphics g = Graphics.FromImage(bmp))
		{
			g.Clear(Color.White);
			model.draw(g, trans);
		}
		return bmp;
	}

	[Fact]
	public void OpenVectorFile()
	{
		CanvasGeomModel model = new CanvasGeomModel();
		DataSource source = Open(model);
		Assert.Equal(new ArrayList { "shapes" }, source.getLayers());
		Assert.Equal(5, source.getFeaturesCount("shapes"));
		Assert.Equal(new ArrayList { "name", "pop" }, source.getFields("shapes"));
		DataTable tab = source.getDS().Tables["shapes"];
		Assert.Equal("ShapeID", tab.Columns[0].ColumnName);
		string[] names = { "POINT", "POINT", "LINESTRING", "POLYGON", "MULTIPOLYGON" };
		// Geometry type codes follow OGR's numbering (1 point, 2 line string, 3 polygon, 6
		// multipolygon); the point count reads 0 for the multipolygon.
		string[] types = { "1", "1", "2", "3", "6" };
		string[] counts = { "1", "1", "3", "4", "0" };
		for (int i = 0; i < 5; i++)
		{
			Assert.Equal(i.ToString(), tab.Rows[i]["ShapeID"]);
			Assert.Equal(names[i], tab.Rows[i]["Geom name"]);
			Assert.Equal(types[i], tab.Rows[i]["Geom type"]);
			Assert.Equal(counts[i], tab.Rows[i]["Geom p.num."]);
		}
		Assert.Equal("Beta", tab.Rows[1]["name"]);
		Assert.Equal("200", tab.Rows[1]["pop"]);

		ArrayList items = model.layerByName("shapes").Items;
		// Five features give six items because the multipolygon becomes two items, 4 and 5, one
		// per 10 by 10 part.
		Assert.Equal(6, items.Count);
		PointCanvasItem p0 = (PointCanvasItem)items[0], p1 = (PointCanvasItem)items[1];
		Assert.Equal(new PointF(10, 20), new PointF(p0.X(), p0.Y()));
		Assert.Equal(new PointF(30, 40), new PointF(p1.X(), p1.Y()));
		Assert.Equal(new[] { new PointF(0, 0), new PointF(50, 10), new PointF(60, 30) }, ((PolyCanvasItem)items[2]).Points);
		Assert.Equal(4, ((PolyCanvasItem)items[3]).Points.Length);
		Assert.Equal(new RectangleF(0, 50, 10, 10), ((CanvasItem)items[4]).boundingBox());
		Assert.Equal(new RectangleF(20, 50, 10, 10), ((CanvasItem)items[5]).boundingBox());

		Assert.False(source.open(Data("none.geojson")));
		// a file that is open, or one whose layer's name is taken, is not opened again
		int open = OpenDatasets();
		Assert.False(source.open(Data("shapes.geojson")));
		Assert.False(source.open(Data("other_shapes.geojson")));
		Assert.Equal(new ArrayList { "shapes" }, source.getLayers());
		Assert.Equal(5, tab.Rows.Count);
		// GDAL's open count is unchanged, so the refused opens left no extra dataset open, and the
		// table kept its 5 rows.
		Assert.Equal(open, OpenDatasets());
	}

	[Fact]
	public void LabelsAreDrawnBesideTheirShapes()
	{
		CanvasGeomModel model = new CanvasGeomModel();
		DataSource source = Open(model);
		// Scale 4 with y flipped maps (x, y) to (4x, 400 - 4y), so the first point (10, 20) lands
		// at pixel (40, 320); beside_alpha covers x 44 to 89 and y 322 to 335, just right of it.
		Matrix trans = new Matrix(4, 0, 0, -4, 0, 400);
		Rectangle beside_alpha = new Rectangle(44, 322, 46, 14);
		Assert.Equal(0, Inked(Render(model, trans), beside_alpha));
		// An unknown field is refused; once "name" is set, more than 10 pixels in that box are
		// inked.
		Assert.False(source.setLabel("shapes", "nofield"));
		Assert.True(source.setLabel("shapes", "name"));
		Assert.True(Inked(Render(model, trans), beside_alpha) > 10);
	}

	[Fact]
	public void SqlSelectsItsFeaturesAndDeletesCleanly()
	{
		CanvasGeomModel model = new CanvasGeomModel();
		int open = OpenDatasets();
		DataSource source = Open(model);
		// Naming a file other than the opened shapes.geojson is expected to fail.
		Assert.False(source.exeSql("SELECT * FROM shapes", "sql", Data("other.geojson")));
		Assert.True(source.exeSql("SELECT * FROM shapes WHERE pop > 150", "sql", Data("shapes.geojson")));
		// pop > 150 keeps four of the five features, and their five items again count the
		// multipolygon twice.
		Assert.Equal(4, source.getFeaturesCount("sql"));
		DataTable tab = source.getDS().Tables["sql"];
		Assert.Equal(new[] { "Beta", "Gamma", "Delta", "Epsilon" }, new[] { tab.Rows[0]["name"], tab.Rows[1]["name"], tab.Rows[2]["name"], tab.Rows[3]["name"] });
		Assert.Equal(5, model.layerByName("sql").Items.Count);
		// the file's layer still reads all its features, and the SQL layer its own
		Assert.Equal("Gamma", source.getDataRowOfShape("shapes", source.getShapeID("shapes", 2))["name"]);
		Assert.Equal("Delta", source.getDataRowOfShape("sql", source.getShapeID("sql", 2))["name"]);

		// Deleting the SQL layer empties only its own canvas layer; the file's 6 items and 5 rows
		// stay.
		Assert.True(source.deleteLayer("sql"));
		Assert.Empty(model.layerByName("sql").Items);
		Assert.Equal(6, model.layerByName("shapes").Items.Count);
		Assert.Equal(5, source.getDS().Tables["shapes"].Rows.Count);
		Assert.True(source.deleteLayer("shapes"));
		Assert.Empty(model.layerByName("shapes").Items);
		Assert.Empty(source.getLayers());
		Assert.Empty(source.Files);
		// With both layers deleted, the GDAL count is back to its value from before Open.
		Assert.Equal(open, OpenDatasets());
		// the file opens again
		Assert.True(source.open(Data("shapes.geojson")));
		Assert.Equal(5, source.getDS().Tables["shapes"].Rows.Count);
	}

	[Fact]
	public void ClearTakesEveryShapeOff()
	{
		CanvasGeomModel model = new CanvasGeomModel();
		int open = OpenDatasets();
		DataSource source = Open(model);
		Assert.True(source.exeSql("SELECT * FROM shapes WHERE pop < 150", "sql", Data("shapes.geojson")));
		Assert.True(source.Clear());
		// Clear removes the items of both layers, so the model's bounding box is empty.
		Assert.Equal(RectangleF.Empty, model.boundingBox());
		Assert.Null(model.Item(5)); // the multipolygon's first part
		Assert.Equal(open, OpenDatasets());
		Assert.Empty(source.getLayers());
	}

	[Fact]
	public void ShapeIdsRowsAndDataRowsAgree()
	{
		CanvasGeomModel model = new CanvasGeomModel();
		model.Add(new PointCanvasItem(0, 0, 1, model.createLayer("before", Color.Black, 0, true)));
		DataSource source = Open(model);
		DataTable tab = source.getDS().Tables["shapes"];
		for (int row = 0; row < 5; row++)
		{
			int id = source.getShapeID("shapes", row);
			Assert.Equal(row, source.getRowOfShape("shapes", id));
			Hashtable values = source.getDataRowOfShape("shapes", id);
			Assert.Equal(tab.Rows[row]["name"], values["name"]);
			Assert.Equal(tab.Rows[row]["pop"], values["pop"]);
		}
		// the multipolygon's first part (the item before the shapes is 1)
		Assert.Equal(4, source.getRowOfShape("shapes", 6));
		Assert.Equal("Epsilon", source.getDataRowOfShape("shapes", 6)["name"]);
		// Id 1 belongs to the "before" layer, so it maps to no row (-1) and to no data row.
		Assert.Equal(-1, source.getRowOfShape("shapes", 1));
		Assert.Null(source.getDataRowOfShape("shapes", 1));
	}

	[Fact]
	public void LongitudeLatitudeToUtm()
	{
		SpatialReference src = new SpatialReference();
		src.SetWellKnownGeogCS("WGS84");
		SpatialReference dst = new SpatialReference();
		dst.SetProjCS("UTM Proj");
		dst.SetWellKnownGeogCS("WGS84");
		// SetUTM's second argument selects the northern hemisphere; zone 31 spans longitudes 0 to
		// 6 degrees east, which contains 2.35.
		Assert.True(dst.SetUTM(31, 1));
		PointF[] p = { new PointF(2.35f, 48.85f) };
		// transform rewrites p in place as easting and northing in metres.
		Assert.True(new CoordinateTransform(src, dst).transform(p));
		Assert.InRange(p[0].X, 452000, 453000);
		Assert.InRange(p[0].Y, 5410500, 5411500);
		// A latitude of 95 degrees is out of range, so the transform reports failure.
		Assert.False(new CoordinateTransform(src, dst).transform(new[] { new PointF(2.35f, 95f) }));
	}

	[Fact]
	public void RasterLandsWhereItsGeotransformPutsIt()
	{
		CanvasGeomModel model = new CanvasGeomModel();
		CanvasLayer images = model.createLayer("images", Color.Black, 0, true);
		// The extent comes from the grid's georeferencing: 40 by 30 map units starting at (100,
		// 200).
		GdalImageCanvasItem item = new GdalImageCanvasItem(Data("grid.asc"), images);
		Assert.Equal(new[] { 100f, 200f, 40f, 30f }, new[] { item.Left, item.Top, item.Width, item.Height });
		Bitmap bmp = new Bitmap(50, 40);
		using (Graphics g = Graphics.FromImage(bmp))
		{
			g.Clear(Color.Blue);
			// This gives x' = x - 100 and y' = 230 - y, so the extent from (100, 200) to (140,
			// 230) covers pixels 0 to 40 across and 0 to 30 down; pixel (45, 35) lies outside and
			// stays blue.
			model.draw(g, new Matrix(1, 0, 0, -1, -100, 230));
		}
		Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(5, 5).ToArgb());
		Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(35, 25).ToArgb());
		Assert.InRange(bmp.GetPixel(15, 15).G, 120, 135);
		Assert.Equal(Color.Blue.ToArgb(), bmp.GetPixel(45, 35).ToArgb());
	}
}
