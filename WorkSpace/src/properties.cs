/*
 * Editable file-name property. Creating its editor control opens a file dialog right away and
 * stores the chosen path.
 */
using System.Windows.Forms;

namespace WorkSpace
{
	public class FileNamePropertyControl  : UserControl
	{
		private FileNameProperty	m_file_name;
    public FileNamePropertyControl(FileNameProperty p)
		{
			m_file_name = p;
			OpenFileDialog dlg = new OpenFileDialog();  
			dlg.Filter = m_file_name.Filter; 
			dlg.ShowDialog();  
			string file_name = dlg.FileName; 
			dlg.Dispose();
			// Cancelling gives an empty name and keeps the previous path.
			if(file_name.Length==0) return; 
		  m_file_name.Name = file_name; 
		}
	}

	public class FileNameProperty  : VisiEditableProperty
	{
	 private string m_file_name;
	 /// <summary>
	 /// The default filter shows every file.
	 /// </summary>
	 private string m_filter = "All files |*"; 
	 public string Filter{get{return m_filter;}set{m_filter = value;}}
	 public string Name{get{return m_file_name;}set{m_file_name = value;}}
	 /// <summary>
	 /// Returns the stored path, which is null until a file has been chosen.
	 /// </summary>
	 public override string ToString(){return m_file_name;}
   public override Control createControl(){return new FileNamePropertyControl(this);}
	}
}
