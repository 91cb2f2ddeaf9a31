using System;
using System.IO;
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
        
        public override bool createFromRectangle(System.Drawing.RectangleF r)
        {            
            this.x = r.X;
            this.y = r.Y;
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
        }

        //! Move this item by a vector
        public override void moveBy(float xs, float ys)
        {
            this.x += xs;
            this.y += ys;            
        }
        #endregion

        //! Copy a stream to a file (used to saved web queried images)
        private static void copyStreamToFile(Stream stream, string destination)
		{
			using (var buffer = new BufferedStream(stream))
			using (var output = File.OpenWrite(destination))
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
