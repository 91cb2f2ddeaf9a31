/*
 * Wraps one OGR vector layer, drawing its features as canvas items and showing a window of its
 * attribute rows in a DataTable. load must run first: it reads the field names, builds the table's
 * columns, creates one item per feature (one per part for multipolygons) and fills the first
 * window through readRows. m_shapes holds an item id per feature position and m_item_features maps
 * item ids back to positions, so getRowOfShape and getDataRowOfShape can go from a clicked item to
 * its row, moving the window when the row lies outside it. Features are fetched by position
 * through getFeature and destroyed after use.
 */
using System;
using System.Collections;
using System.Data;
using GeomModel;
namespace GDalGIS
{
	public class DataLayer
	{
		private IntPtr m_lay_h;
		private GeomModel.CanvasGeomModel m_canvas_model=null;
		/// <summary>
		/// Item id for each feature position, 0 where no item was made; getShapeID indexes it by
		/// window row plus m_first_row.
		/// </summary>
		private ArrayList m_shapes;
		private Hashtable m_item_features=new Hashtable(); // each item's id: its feature's position (a multipolygon has an item a part)

		private string m_lay_name;
		
		private int m_num_of_features=0;
		private DataSet m_ds=null;
		public string getName()
		{
			return m_lay_name;
		} 

		/// <summary>
		/// Removes the layer's table from the DataSet and deletes every canvas item it created,
		/// then resets the window and field list so a new load can start over.
		/// </summary>
		public void Clear()
		{
			m_first_row=0;
			m_last_row=4000;
			m_rows_num=0;
			numFields=0;

			if(m_ds!=null&&m_ds.Tables.Contains(m_lay_name))m_ds.Tables.Remove(m_lay_name);
			GeomModel.CanvasLayer lay=m_canvas_model.layerByName(m_lay_name);
			foreach(int sh_id in m_item_features.Keys)
			{
				m_canvas_model.DeleteItem(sh_id);
			}
			m_shapes.Clear();
			m_item_features.Clear();
			m_fields.Clear();
		}
	
		/// <summary>
		/// Window of feature positions shown in the table: rows cover m_first_row up to but not
		/// including m_last_row.
		/// </summary>
		private int m_first_row=0;
		private int m_last_row=4000;
		private int m_max_capacity=4000;
		/// <summary>
		/// Window size used by load and by getRowOfShape when it re-centres the window.
		/// </summary>
		private int m_rows_num=100;
		
		private int numFields=0;
		
		
		
		
		private ArrayList m_fields=new ArrayList();
		public ArrayList Fields {get{return m_fields;}}
		/// <summary>
		/// Field names are matched exactly against m_fields; a name not found returns false and
		/// changes no labels.
		/// </summary>
		public bool setLabel(string field_name)
		{
			int field_indx=m_fields.IndexOf(field_name);
			if(field_indx<0) return false;

			GeomModel.CanvasLayer lay=m_canvas_model.layerByName(m_lay_name);
			int row=0;
			// Walks m_shapes in feature order, so the label read for position n goes to the item
			// of feature n.
			foreach(int sh_id in m_shapes)
			{
				int indx=row++;
				IntPtr feature_h = getFeature(indx);
				if(feature_h!=IntPtr.Zero)
				{
					string field_str=Api.OGR_F_GetFieldAsString(feature_h,field_indx);
					lay.ShapeAddLabel(sh_id,field_str);
					Api.OGR_F_Destroy(feature_h);
				}
			}
			return true;
		}
		public DataLayer(IntPtr lay,DataSet ds,GeomModel.CanvasGeomModel canvas_model,string lay_name)
		{
			m_lay_h=lay;
			m_ds=ds;
			m_shapes=new ArrayList();
			m_canvas_model=canvas_model;
			m_lay_name=lay_name;
		}
		/// <summary>
		/// Rebuilds the table with rows first_row to first_row+rows_num, cut at the feature count;
		/// for 10 features, readRows(8,4000) shows rows 8 and 9. Returns false, leaving the table
		/// as it was, when first_row is past the last feature.
		/// </summary>
		public bool readRows(int first_row,int rows_num)
		{
			
			if(first_row>=m_num_of_features) return false;
			m_first_row=first_row;
			m_last_row=first_row+rows_num;
			if(m_last_row>m_num_of_features)
			{
                m_last_row=m_num_of_features;
			}
			
			DataTable tab=m_ds.Tables[m_lay_name];
			tab.Rows.Clear();
			for(int indx=m_first_row;indx<m_last_row;indx++)
			{
				IntPtr feature_h = getFeature(indx);
				IntPtr geom_h = Api.OGR_F_GetGeometryRef(feature_h);
				string geom_name = Api.OGR_G_GetGeometryName(geom_h);
			
				int geom_type = Api.OGR_G_GetGeometryType(geom_h);
				int sub_geom_count=Api.OGR_G_GetGeometryCount(geom_h);
			

				int num_pnt=0;
				IntPtr cur_geom_h=geom_h;
				// For a polygon or other geometry with parts, the point count is that of its first
				// part, such as a polygon's outer ring.
				if(sub_geom_count>0)
				{
					cur_geom_h=Api.OGR_G_GetGeometryRef(geom_h,0);
				}
				num_pnt = Api.OGR_G_GetPointCount( cur_geom_h );		

				DataRow dr=tab.NewRow();
				// Column 0 holds the feature position, field values follow from column 1, and the
				// three geometry columns come after them; the Geom p. column is left unset.
				dr[0]=indx.ToString();
				for(int fld_indx=0;fld_indx<numFields;fld_indx++)
				{

                    
					string val_fld=Api.OGR_F_GetFieldAsString(feature_h,fld_indx);
					dr[fld_indx+1]=val_fld;
				}
				dr[numFields+1]=geom_name;
				dr[numFields+2]=geom_type.ToString();
				dr[numFields+3]=num_pnt.ToString();
				tab.Rows.Add(dr);
				Api.OGR_F_Destroy(feature_h);
				
				
				
				
			}
		
			return true;
		}

