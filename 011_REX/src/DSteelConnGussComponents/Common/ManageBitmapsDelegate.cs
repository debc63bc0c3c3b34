using System.Windows.Forms;

namespace REX.DSteelConnGussComponents.Common
{
	/// <summary>Redraws a page's picture box from the data (alternative: the picture variant of a code).</summary>
	public delegate void ManageBitmapsDelegate(PictureBox pictureBox, bool alternative);
}
