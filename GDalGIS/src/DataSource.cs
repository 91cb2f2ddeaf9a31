/*
 * Keeps the vector files opened through OGR together with their layers, one DataLayer per layer,
 * all sharing one DataSet and one canvas model. open and exeSql create and load layers, and the
 * per-layer queries forward to the named layer, giving a neutral answer when the name is unknown.
 * Handles are tracked both by file name and by layer name, so deleteLayer can close a file once
 * its last layer is gone and Clear closes them all.
 */
using System;
using System.Data;
using System.Collections;
using System.Runtime.InteropServices;
namespace GDalGIS
{
	public class DataSource
	{
		
		private DataSet ds;
		private Hashtable m_layers;
        /// <summary>
        /// File name to OGR data source handle, sorted by name; Files lists its keys.
        /// </summary>
        private SortedList m_ogr_data_sources=new SortedList();
		/// <summary>
		/// Layer name to the handle of the data source it came from; several layers may share one
		/// handle.
		/// </summary>
		private SortedList m_layer_to_data_sources=new SortedList();
		private GeomModel.CanvasGeomModel m_canvas_model=null;

        public ArrayList getFields(string lay_name)
		{
			if(!m_layers.Contains(lay_name)) 
				return new ArrayList();
			DataLayer lay=(DataLayer)m_layers[lay_name];
			return lay.Fields;
		}
		public bool setLabel(string lay_name,string field_name)
		{
			

			if(!m_layers.Contains(lay_name)) return false;
			 DataLayer lay=(DataLayer)m_layers[lay_name];
			 return lay.setLabel(field_name);
		}
		/// <summary>
		/// Must be set before open or exeSql, since each layer's load creates its items in this
		/// model.
		/// </summary>
		public bool setCanvasModel(GeomModel.CanvasGeomModel m)
		{
			m_canvas_model=m;
			return true;
		}
        
        
		/// <summary>
		/// Runs SQL on a file opened earlier and loads the result as a layer under lay_name, tied
		/// to that file's handle so deleteLayer and Clear treat it with the file.
		/// </summary>
		public bool exeSql(string  sql_cmd,string lay_name,string fname)
		{
			if(!m_ogr_data_sources.ContainsKey(fname)) return false;
			IntPtr ogr_data_h=(IntPtr)m_ogr_data_sources[fname];
			IntPtr hLayer=IntPtr.Zero;
			hLayer=Api.OGR_DS_ExecuteSQL(ogr_data_h,sql_cmd,IntPtr.Zero,"");
			if(hLayer==IntPtr.Zero) return false;

			
			DataLayer lay=new DataLayer(hLayer,ds,m_canvas_model,lay_name);
			m_layers.Add(lay_name,lay);
			m_layer_to_data_sources.Add(lay_name,ogr_data_h);
			lay.load();
			return true;
		}
		

		public ArrayList Files
		{
			get{return new ArrayList (m_ogr_data_sources.Keys);}
		}
		/// <summary>
		/// Layers are cleared first, removing their tables and items, before the data source
		/// handles are destroyed.
		/// </summary>
		public bool Clear()
		{
			foreach( DataLayer l in m_layers.Values) l.Clear();
			
			m_layers.Clear();
			foreach( string sshp in m_ogr_data_sources.Keys)
			{
				IntPtr shp_ptr=(IntPtr)m_ogr_data_sources[sshp];
				Api.OGR_DS_Destroy(shp_ptr);
			}
			m_ogr_data_sources.Clear();
			m_layer_to_data_sources.Clear();
			return true;
		}
		public bool deleteLayer(string layer_name)
		{
			if(!m_layers.ContainsKey(layer_name)) return false;
			DataLayer lay=(DataLayer)m_layers[layer_name];
			lay.Clear();
			m_layers.Remove(layer_name);
			IntPtr shp_ptr=(IntPtr)m_layer_to_data_sources[layer_name];
			m_layer_to_data_sources.Remove(layer_name);
			// The handle is destroyed only when no remaining layer maps to it.
			int indx=m_layer_to_data_sources.IndexOfValue(shp_ptr);
			if(indx==-1)
			{
				int shp_indx=m_ogr_data_sources.IndexOfValue(shp_ptr);
				m_ogr_data_sources.RemoveAt(shp_indx);
				Api.OGR_DS_Destroy(shp_ptr);
			}
			return true;
		}
		public DataSource()
		{
			ds=new DataSet();
			m_layers =new Hashtable();
			
		}

		public DataSet getDS() { return ds; }
		
		public int getRowOfShape(string lay_name,int indx)
		{
			if(!m_layers.Contains(lay_name)) return -1;
			DataLayer lay=(DataLayer)m_layers[lay_name];
			return lay.getRowOfShape(indx);
		}
		
		public Hashtable getDataRowOfShape(string lay_name,int indx)
		{
			if(!m_layers.Contains(lay_name)) return null;
			DataLayer lay=(DataLayer)m_layers[lay_name];
			return lay.getDataRowOfShape(indx);
		}
		
		public int getShapeID(string lay_name,int row)
		{
			
			// A null or unknown layer name gives 0.
			if(lay_name==null) return 0;
			if(!m_layers.Contains(lay_name)) return 0;
			DataLayer lay=(DataLayer)m_layers[lay_name];
			return lay.getShapeID(row);
		}
		
		public int getFeaturesCount(string lay_name)
		{
			if(!m_layers.Contains(lay_name)) return 0;
			DataLayer lay=(DataLayer)m_layers[lay_name];
			return lay.getFeaturesCount();

		}
		
		public bool open(String fname)
		{
			System.IO.FileInfo fInfo=new System.IO.FileInfo(fname);
			string lay_name=fInfo.Name;
			lay_name.Replace(".","_");
			// Registering the drivers before OGROpen lets it recognise the file's format; the open
			// is read-only (update flag 0).
			Api.OGRRegisterAll();
			if(m_ogr_data_sources.ContainsKey(fname)) return false;
			
			IntPtr hDS = Api.OGROpen(fname, 0, IntPtr.Zero);
			if(hDS==IntPtr.Zero) return false;
			
			// a layer name that is taken already would stop the loop below half way
			for(int lay_id=0;lay_id<Api.OGR_DS_GetLayerCount(hDS);lay_id++)
				if(m_layers.Contains(Api.OGR_FD_GetName(Api.OGR_L_GetLayerDefn(Api.OGR_DS_GetLayer(hDS,lay_id)))))
				{
					Api.OGR_DS_Destroy(hDS);
					return false;
				}
			
			// Stored only after every layer name has been checked, so a refused file leaves no
			// entry behind.
			m_ogr_data_sources.Add(fname,hDS);


			int nLayer = Api.OGR_DS_GetLayerCount( hDS );
			for(int lay_id=0;lay_id<nLayer;lay_id++)
			{	
				IntPtr hLayer = Api.OGR_DS_GetLayer( hDS, lay_id );
				IntPtr  layer_def_h = Api.OGR_L_GetLayerDefn( hLayer );
				string layer_name=Api.OGR_FD_GetName(layer_def_h);
				DataLayer lay=new DataLayer(hLayer,ds,m_canvas_model,layer_name);
				m_layer_to_data_sources.Add(layer_name,hDS);
				m_layers.Add(layer_name,lay);
				lay.load();
			}
			return true;
		}
		public ArrayList getLayers()
		{
			ArrayList tmp=new ArrayList();
				
			
			foreach (string lay_name in m_layers.Keys)
			{
				tmp.Add(lay_name);
			}
			return tmp;
		}



		
	}
}
