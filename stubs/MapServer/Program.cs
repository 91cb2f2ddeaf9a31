// A plain stand-in for a map image server (OGC WMS 1.1.1 GetMap), for running and testing
// TerraService here: it serves HTTP on 127.0.0.1 at the port given on its command line and
// answers GetMap with a PNG of WIDTH by HEIGHT pixels drawn from the request itself: a grid
// line every 100 map units of BBOX, placed by the box's coordinates, and the box's corner
// written on it. A request without a valid BBOX, WIDTH or HEIGHT gets HTTP 400. Each request
// is printed on standard output.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Net;

namespace MapServer
{
	public class Program
	{
		public static void Main(string[] args)
		{
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + int.Parse(args[0]) + "/");
			listener.Start();
			Console.WriteLine("listening");
			while (true)
			{
				HttpListenerContext context = listener.GetContext();
				Console.WriteLine(context.Request.Url.Query);
				byte[] png = getMap(context.Request.QueryString["BBOX"], context.Request.QueryString["WIDTH"], context.Request.QueryString["HEIGHT"]);
				context.Response.StatusCode = png == null ? 400 : 200;
				context.Response.ContentType = png == null ? "text/plain" : "image/png";
				if (png == null) png = System.Text.Encoding.ASCII.GetBytes("BBOX, WIDTH and HEIGHT are needed");
				context.Response.OutputStream.Write(png, 0, png.Length);
				context.Response.Close();
			}
		}

		private static byte[] getMap(string bbox_text, string width_text, string height_text)
		{
			int width, height;
			string[] parts = (bbox_text ?? "").Split(',');
			double[] box = new double[4];
			if (parts.Length != 4 || !int.TryParse(width_text, out width) || !int.TryParse(height_text, out height)
				|| width <= 0 || height <= 0 || width > 4096 || height > 4096)
				return null;
			for (int i = 0; i < 4; i++)
				if (!double.TryParse(parts[i], NumberStyles.Float, CultureInfo.InvariantCulture, out box[i]))
					return null;
			if (box[2] <= box[0] || box[3] <= box[1])
				return null;
			double sx = width / (box[2] - box[0]), sy = height / (box[3] - box[1]);
			using (Bitmap bmp = new Bitmap(width, height))
			using (Graphics g = Graphics.FromImage(bmp))
			using (MemoryStream png = new MemoryStream())
			{
				g.Clear(Color.White);
				for (double x = Math.Ceiling(box[0] / 100) * 100; x <= box[2]; x += 100)
					g.FillRectangle(Brushes.Black, (int)Math.Floor((x - box[0]) * sx), 0, 1, height);
				for (double y = Math.Ceiling(box[1] / 100) * 100; y <= box[3]; y += 100)
					g.FillRectangle(Brushes.Black, 0, height - 1 - (int)Math.Floor((y - box[1]) * sy), width, 1);
				g.DrawString(box[0].ToString(CultureInfo.InvariantCulture) + ", " + box[1].ToString(CultureInfo.InvariantCulture),
					SystemFonts.DefaultFont, Brushes.DarkRed, 2, height - 16);
				bmp.Save(png, ImageFormat.Png);
				return png.ToArray();
			}
		}
	}
}
