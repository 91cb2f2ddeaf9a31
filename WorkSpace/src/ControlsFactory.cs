/*
 * Abstract source of named controls, with an optional reset hook.
 */
using System.Windows.Forms;

namespace WorkSpace
{
	public abstract class ControlsFactory
	{
		public abstract Control Create(string cntrl_name);
		public virtual void Clear() {}
		protected ControlsFactory()
		{
		}

	}
}
