/*
 * Keeps a list of registered panels and tracks which one is active. It pushes the active panel's
 * hosted control into a property grid on the control panel.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace WorkSpace
{
	public class WorkSpaceManager
	{
		public ControlsFactory Factory{get{return ctrFactory;}set{ctrFactory = value;}}
		/// <summary>
		/// Controls default to text boxes until a different factory is assigned.
		/// </summary>
		private ControlsFactory ctrFactory = new ControlsFactoryTextBox();
		private ArrayList			m_panels = new ArrayList();
		private WorkSpacePanel m_active_panel = null;
		private Panel m_contrl_panel = null; 

		public WorkSpaceManager(Panel contrl_panel){m_contrl_panel = contrl_panel;}
		public WorkSpacePanel ActivePanel
		{
			get{return m_active_panel;}
			set
			{
				m_active_panel = value;
				// Every registered panel is deselected first, so only the new active panel ends up
				// selected.
				foreach(WorkSpacePanel p in m_panels)
          p.Select(false);
			  m_active_panel.Select(true);
			  // The hosted WSControl is expected at child index 3, so a panel with four or fewer
			  // children has nothing to show.
			  if(m_active_panel.Controls.Count <= 3) return ; 
				// The property grid is assumed to be the control panel's first child.
				PropertyGrid prop_grid = (PropertyGrid)m_contrl_panel.Controls[0];
				WSControl wsctrl = null; 
				try
        {
				  wsctrl = (WSControl)m_active_panel.Controls[3];
				}
				catch {return;} 
        object o = wsctrl.GetProperties();
			  if( o == null) return ; 
			  prop_grid.SelectedObject = o;
			}
		}
		public void Add(WorkSpacePanel panel){m_panels.Add(panel);}
		public void Remove(WorkSpacePanel panel){m_panels.Remove(panel);}
		public ControlsFactory CtrlFactory{get{return ctrFactory;}}
	}
}
