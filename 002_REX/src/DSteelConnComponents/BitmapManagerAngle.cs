using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using REX.Common.Engine.Controls;
using REX.DSteelConnBeamData;

namespace REX.DSteelConnComponents
{
	/// <summary>
	/// The angle editor's pictures: the sketch of one side's angle, chosen by its joints to the main
	/// member and to the beam and by its position (over or under), and the image combos of those
	/// three choices and of the bolt size (old codes). The codes with weld/bolt choices (Eurocode
	/// 2004 editions, PN03200) use the first image list, the other codes the second.
	/// Combo images: 0-1 joint to the main member (weld, bolt), 2-3 joint to the beam, 4-5 position
	/// (over, under), 6-7 bolt size (M16, M12) where given, else 4-5.
	/// </summary>
	class BitmapManagerAngle
	{
		PictureBox m_Picture;
		Data m_Data;
		Data.AngleParams m_Angle;

		string[] m_Img;
		string[] m_ImgOldCode;
		string[] m_Combos;
		Data.JointCodeNumber m_Code;

		private ResourceManager m_ResourceManager;

		const int combos_size = 6;

		public BitmapManagerAngle(PictureBox m_Pict, string[] img, string[] imgOldCode, string[] combos, ResourceManager ResourceManager, Data.JointCodeNumber code)
		{
			m_Picture = m_Pict;
			m_Img = img;
			m_ImgOldCode = imgOldCode;
			if (combos.Length < combos_size)
				throw new Exception("I expected image list length: " + combos_size + ", but the length I have is: " + combos.Length);
			m_Combos = combos;
			m_ResourceManager = ResourceManager;
			m_Code = code;
		}

		public void Initialize(ref ComboBoxImage main, ref ComboBoxImage beam, ref ComboBoxImage position, ref ComboBoxImage cm66,
			Data data, Data.AngleParams angle)
		{
			m_Data = data;
			m_Angle = angle;

			Fill(main, 0, 1);
			Fill(beam, 2, 3);
			Fill(position, 4, 5);
			if (m_Combos.Length >= 8)
				Fill(cm66, 6, 7);
			else
				Fill(cm66, 4, 5);
		}

		private void Fill(ComboBoxImage combo, int first, int second)
		{
			combo.Items.Clear();
			combo.ImageList.ImageSize = new Size(55, 55);
			combo.ImageList.Images.Clear();
			combo.ImageList.Images.Add((Bitmap)m_ResourceManager.GetObject(m_Combos[first]));
			combo.ImageList.Images.Add((Bitmap)m_ResourceManager.GetObject(m_Combos[second]));
			combo.Items.Add(new ImageComboItem(0));
			combo.Items.Add(new ImageComboItem(1));
		}

		public void ChangeCode(Data.JointCodeNumber code)
		{
			m_Code = code;
		}

		private bool IsNewCode
		{
			get
			{
				return m_Code == Data.JointCodeNumber.EURO2004 || m_Code == Data.JointCodeNumber.EURO2004_POL
					|| m_Code == Data.JointCodeNumber.EURO2004_FRA || m_Code == Data.JointCodeNumber.EURO2004_SWE
					|| m_Code == Data.JointCodeNumber.PN03200;
			}
		}

		/// <summary>
		/// New codes: picture (joint to main bolted ? 4 : 0) + (joint to beam bolted ? 2 : 0) +
		/// (under ? 1 : 0) of the first list; old codes: (under ? 1 : 0) of the second list. An
		/// index past a short list takes the list's last picture.
		/// </summary>
		public void ManageBitmaps()
		{
			int under = m_Angle.position == Data.Position.UNDER ? 1 : 0;
			string[] list;
			int index;
			if (IsNewCode)
			{
				list = m_Img;
				index = (m_Angle.joint2main == Data.FixType.bolted ? 4 : 0) + (m_Angle.joint2beam == Data.FixType.bolted ? 2 : 0) + under;
			}
			else
			{
				list = m_ImgOldCode;
				index = under;
			}
			if (list == null || list.Length == 0)
				return;
			m_Picture.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(list[Math.Min(index, list.Length - 1)]);
		}
	}
}