		/// <summary>
		/// Places a point item of size 4 at the geometry's first point and returns its canvas id.
		/// </summary>
		private int createPointItem(IntPtr geom_h,GeomModel.CanvasLayer lay)
		{
			float x=Api.OGR_G_GetX( geom_h, 0 );
			float y=Api.OGR_G_GetY( geom_h, 0 );
			GeomModel.PointCanvasItem shape_item=new
				GeomModel.PointCanvasItem(x,y,4,lay);
			int set_id=m_canvas_model.Add(shape_item);   

			return set_id;
		}
		/// <summary>
		/// Builds one item from a line string, or from the first ring of a polygon, and returns its
		/// canvas id; fewer than two points yield no item and 0.
		/// </summary>
		private int createPolygonItem(IntPtr poGeometry,GeomModel.CanvasLayer lay)
		{

			int sub_geom_count=Api.OGR_G_GetGeometryCount(poGeometry);
			IntPtr cur_geom_h=poGeometry;
			int set_id=0;
			if(sub_geom_count>0)
			{
				cur_geom_h=Api.OGR_G_GetGeometryRef(poGeometry,0);
			}
			int num_pnt = Api.OGR_G_GetPointCount( cur_geom_h );		
			
			ArrayList points=new ArrayList();
			for (int pnt_ind = 0; pnt_ind < num_pnt; pnt_ind++) 
			{
				points.Add(new System.Drawing.PointF(Api.OGR_G_GetX(cur_geom_h,pnt_ind),Api.OGR_G_GetY(cur_geom_h,pnt_ind)));
				
			}
			if(points.Count>1)
			{
				GeomModel.PolyCanvasItem  shape_item=new PolyCanvasItem(points,lay);
				set_id = m_canvas_model.Add(shape_item);   
			}
			return set_id;
			
		
		
		}

