// Opens GIS files onto one canvas model and shows it:
//   GisExample FILE... [--label FIELD] [--sql "SELECT ..."] [--terra URL LON,LAT]
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using GeomModel;
using GDalGIS;

namespace GisExample
{
	public class Program
	{
		/// <summary>
		/// Windows Forms needs a single-threaded apartment on the main thread.
		/// </summary>
		[STAThread]
		public static void Main(string[] args)
		{
			CanvasGeomModel model = new CanvasGeomModel();
			DataSource source = new DataSource();
			source.setCanvasModel(model);
			ArrayList files = new ArrayList();
			string label = null, sql = null, terra = null, place = null;
			for (int i = 0; i < args.Length; i++)
			{
				// args[++i] takes the next argument as the value, so a flag given last throws
				// IndexOutOfRangeException; --terra takes two values.
				if (args[i] == "--label") label = args[++i];
				else if (args[i] == "--sql") sql = args[++i];
				else if (args[i] == "--terra") { terra = args[++i]; place = args[++i]; }
				else files.Add(args[i]);
			}
			// the images first, so that the vector layers are drawn over them
			CanvasLayer terra_layer = model.createLayer("terra", Color.Black, 0, true);
			CanvasLayer images = model.createLayer("images", Color.Black, 0, true);
			foreach (string file in files)
			{
				// A false return from open is taken to mean a raster, which goes to the images
				// layer.
				if (source.open(file)) continue;
				// not a vector file: a raster
				GdalImageCanvasItem image = new GdalImageCanvasItem(file, images);
				Console.WriteLine("image " + file + ": " + image.Left + ", " + image.Top + ", " + image.Width + " x " + image.Height);
			}
			// The query runs against the first file given and its result is named sql, so the
			// labels set below reach it too.
			if (sql != null && files.Count > 0 && !source.exeSql(sql, "sql", (string)files[0]))
				Console.WriteLine("sql failed: " + sql);
			if (label != null)
				foreach (string lay in source.getLayers())
					source.setLabel(lay, label);
			if (terra != null)
			{
				// The place is LON,LAT in invariant culture: -122.3,47.6 moves the item to x
				// -122.3, y 47.6.
				string[] lon_lat = place.Split(',');
				TerraService.TerraServiceImage item = new TerraService.TerraServiceImage(terra, terra_layer);
				item.move(new PointF(float.Parse(lon_lat[0], CultureInfo.InvariantCulture), float.Parse(lon_lat[1], CultureInfo.InvariantCulture)));
			}
			foreach (string lay in source.getLayers())
			{
				Console.WriteLine("layer " + lay + ": " + source.getFeaturesCount(lay) + " features");
				// Each layer name is also a table name in the data source's DataSet.
				DataTable tab = source.getDS().Tables[lay];
				ArrayList columns = new ArrayList();
				foreach (DataColumn c in tab.Columns) columns.Add(c.ColumnName);
				Console.WriteLine("  " + String.Join(" | ", (string[])columns.ToArray(typeof(string))));
				// At most five rows are printed per layer: a layer of 3 rows prints all 3.
				for (int r = 0; r < Math.Min(5, tab.Rows.Count); r++)
					Console.WriteLine("  " + String.Join(" | ", Array.ConvertAll(tab.Rows[r].ItemArray, Convert.ToString)));
			}
			Form form = new Form();
			form.Text = "GIS example";
			form.ClientSize = new Size(600, 450);
			CanvasControl.GeomCanvas canvas = new CanvasControl.GeomCanvas();
			canvas.Dock = DockStyle.Fill;
			canvas.Padding = new Padding(20);
			form.Controls.Add(canvas);
			// The model has all its layers before the canvas shows it; Run blocks until the form
			// closes.
			canvas.Model = model;
			Application.Run(form);
		}
	}
}
