using System;
using System.IO;
using System.Net;
using System.Globalization;
using System.Drawing.Drawing2D;
using System.Drawing;
using WorkSpace;
using GeomModel;
using GDalGIS;

namespace TerraService
{
    public class TerraServiceImage : CanvasItem
    {          
        private String m_server_name = null;
        private SpatialReference m_spatial_src_ref = null;
        private SpatialReference m_spatial_dst_ref = null;
        private Image m_image = null;
        private bool m_place_changed = true;
        
        public override bool createFromRectangle(System.Drawing.RectangleF r)
        {            
            this.x = r.X;
            this.y = r.Y;
            this.width = r.Width;
            this.height = r.Height;
            this.m_place_changed = true;
            return true;
        }

        private float x=0, y=0, width=0, height=0;
        /// <summary>
        /// Is this item selected ?
        /// </summary>
        bool is_selected = false;

        /// <summary>
        /// Constructor of the TerraServiceImage class
        /// </summary>	
        public TerraServiceImage(CanvasLayer l)
        {
            layer = l;
            this.layer.add(this);

            this.width = 0;
            this.height = 0;
        }

        /// <summary>
        /// Constructor of the TerraServiceImage class
        /// </summary>	
        public TerraServiceImage(string server_name, CanvasLayer l)
        {
            this.m_server_name = server_name;
            this.layer = l;
            this.layer.add(this);

            this.x = 0;
            this.y = 0;
            this.width = 200;
            this.height = 200;

            this.m_spatial_src_ref = new SpatialReference();
            this.m_spatial_src_ref.SetWellKnownGeogCS("WGS84");
            this.m_spatial_dst_ref = new SpatialReference();
            this.m_spatial_dst_ref.SetProjCS("UTM Proj");
            this.m_spatial_dst_ref.SetWellKnownGeogCS("WGS84");
        }

        #region CanvasItem override
        /// <summary>
        /// Returns true if this item is selected
        /// </summary>
        public override bool isSelected() { return this.is_selected; }

        /// <summary>
        /// Select or deselect this item
        /// </summary>
        public override void select(bool m) { this.is_selected = m; }

        //! Is this item close to a point ?
        public override bool isCloseToPoint(PointF pnt, float dist)
        {
            RectangleF r = new RectangleF(this.x, this.y, this.width, this.height);
			if (r.Contains(pnt)) 
			{
				return true;
			}
            return false;
        }

        //! Returns a bounding box of the item
        public override RectangleF boundingBox()
        {
            RectangleF r = new RectangleF(this.x, this.y, this.width, this.height);
            return r;
        }

        //! Returns the item left corner
        public override float X()
        {
            return this.x;
        }

        //! Returns the item bottom corner
        public override float Y()
        {
            return this.y;
        }

        //! Move this item to a point
        public override void move(PointF p)
        {
            this.x = p.X;
            this.y = p.Y;
            this.m_place_changed = true;
        }

        //! Move this item by a vector
        public override void moveBy(float xs, float ys)
        {
            this.x += xs;
            this.y += ys;            
            this.m_place_changed = true;
        }

        //! Draw the image the server returns for the item's place over the item's rectangle
        public override void draw(Graphics graph, Matrix trans)
        {
            if (this.m_server_name == null || !this.layer.Visiable)
                return;
            if (this.m_place_changed)
            {
                this.m_place_changed = false;
                this.query();
            }
            if (this.m_image == null)
                return;
            // image pixels to the item's rectangle, y pointing up, then to the screen
            Matrix old = graph.Transform;
            Matrix m = new Matrix(this.width / this.m_image.Width, 0, 0, -this.height / this.m_image.Height, this.x, this.y + this.height);
            m.Multiply(trans, MatrixOrder.Append);
            m.Multiply(old, MatrixOrder.Append);
            graph.Transform = m;
            graph.DrawImage(this.m_image, new RectangleF(0, 0, this.m_image.Width, this.m_image.Height));
            graph.Transform = old;
        }
        #endregion

        //! Ask the server for the image of the item's place: a WMS GetMap in the UTM zone of that place, one metre a pixel
        private void query()
        {
            this.m_image = null;
            int zone = (int)Math.Floor((this.x + 180) / 6) + 1;
            bool north = this.y >= 0;
            this.m_spatial_dst_ref.SetUTM(zone, north ? 1 : 0);
            PointF[] corner = { new PointF(this.x, this.y) };
            if (!new CoordinateTransform(this.m_spatial_src_ref, this.m_spatial_dst_ref).transform(corner))
                return;
            string url = this.m_server_name + (this.m_server_name.IndexOf('?') < 0 ? "?" : "&") + String.Format(CultureInfo.InvariantCulture,
                "SERVICE=WMS&VERSION=1.1.1&REQUEST=GetMap&LAYERS={0}&STYLES=&SRS=EPSG:{1}{2:00}&BBOX={3},{4},{5},{6}&WIDTH={7}&HEIGHT={8}&FORMAT=image/png",
                Uri.EscapeDataString(this.layer.Name), north ? 326 : 327, zone, corner[0].X, corner[0].Y, corner[0].X + this.width, corner[0].Y + this.height, (int)this.width, (int)this.height);
            string file = Path.GetTempFileName();
            try
            {
                WebRequest request = WebRequest.Create(url);
                request.Timeout = 10000;
                using (WebResponse response = request.GetResponse())
                    copyStreamToFile(response.GetResponseStream(), file);
                this.m_image = new Bitmap(new MemoryStream(File.ReadAllBytes(file)));
            }
            catch (Exception)
            {
                // the server cannot be reached or gave no image: nothing is drawn
            }
            finally
            {
                File.Delete(file);
            }
        }

        //! Copy a stream to a file (used to saved web queried images)
        private static void copyStreamToFile(Stream stream, string destination)
		{
			using (var buffer = new BufferedStream(stream))
			using (var output = File.Create(destination))
			{
				int bufferSize = 8192;
				var bytes = new byte[bufferSize];
				int numBytes;
				while ((numBytes = buffer.Read(bytes, 0, bufferSize)) > 0)
				{
					output.Write(bytes, 0, numBytes);
				}
			}
		}
    }
}
