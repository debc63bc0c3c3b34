using System.Windows.Forms;
using REX.Common;
using REX.Controls.Forms;
using REX.DSteelConnColumnC.DData;

namespace REX.DSteelConnColumnC.Resources.Dialogs
{
	/// <summary>
	/// The column page: its sketch shows the column on the footing of the chosen type.
	/// </summary>
	public class UsrCtrlColumn : REXExtensionControl
	{
		private REXPictureBox pictureBox;

		public UsrCtrlColumn(REXExtension Ext)
			: base(Ext)
		{
			pictureBox = new REXPictureBox();
			pictureBox.Name = "pictureBox";
			pictureBox.Dock = DockStyle.Fill;
			pictureBox.BackColor = System.Drawing.Color.White;
			pictureBox.BorderStyle = BorderStyle.FixedSingle;
			Controls.Add(pictureBox);
			Name = "UsrCtrlColumn";
		}

		/// <summary>
		/// Redraws the sketch for the footing type in the data (the footing page calls it when the type changes).
		/// </summary>
		public void SetProperPicture()
		{
			switch (((Extension)ThisExtension).Data.fType.spreadType)
			{
				case Data.FootingTypeParams.SpreadFootingType.rect_cross_sect:
					pictureBox.Image = Properties.Resources.BMP_Column_Rect;
					break;
				case Data.FootingTypeParams.SpreadFootingType.abrupt_changes_height:
					pictureBox.Image = Properties.Resources.BMP_Column_Stepped;
					break;
				case Data.FootingTypeParams.SpreadFootingType.tapered:
					pictureBox.Image = Properties.Resources.BMP_Column_Sloped;
					break;
			}
		}
	}
}
