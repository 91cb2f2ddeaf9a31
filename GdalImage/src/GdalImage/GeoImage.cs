/*
 * Wraps one GDAL raster dataset opened from a file and draws it onto a Graphics. Open closes any
 * earlier dataset. It reads the pixel size, keeps the geotransform as a Matrix m_trans from pixel
 * to map coordinates, and computes each band's minimum and maximum. Draw uses that state on every
 * call and does nothing until an Open has succeeded. X, Y, Width and Height report the raster's
 * extent in map units from m_trans.
 */
namespace GdalImage {
/////////////////////////////////////////////////////////////////////////////
/// <summary>A georeferenced image.</summary>

public class GeoImage {

/////////////////////////////////////////////////////////////////////////////
/// <summary>Constructor.</summary>
/////////////////////////////////////////////////////////////////////////////

public GeoImage() {
    m_x = 0;
    m_y = 0;
    m_width = 0;
    m_height = 0;
    m_trans = new System.Drawing.Drawing2D.Matrix();
}

/////////////////////////////////////////////////////////////////////////////
/// <summary>Returns the current X Coordinate.</summary>
/////////////////////////////////////////////////////////////////////////////

public float X() {
    return m_trans.OffsetX;
}

/////////////////////////////////////////////////////////////////////////////
/// <summary>Returns the current Y Coordinate.</summary>
/////////////////////////////////////////////////////////////////////////////

public float Y() {
    return m_trans.OffsetY;
}

/////////////////////////////////////////////////////////////////////////////
/// <summary>Returns the width.</summary>
/////////////////////////////////////////////////////////////////////////////

public float Width() {
    // Uses only the pixel-width term and ignores rotation; 4000 pixels of 10 map units give 40000.
    return m_width*m_trans.Elements[0];
}

/////////////////////////////////////////////////////////////////////////////
/// <summary>Returns the height.</summary>
/////////////////////////////////////////////////////////////////////////////

public float Height() {
    return m_height*m_trans.Elements[3];
}

/////////////////////////////////////////////////////////////////////////////
/// <summary>Opens a raster file: its size, its dataset and its geotransform.</summary>
/////////////////////////////////////////////////////////////////////////////

public unsafe bool Open(string fname) {
    Module.GDALAllRegister();
    // The earlier dataset is closed first, so a failed Open leaves m_poDataset null, and Draw then
    // returns at once.
    if (m_poDataset != null) Module.CloseDataset(m_poDataset);
    // GDALOpen needs a null-terminated ANSI string, freed as soon as the call returns; access flag
    // 0 opens read-only.
    System.IntPtr name = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(fname);
    m_poDataset = (GDALDataset*)Module.GDALOpen((sbyte*)name, 0);
    System.Runtime.InteropServices.Marshal.FreeHGlobal(name);
    if (m_poDataset == null) return false;
    m_width = Module.GetRasterXSize(m_poDataset);
    m_height = Module.GetRasterYSize(m_poDataset);
    double* gt = stackalloc double[6];
    Module.GDALGetGeoTransform(m_poDataset, gt);
    // GDAL maps pixel (col,row) to x = gt0 + col*gt1 + row*gt2 and y = gt3 + col*gt4 + row*gt5,
    // and this Matrix argument order gives the same mapping. For example, gt =
    // {1000,10,0,5000,0,-10} puts pixel (2,3) at (1020,4970). Without georeferencing, GDAL fills
    // {0,1,0,0,0,1}, so the raster is placed in pixel units.
    m_trans = new System.Drawing.Drawing2D.Matrix((float)gt[1], (float)gt[4], (float)gt[2], (float)gt[5], (float)gt[0], (float)gt[3]);
    // one band is grey, three or more are red, green and blue: the minimum and maximum of each
    m_minmax = new double[Module.GDALGetRasterCount(m_poDataset) >= 3 ? 3 : 1, 2];
    // GDAL numbers bands from 1, hence c + 1. Fixing &m_minmax[c,0] passes the row's two adjacent
    // doubles, which receive the minimum and then the maximum; 0 asks for exact values.
    for (int c = 0; c < m_minmax.GetLength(0); c++) {
        fixed (double* minmax = &m_minmax[c, 0]) {
            Module.GDALComputeRasterMinMax(Module.GetRasterBand(m_poDataset, c + 1), 0, minmax);
        }
    }
    return true;
}

/////////////////////////////////////////////////////////////////////////////
/// <summary>Draws the raster where its geotransform puts it; trans maps map units
/// to the screen. One band is grey, three or more are red, green and blue, each
/// stretched between its minimum and maximum.</summary>
/////////////////////////////////////////////////////////////////////////////

public unsafe void Draw(System.Drawing.Graphics graph, System.Drawing.Drawing2D.Matrix trans) {
    if (m_poDataset == null) return;
    // The top-left, top-right and bottom-left corners pass through m_trans and then trans, so
    // their distances are the raster's on-screen edge lengths.
    System.Drawing.PointF[] corners = { new System.Drawing.PointF(0, 0), new System.Drawing.PointF(m_width, 0), new System.Drawing.PointF(0, m_height) };
    m_trans.TransformPoints(corners);
    trans.TransformPoints(corners);
    // read no more pixels than the screen shows
    int bw = System.Math.Max(1, System.Math.Min(m_width, (int)System.Math.Ceiling(Distance(corners[0], corners[1]))));
    int bh = System.Math.Max(1, System.Math.Min(m_height, (int)System.Math.Ceiling(Distance(corners[0], corners[2]))));
    int bands = m_minmax.GetLength(0);
    float[] buf = new float[bw * bh];
    using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(bw, bh, System.Drawing.Imaging.PixelFormat.Format24bppRgb)) {
        System.Drawing.Imaging.BitmapData data = bmp.LockBits(new System.Drawing.Rectangle(0, 0, bw, bh), System.Drawing.Imaging.ImageLockMode.WriteOnly, bmp.PixelFormat);
        for (int c = 0; c < bands; c++) {
            // A flat band, whose maximum does not exceed its minimum, divides by 1 instead of 0.
            double range = m_minmax[c, 1] > m_minmax[c, 0] ? m_minmax[c, 1] - m_minmax[c, 0] : 1;
            fixed (float* p = buf) {
                // GF_Read, GDT_Float32
                Module.RasterIO(Module.GetRasterBand(m_poDataset, c + 1), 0, 0, 0, m_width, m_height, p, bw, bh, 6, 0, 0);
            }
            for (int row = 0; row < bh; row++) {
                // Stride can include padding, so each row starts at Scan0 plus row times Stride.
                byte* line = (byte*)data.Scan0 + row * data.Stride;
                for (int col = 0; col < bw; col++) {
                    // Minimum 100, maximum 300 and value 200 give 127.5, which is clamped to
                    // 0..255 and truncated to 127.
                    double v = (buf[row * bw + col] - m_minmax[c, 0]) * 255 / range;
                    byte b = (byte)System.Math.Max(0, System.Math.Min(255, v));
                    // Format24bppRgb is blue, green, red; one band fills all three
                    if (bands == 1) line[col * 3] = line[col * 3 + 1] = line[col * 3 + 2] = b;
                    else line[col * 3 + 2 - c] = b;
                }
            }
        }
        bmp.UnlockBits(data);
        // buffer pixels to map units to the screen
        System.Drawing.Drawing2D.Matrix old = graph.Transform;
        // Buffer pixels are scaled up by m_width/bw (8 when 4000 pixels were read into 500), then
        // taken to map units, then to the screen, then through the Graphics' own transform.
        System.Drawing.Drawing2D.Matrix m = new System.Drawing.Drawing2D.Matrix((float)m_width / bw, 0, 0, (float)m_height / bh, 0, 0);
        m.Multiply(m_trans, System.Drawing.Drawing2D.MatrixOrder.Append);
        m.Multiply(trans, System.Drawing.Drawing2D.MatrixOrder.Append);
        m.Multiply(old, System.Drawing.Drawing2D.MatrixOrder.Append);
        System.Drawing.Drawing2D.InterpolationMode mode = graph.InterpolationMode;
        // Nearest-neighbour keeps each enlarged buffer pixel a solid block; mode and transform are
        // restored afterwards so later drawing on graph is unaffected.
        graph.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
        graph.Transform = m;
        graph.DrawImage(bmp, new System.Drawing.RectangleF(0, 0, bw, bh));
        graph.Transform = old;
        graph.InterpolationMode = mode;
    }
}

private static double Distance(System.Drawing.PointF a, System.Drawing.PointF b) {
    return System.Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y));
}

    private int m_x;
    private int m_y;
    private double m_sx;
    private double m_sy;
    private int m_width;
    private int m_height;
    private unsafe GDALDataset* m_poDataset;
    private double[,] m_minmax;
    private System.Drawing.Drawing2D.Matrix m_trans;
}
}
