/*
 * Message arguments carrying which skill-order row raised a UI2UI event.
 */
using MMLib;

namespace BELVOLOR
{
	public class DragSkillEventArgs : MMMessageEventArgs
	{
		public int ItemIndex;

		public DragSkillEventArgs() : base("UI2UI")
		{

		}
	}
}
