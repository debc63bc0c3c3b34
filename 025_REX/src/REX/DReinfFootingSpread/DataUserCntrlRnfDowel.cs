using System.IO;

namespace REX.DReinfFootingSpread
{
	partial class Data
	{
		public partial class UserCntrlRnfDowel
		{
			/// <summary>
			/// Reads back what Save wrote, in the same order; lengths are scaled by ImpToMetric and the
			/// cover choice is read from version 6 on, as for the other pages.
			/// </summary>
			public void Load(BinaryReader Data)
			{
				Cntrl_ComboRebar = Data.ReadInt32();
				Cntrl_ComboSteel = Data.ReadInt32();
				Cntrl_ComboHookTop = Data.ReadInt32();
				Cntrl_ComboHookBot = Data.ReadInt32();
				Cntrl_ComboTypeBars = Data.ReadInt32();
				Cntrl_FamilesRebar = Data.ReadString();
				Cntrl_FamilesSteel = Data.ReadString();
				Cntrl_FamilesHookTop = Data.ReadString();
				Cntrl_FamilesHookBot = Data.ReadString();
				TypeReinf = Data.ReadInt32();
				NumberB = Data.ReadInt32();
				NumberL = Data.ReadInt32();
				CountC = Data.ReadInt32();
				CountCol = Data.ReadDouble();
				CountFoot = Data.ReadDouble();
				Cover = Data.ReadDouble() * REX.DReinfFootingSpread.Data.ImpToMetric;
				LengthCol = Data.ReadDouble() * REX.DReinfFootingSpread.Data.ImpToMetric;
				LengthFoot = Data.ReadDouble() * REX.DReinfFootingSpread.Data.ImpToMetric;
				CheckInit = Data.ReadBoolean();
				if (m_Data.VersionData >= 6)
				{
					Cntrl_ComboCover = Data.ReadInt32();
					Cntrl_FamiliesCover = Data.ReadString();
				}
			}
		}
	}
}
