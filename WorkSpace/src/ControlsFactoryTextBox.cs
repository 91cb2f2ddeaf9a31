/*
 * Makes a RichTextBox whose starting text is the name passed to Create.
 */
using System.Windows.Forms;

namespace WorkSpace
{
	public class ControlsFactoryTextBox : ControlsFactory
	{
		public override Control Create(string cntrl_name)
		{
			RichTextBox	text_box = new RichTextBox();
			text_box.Text = cntrl_name;
			return text_box;
		}
	}
}
