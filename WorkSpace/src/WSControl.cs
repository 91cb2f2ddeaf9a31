/*
 * Base user control hosted inside a WorkSpacePanel. Its title lives on the parent panel, and it
 * falls back to "WSControl" when there is no parent. Its properties, save and load hooks do
 * nothing by default and report success.
 */
using System.Data;
using System.Windows.Forms;

namespace WorkSpace
{
	public class WSControl: UserControl
	{
		public string Title{get{WorkSpacePanel p = (WorkSpacePanel)Parent; if(p!=null) return p.Title; else return "WSControl";}
			set{WorkSpacePanel p = (WorkSpacePanel)Parent; if(p!=null) p.Title=value;}}
		public virtual object GetProperties(){return this;}
		/// <summary>
		/// Subclasses override these to store their state in the DataSet under instance_id.
		/// </summary>
		public virtual bool SaveTo(DataSet ds, int instance_id){return true;}
		public virtual bool LoadFrom(DataSet ds, int instance_id){return true;}

	}
}
