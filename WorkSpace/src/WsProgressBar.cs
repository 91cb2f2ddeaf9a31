/*
 * Keeps one shared set of progress readouts, each a status-bar panel that shows a name and a
 * percentage, reached through Instance. setStatusBar must run before Create, which returns the key
 * that Update and Delete take. Three sorted lists hold each bar's panel, progress and name under
 * that same key.
 */
using System;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Windows.Forms;

namespace WorkSpace
{
  public sealed class WsProgressBar
  {
	 private static readonly WsProgressBar instance = new WsProgressBar();
	 private StatusBar			m_status_bar = null;
	 public void setStatusBar(StatusBar sb){m_status_bar = sb;m_status_bar.ShowPanels = true;}

	 private SortedList		m_progress = new SortedList();
	 private SortedList		m_names = new SortedList();
	 private SortedList		m_panels = new SortedList();
	private	WsProgressBar()
	{
	}
	public int Create(string name)
	{
		StatusBarPanel panel = new StatusBarPanel();
		panel.BorderStyle = StatusBarPanelBorderStyle.Raised;	
		panel.Text = name + "...1%";
		panel.AutoSize = StatusBarPanelAutoSize.Spring; 
		m_status_bar.Panels.Add(panel); 
		int indx = m_status_bar.Panels.IndexOf(panel); 
		while(m_progress.ContainsKey(indx)) indx++; // after a Delete, a live bar's key can be this panel's index
		m_panels.Add(indx, panel); 
		m_progress.Add(indx, 0); 
		m_names.Add(indx, name); 
		return indx; 
	}
	public int Update(int indx, int steps)
	{
		StatusBarPanel panel = (StatusBarPanel)m_panels[indx];
		// An unknown key has no stored progress, so the unboxing cast throws.
		int progress = (int)m_progress[indx]; 
		progress += steps; 
		m_progress[indx] = progress; 
		string name = (string)m_names[indx];
		panel.Text	= name + "..." + progress + "%";
		// Lets the status bar repaint while the caller's work holds the UI thread; progress is not
		// capped at 100.
		Application.DoEvents();
		return progress; 
	}
	public bool	Delete(int indx)
	{
		if(m_progress.ContainsKey(indx)==false) return false; 
		m_progress.Remove(indx);
		m_names.Remove(indx); 
		m_status_bar.Panels.Remove((StatusBarPanel)m_panels[indx]);
		m_panels.Remove(indx);
	  return true; 
	}
	public static WsProgressBar Instance
	{
		  get 
		  {
				return instance;
		  }
	}
  }
}
