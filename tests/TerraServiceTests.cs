/*
 * Tests TerraServiceImage against the MapServer program, which runs as a child process under mono
 * on a free local port, and against a port with nothing listening. The server prints each
 * request's query string. The OutputDataReceived handler collects the lines that start with "?",
 * so each test can count the requests an item makes and read their parameters. The drawn bitmap is
 * then compared with the grid the server paints from BBOX.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using GeomModel;
using TerraService;
using Xunit;

public class TerraServiceTests
{
	/// <summary>
	/// Binding to port 0 lets the system pick an unused port; the port is read back and released so
	/// the server can take it.
	/// </summary>
	static int FreePort()
	{
		TcpListener l = new TcpListener(IPAddress.Loopback, 0);
		l.Start();
		int port = ((IPEndPoint)l.LocalEndpoint).Port;
		l.Stop();
		return port;
	}

	static Bitmap Draw(CanvasGeomModel model, float lon, float lat)
	{
		// The extra 20 pixels beyond the 200 by 200 item leave a blue margin, which shows whether
		// anything was drawn outside the item.
		Bitmap bmp = new Bitmap(220, 220);
		using (Graphics g = Graphics.FromImage(bmp))
		{
			g.Clear(Color.Blue);
			// the item's rectangle, (lon, lat) to (lon + 200, lat + 200), on (0, 200) to (200, 0)
			model.draw(g, new Matrix(1, 0, 0, -1, -lon, lat + 200));
		}
		return bmp;
	}

	[Fact]
	public void DrawsTheStandInsImageOfItsPlaceAndAsksOncePerPlace()
	{
		int port = FreePort();
		ProcessStartInfo info = new ProcessStartInfo("mono", System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MapServer.exe") + " " + port);
		info.UseShellExecute = false;
		info.RedirectStandardOutput = true;
		List<string> requests = new List<string>();
		Process server = Process.Start(info);
		server.OutputDataReceived += (s, e) => { if (e.Data != null && e.Data.StartsWith("?")) lock (requests) requests.Add(e.Data); };
		server.BeginOutputReadLine();
		try
		{
			// Tries to connect every 100 ms, for up to about 5 seconds, until the server accepts.
			for (int i = 0; i < 50; i++)
			{
				try { new TcpClient("127.0.0.1", port).Close(); break; } catch (SocketException) { Thread.Sleep(100); }
			}
			CanvasGeomModel model = new CanvasGeomModel();
			TerraServiceImage item = new TerraServiceImage("http://127.0.0.1:" + port + "/wms", model.createLayer("DOQ", Color.Black, 0, true));
			item.move(new PointF(2.35f, 48.85f));
			Bitmap bmp = Draw(model, 2.35f, 48.85f);
			// The output handler runs on another thread, so this wait gives the printed query time
			// to arrive.
			Thread.Sleep(300);
			Assert.Single(requests);
			string query = requests[0];
			Assert.Contains("REQUEST=GetMap", query);
			// EPSG:32631 is WGS 84 UTM zone 31 north, and floor((2.35 + 180) / 6) + 1 = 31.
			Assert.Contains("SRS=EPSG:32631", query);
			Assert.Contains("WIDTH=200&HEIGHT=200", query);
			Assert.Contains("LAYERS=DOQ", query);
			string[] box = query.Substring(query.IndexOf("BBOX=") + 5).Split('&')[0].Split(',');
			double e0 = double.Parse(box[0], CultureInfo.InvariantCulture), n0 = double.Parse(box[1], CultureInfo.InvariantCulture);
			Assert.InRange(e0, 452000, 453000);
			Assert.InRange(n0, 5410500, 5411500);
			Assert.Equal(e0 + 200, double.Parse(box[2], CultureInfo.InvariantCulture), 0);
			// the stand-in's grid line at the next 100 m of easting, on the item's rectangle
			int col = (int)Math.Floor(Math.Ceiling(e0 / 100) * 100 - e0);
			Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(col, 100).ToArgb());
			Assert.Equal(Color.White.ToArgb(), bmp.GetPixel((col + 50) % 100, 100).ToArgb());
			Assert.Equal(Color.Blue.ToArgb(), bmp.GetPixel(210, 210).ToArgb());

			// Drawing the same place again makes no new request.
			Draw(model, 2.35f, 48.85f);
			Thread.Sleep(300);
			Assert.Single(requests);

			item.move(new PointF(-70.0f, -33.45f));
			Draw(model, -70.0f, -33.45f);
			Thread.Sleep(300);
			Assert.Equal(2, requests.Count);
			// -70 falls in zone floor(110 / 6) + 1 = 19, and a southern latitude gives 32719.
			Assert.Contains("SRS=EPSG:32719", requests[1]);
		}
		finally
		{
			server.Kill();
		}
	}

	[Fact]
	public void AServerThatDoesNotAnswerDrawsNothing()
	{
		CanvasGeomModel model = new CanvasGeomModel();
		// Nothing listens on a fresh free port, so the request fails and the item leaves the blue
		// background untouched.
		TerraServiceImage item = new TerraServiceImage("http://127.0.0.1:" + FreePort() + "/wms", model.createLayer("DOQ", Color.Black, 0, true));
		item.move(new PointF(2.35f, 48.85f));
		Bitmap bmp = Draw(model, 2.35f, 48.85f);
		Assert.Equal(Color.Blue.ToArgb(), bmp.GetPixel(100, 100).ToArgb());
	}

	[Fact]
	public void AnItemMadeFromARectangleCoversIt()
	{
		TerraServiceImage item = new TerraServiceImage(new CanvasGeomModel().createLayer("DOQ", Color.Black, 0, true));
		// The item's box equals the given rectangle, and a point inside it counts as close even
		// with tolerance 0.
		Assert.True(item.createFromRectangle(new RectangleF(2, 48, 0.5f, 0.25f)));
		Assert.Equal(new RectangleF(2, 48, 0.5f, 0.25f), item.boundingBox());
		Assert.True(item.isCloseToPoint(new PointF(2.2f, 48.1f), 0));
	}
}
