namespace REX.DSteelConnBeamData
{
	public partial class Data
	{
		/// <summary>The part editor a UsrCtrlAngles page holds.</summary>
		public enum DialogType
		{
			angle,
			plate,
			seat,
			weld,
			sb_weld,
			stiffener,
			bracket,
			angle_bolts,
			plate_bolts,
			stiff_bolts,
			seat_bolts,
			bracket_bolts,
		}

		/// <summary>The side of the joint a part is on: the left beam, the main member, the right beam.</summary>
		public enum Side
		{
			left,
			main,
			right,
		}

		/// <summary>How a part is fixed to a member. The spellings that mean the same share one value (the
		/// seat editor names welded filled and bolted anchor, and takes its combo's index as the value).</summary>
		public enum FixType
		{
			welded = 0,
			weld = welded,
			WELD = welded,
			filled = welded,
			bolted = 1,
			BOLT = bolted,
			anchor = bolted,
			no = 2,
			packed = 3,
		}

		/// <summary>A part's position: an angle over or under the beam, a seat's leg to the left or right
		/// (the angle editor takes its combo's index as the position: 0 over, 1 under).</summary>
		public enum Position
		{
			left = 0,
			right = 1,
			OVER = 0,
			UNDER = 1,
		}

		public enum WeldType
		{
			fillet,
			butt,
		}

		public enum ShearPortionType
		{
			unthreaded,
			threaded,
		}

		/// <summary>The design code of the joint (the analysis host's joint code).</summary>
		public enum JointCodeNumber
		{
			CM66,
			EURO,
			EURO2004,
			EURO2004_POL,
			EURO2004_FRA,
			EURO2004_SWE,
			PN03200,
		}

		/// <summary>
		/// The beam-to-girder joint's types: the index of its picture and its combo picture
		/// (BitmapManagerSelection: 22 of each).
		/// </summary>
		public enum ElemTypeG
		{
			r_angles_web,
			r_plates_web,
			r_stiff_short,
			r_stiff_long,
			r_seats,
			r_seats_angles,
			r_seats_plates,
			l_angles_r_angles_web,
			l_stiff_short_r_stiff_short,
			l_stiff_short_r_stiff_long,
			l_stiff_long_r_stiff_short,
			l_stiff_long_r_stiff_long,
			l_seats_r_seats,
			l_seats_r_seats_angles,
			l_seats_angles_r_seats,
			l_seats_angles_r_seats_angles,
			l_plates_r_plates_web,
			r_angles_flange,
			r_plates,
			l_seats_plates_r_seats_plates,
			l_seats_plates_r_seats,
			l_seats_r_seats_plates,
		}

		/// <summary>
		/// The beam-to-column joint's types: the index of its picture and of its combo picture
		/// (B2C BitmapManagerSelection: 30 of each; the seat types' L/T pairs sit side by side).
		/// </summary>
		public enum ElemTypeC
		{
			angles_web,
			angles_flange,
			plates_web,
			plates_flange,
			lseats_web,
			lseats_flange,
			tseats_web,
			tseats_flange,
			angles_lseats_web,
			angles_lseats_flange,
			angles_tseats_web,
			angles_tseats_flange,
			angles_brackets_web,
			angles_brackets_flange,
			plates_lseats_web,
			plates_lseats_flange,
			plates_tseats_web,
			plates_tseats_flange,
			plates_brackets_web,
			plates_brackets_flange,
			angles_web_left,
			plates_web_left,
			lseats_web_left,
			tseats_web_left,
			angles_lseats_web_left,
			angles_tseats_web_left,
			angles_brackets_web_left,
			plates_lseats_web_left,
			plates_tseats_web_left,
			plates_brackets_web_left,
		}
	}
}