		public bool load()
		{
			m_first_row=0;
			
			IntPtr layer_def_h = Api.OGR_L_GetLayerDefn(m_lay_h);
			numFields=Api.OGR_FD_GetFieldCount( layer_def_h );


			GeomModel.CanvasLayer lay=m_canvas_model.layerByName(m_lay_name);
			if(lay==null)
				lay=m_canvas_model.createLayer(m_lay_name,System.Drawing.Color.Pink,0,true);
			// Tables.Add throws if a table with this name is already in the DataSet, so load runs
			// once per name until Clear removes the table.
			DataTable tab=m_ds.Tables.Add(m_lay_name);
			tab.Columns.Add("ShapeID",typeof (System.String));
				
		
			for ( int fld_ind=0;fld_ind< numFields ; fld_ind++)
			{
				IntPtr field_h = Api.OGR_FD_GetFieldDefn( layer_def_h, fld_ind );
				string name=Api.OGR_Fld_GetNameRef(field_h);
						
				tab.Columns.Add(name,typeof (System.String));
				m_fields.Add(name);
				
			}

			tab.Columns.Add("Geom name",typeof (System.String));
			tab.Columns.Add("Geom type",typeof (System.String));
			tab.Columns.Add("Geom p.num.",typeof (System.String));

			tab.Columns.Add("Geom p.",typeof (System.String));
			
			


			int num_features;
			m_num_of_features=num_features = Api.OGR_L_GetFeatureCount( m_lay_h, 1 );
			
			// With fewer features than m_max_capacity the window widens to the capacity, so the
			// table shows every row; otherwise it keeps its current size, 100 after construction.
			if(m_num_of_features<m_max_capacity) m_rows_num=m_max_capacity;


			for (int feat_ind=0;feat_ind<num_features; feat_ind++) 
			{

				IntPtr feature_h = getFeature(feat_ind);
				IntPtr geom_h = Api.OGR_F_GetGeometryRef(feature_h);
				string geom_name = Api.OGR_G_GetGeometryName(geom_h);
				
				

				int geom_type = Api.OGR_G_GetGeometryType(geom_h);
				

				
				int set_id=0;
				// OGR geometry type codes: 1 point, 2 line string, 3 polygon, 6 multipolygon; any
				// other type gets no item and id 0.
				switch(geom_type)
				{
					case 1:
						set_id=createPointItem(geom_h,lay);
						break;
					case 2:
					case 3:
						set_id=createPolygonItem(geom_h,lay);
						break;
					// Each part of a multipolygon becomes its own item mapped back to this
					// feature, while m_shapes keeps only the id from the last part, 0 if that part
					// made no item.
					case 6:
                        int sub_geom_num=Api.OGR_G_GetGeometryCount(geom_h);
						for(int subgeom_id=0;subgeom_id<sub_geom_num;subgeom_id++)
						{
							IntPtr sub_geom_h=Api.OGR_G_GetGeometryRef(geom_h,subgeom_id);
							set_id=createPolygonItem(sub_geom_h,lay);
							if(set_id!=0) m_item_features[set_id]=feat_ind;
						}
						break;    
					default:
						break;
				}
			    // Added for every feature, even with id 0, so a position in m_shapes always
			    // matches the feature position.
			    m_shapes.Add(set_id);
				if(set_id!=0) m_item_features[set_id]=feat_ind;
				Api.OGR_F_Destroy(feature_h);
			}
			return readRows(m_first_row,m_rows_num);
		}
		
		// the feature at a position of the layer (OGR_L_GetFeature takes a feature id)
		private IntPtr getFeature(int indx)
		{
			// an SQL layer over this one leaves its WHERE here, and puts it back as it starts reading
			Api.OGR_L_SetAttributeFilter(m_lay_h,null);
			Api.OGR_L_ResetReading(m_lay_h);
			// Moves the reading cursor to position indx so the next read returns that feature;
			// callers destroy the returned handle with OGR_F_Destroy.
			Api.OGR_L_SetNextByIndex(m_lay_h,indx);
			return Api.OGR_L_GetNextFeature(m_lay_h);
		}
		
		/// <summary>
		/// row counts from the start of the current window, not from the first feature.
		/// </summary>
		public int getShapeID(int row)
		{
            
			return (int)m_shapes[row+m_first_row];
		}
		
		public int getFeaturesCount()
		{
			return m_num_of_features;
		}
		/// <summary>
		/// Maps a canvas item id to a table of field name to field text for its feature; an id with
		/// no feature returns null.
		/// </summary>
		public Hashtable getDataRowOfShape(int sh_indx)
		{
			int indx=m_item_features.Contains(sh_indx)?(int)m_item_features[sh_indx]:-1;
			if(indx<0||indx>=m_num_of_features) return null;
					
			IntPtr feature_h=getFeature(indx);
					
			DataTable tab=m_ds.Tables[m_lay_name];
			Hashtable keys_values=new Hashtable();
			for(int fld_indx=0;fld_indx<numFields;fld_indx++)
			{
				string fld_name=tab.Columns[fld_indx+1].ColumnName;
				string field=Api.OGR_F_GetFieldAsString(feature_h,fld_indx);
				keys_values[fld_name]=field;
			}
			Api.OGR_F_Destroy(feature_h);
			return keys_values;
		}

		public int getRowOfShape(int sh_indx)
		{
			
			int indx=m_item_features.Contains(sh_indx)?(int)m_item_features[sh_indx]:-1;
			if(indx<0)
				return -1;
			
			// A position strictly after m_first_row and before m_last_row is already shown, so its
			// row is returned directly.
			if((indx>m_first_row)&&(indx<m_last_row))
				return indx-m_first_row;
			// Otherwise the window is re-centred on the feature: with m_rows_num 4000 and position
			// 5000, the window starts at 3000 and the row returned is 2000.
			int new_first_row=indx-m_rows_num/2;
			if(new_first_row<0) new_first_row=0;
			
			if(readRows(new_first_row,m_rows_num)==true)
				return indx-m_first_row;
			else
				return -1;
		}
	}
}
