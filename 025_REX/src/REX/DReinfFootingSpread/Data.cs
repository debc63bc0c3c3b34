/*
 * Holds and persists a spread-footing reinforcement extension's state: settings for bottom mesh,
 * top mesh, dowels and stirrups, footing geometry, a catalog of bars, hooks and covers, and
 * parametric and arbitrary reinforcement. OnSave writes the parts in one order. OnLoad reads them
 * back behind version gates into fresh objects that, on later loads outside client mode, must
 * equal the current ones before they replace them. The statics VersionLoad and ImpToMetric steer
 * the nested Load methods and equality operators. Each settings block's SetDefault clamps its
 * lengths from Data.Cover and GeomData, then resolves names and indices through SetRebar,
 * SetParameter, SetHook and SetCover.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Collections.ObjectModel;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Geometry;
using REX.Common.Revit.Parameters;
using REX.Common.Structural;
using REX.Common.Structural.Concrete;
using REX.Common.Reinforcement;
using REX.Controls.Forms;
using REX.Geometry;
using Autodesk.Revit.DB.Structure;


namespace REX.DReinfFootingSpread
{
	// The main data structure for the extension
	//
	// File containing all info about extension data that need to be saved in the project file.
	//   * every variable defined by user in every dialog.
	//   * user defined parameters.
	//   * default data.
	//   * any data related to dynamic model.
	//   * any data related to options - heavy data - not save on project save, but is required if option available.
	//
	// Note the file must contain the version number for Load functionality to perform securely.

	partial class Data : REXData, IREXRevitData
	{
		#region private static variables
		/// <summary>
		/// Scale applied to every length read from a stream, shared by all instances and nested
		/// classes. OnLoad sets it to 0.3048 for data versions before 3 and to 1.0 from version 3
		/// on, so a stored 2.0 loads as 0.6096 only in the old format.
		/// </summary>
		public static double ImpToMetric = 1.0;	//m

		#endregion

		#region class UserCntrl

		/// <summary>
		/// Contract for each dialog's settings block. Data.OnSave calls Save and Data.OnLoad calls
		/// Load on every block in the same order, so each implementation's Load must consume
		/// exactly the bytes its Save wrote, in the same order, or every later field in the stream
		/// shifts.
		/// </summary>
		public interface UserCntrl
		{
			void Clear();
			void SetDefault();
			void Save(BinaryWriter Data);
			void Load(BinaryReader Data);
		}
		#endregion

		#region class UserCntrlGeom

		/// <summary>
		/// Settings block with no fields. Save writes nothing and Load reads nothing, so it
		/// occupies no bytes between the header values and the bottom-mesh block, even though
		/// OnSave and OnLoad call it.
		/// </summary>
		public class UserCntrlGeom : UserCntrl
		{
			/// <summary>
			/// Owning Data, or null when built with the parameterless constructor; no member here
			/// reads it.
			/// </summary>
			private Data m_Data;

			public UserCntrlGeom()
			{
				Clear();
				m_Data = null;
			}

			public UserCntrlGeom(Data Data)
			{
				Clear();
				m_Data = Data;
			}

			public void Clear()
			{
			}

			public void SetDefault()
			{
			}

			public void Save(BinaryWriter Data)
			{
			}

			public void Load(BinaryReader Data)
			{
			}

			/// <summary>
			/// Returns false only when exactly one side is null. With no fields to compare, any two
			/// non-null instances are equal, as are two nulls.
			/// </summary>
			public static bool operator ==(UserCntrlGeom cntr1, UserCntrlGeom cntr2)
			{
				if ((object)cntr1 != null && (object)cntr2 == null)
				{
					return false;
				}

				if ((object)cntr2 != null && (object)cntr1 == null)
				{
					return false;
				}

				return true;
			}

			/// <summary>
			/// Defined as the negation of ==, so null handling follows the rules of that operator.
			/// </summary>
			public static bool operator !=(UserCntrlGeom cntr1, UserCntrlGeom cntr2)
			{
				if (cntr1 == cntr2)
				{
					return false;
				}
				else
				{
					return true;
				}
			}

			/// <summary>
			/// Equals and GetHashCode keep object's reference-based behaviour, so collection
			/// lookups and dictionary keys do not use the comparison that == performs.
			/// </summary>
			public override bool Equals(object obj)
			{
				return base.Equals(obj);
			}

			public override int GetHashCode()
			{
				return base.GetHashCode();
			}
		}
		#endregion

		#region class UserControlsRnfBot

		/// <summary>
		/// Settings of the bottom reinforcement layer, with a Long and a Width bar set. The
		/// integers and strings record the user's catalog choices, SetDefault resolves the REX
		/// objects from them, and the doubles are cover and spacing lengths.
		/// </summary>
		public class UserCntrlRnfBot : UserCntrl
		{
			/// <summary>
			/// List positions of the choices. The lookup helpers fall back to them only when the
			/// matching name string finds nothing in the InfoData catalogs.
			/// </summary>
			public int Cntrl_ComboRebarLong;
			public int Cntrl_ComboSteelLong;
			public int Cntrl_ComboHookLong;
			public int Cntrl_ComboRebarWidth;
			public int Cntrl_ComboSteelWidth;
			public int Cntrl_ComboHookWidth;
			public int Cntrl_ComboCover;
			public int Cntrl_ComboCoverl;
			public int Cntrl_ComboCoverb;
			/// <summary>
			/// Names of the chosen catalog items. SetRebar, SetHook, SetParameter and SetCover try
			/// these first, and SetParameter may overwrite the steel and rebar names through its
			/// ref arguments.
			/// </summary>
			public string Cntrl_FamilesRebarLong;
			public string Cntrl_FamilesSteelLong;
			public string Cntrl_FamilesHookLong;
			public string Cntrl_FamilesRebarWidth;
			public string Cntrl_FamilesSteelWidth;
			public string Cntrl_FamilesHookWidth;
			public string Cntrl_FamiliesCover;
			public string Cntrl_FamiliesCoverl;
			public string Cntrl_FamiliesCoverb;

			/// <summary>
			/// Catalog objects resolved by SetDefault. Save does not write them and Load leaves
			/// them untouched, so a freshly loaded block keeps them null until SetDefault runs,
			/// while == still compares them.
			/// </summary>
			public REXBar RebarLong;
			public REXBar RebarWidth;
			public REXHook HookLong;
			public REXHook HookWidth;
			public REXBarParam ParamLong;
			public REXBarParam ParamWidth;
			public REXCover NewCover;
			public REXCover NewCoverl;
			public REXCover NewCoverb;
			
			/// <summary>
			/// SetDefault checks Cover against CoverMax, Coverl and Coverb against the spacing
			/// maxima, and Spacel and Spaceb against SpacelMax and SpacebMax, and resets any value
			/// outside its range.
			/// </summary>
			public double Cover;
			public double Coverl;
			public double Coverb;
			public double Spacel;
			public double Spaceb;

			/// <summary>
			/// Owning Data. SetDefault's body, the range properties and Load all read it. Load and
			/// the Min properties dereference it without a check, so only instances built with the
			/// Data constructor may load or be queried for minima.
			/// </summary>
			private Data m_Data;

			/// <summary>
			/// Clear runs before m_Data is assigned, so Clear touches only this object's own
			/// fields.
			/// </summary>
			public UserCntrlRnfBot()
			{
				Clear();
				m_Data = null;
			}

			public UserCntrlRnfBot(Data Data)
			{
				Clear();
				m_Data = Data;
			}

			/// <summary>
			/// Zero lengths lie below any positive Data.Cover, so the next SetDefault replaces each
			/// of them with its default.
			/// </summary>
			public void Clear()
			{
				Cntrl_ComboRebarLong = 0;
				Cntrl_ComboSteelLong = 0;
				Cntrl_ComboHookLong = 0;
				Cntrl_ComboRebarWidth = 0;
				Cntrl_ComboSteelWidth = 0;
				Cntrl_ComboHookWidth = 0;
				Cntrl_ComboCover = 0;
				Cntrl_ComboCoverl = 0;
				Cntrl_ComboCoverb = 0;
				Cntrl_FamilesRebarLong = "";
				Cntrl_FamilesSteelLong = "";
				Cntrl_FamilesHookLong = "";
				Cntrl_FamilesRebarWidth = "";
				Cntrl_FamilesSteelWidth = "";
				Cntrl_FamilesHookWidth = "";
				Cntrl_FamiliesCover = "";
				Cntrl_FamiliesCoverl = "";
				Cntrl_FamiliesCoverb = "";
				RebarLong = null;
				RebarWidth = null;
				HookLong = null;
				HookWidth = null;
				ParamLong = null;
				ParamWidth = null;
				NewCover = null;
				NewCoverl = null;
				NewCoverb = null;
				Cover = 0.0;
				Coverl = 0.0;
				Coverb = 0.0;
				Spacel = 0.0;
				Spaceb = 0.0;
			}

			/// <summary>
			/// Runs the range and catalog pass first. Then, for Revit and Revit MEP interfaces
			/// only, SetDefaultSteel may replace both bars and their parameters with a parameter
			/// whose material name equals DefSteel; other interface types keep the catalog pass
			/// result.
			/// </summary>
			public void SetDefault(REXInterfaceType ItfType, REXUnitsSystemType Units, string DefSteel)
			{
				SetDefault();
				if (ItfType == REXInterfaceType.REXInterfaceTypeREVIT ||
					ItfType == REXInterfaceType.REXInterfaceTypeREVITMEP)
				{
					m_Data.SetDefaultSteel(ref RebarLong, Cntrl_FamilesRebarLong, ref ParamLong, Cntrl_FamilesSteelLong, DefSteel);
					m_Data.SetDefaultSteel(ref RebarWidth, Cntrl_FamilesRebarWidth, ref ParamWidth, Cntrl_FamilesSteelWidth, DefSteel);
				}
			}

			/// <summary>
			/// Does nothing without an owning Data. Otherwise each length outside its range is
			/// reset. For example, with Data.Cover 0.01, L_Bottom 2.0 and B_Bottom 1.5, SpacelMax
			/// is 1.0, so a Spacel of 0 fails the 0.02 lower bound and becomes 1.5 / 15 = 0.1.
			/// </summary>
			public void SetDefault()
			{
				if (null != m_Data)
				{
					// Cover must lie in [Data.Cover, CoverMax]; a value outside that range is
					// replaced by twice the base cover, e.g. 0.02 for a base of 0.01.
					if (Cover < m_Data.Cover || Cover > CoverMax)
					{
						Cover = (2.0 * m_Data.Cover);
					}
					// Coverl is bounded by SpacelMax and Coverb by SpacebMax, the same values that
					// CoverlMax and CoverbMax return.
					if (Coverl < m_Data.Cover || Coverl > SpacelMax)
					{
						Coverl = (2.0 * m_Data.Cover);
					}
					if (Coverb < m_Data.Cover || Coverb > SpacebMax)
					{
						Coverb = (2.0 * m_Data.Cover);
					}
					// The spacing in one direction defaults from the other footing dimension:
					// Spacel from B_Bottom / 15 and Spaceb from L_Bottom / 15. The upper bounds
					// come from L_Bottom and B_Bottom respectively.
					if (Spacel < (2.0 * m_Data.Cover) || Spacel > SpacelMax)
					{
						Spacel = m_Data.GeomData.B_Bottom / 15.0;
					}
					if (Spaceb < (2.0 * m_Data.Cover) || Spaceb > SpacebMax)
					{
						Spaceb = m_Data.GeomData.L_Bottom / 15.0;
					}
					// Bars are resolved before their parameters because SetParameter searches the
					// resolved bar's parameter list. The ref overload may also rewrite the steel
					// name, steel index and rebar name stored in this object.
					RebarLong = m_Data.SetRebar(Cntrl_FamilesRebarLong, Cntrl_ComboRebarLong);
					RebarWidth = m_Data.SetRebar(Cntrl_FamilesRebarWidth, Cntrl_ComboRebarWidth);
					HookLong = m_Data.SetHook(Cntrl_FamilesHookLong, Cntrl_ComboHookLong);
					HookWidth = m_Data.SetHook(Cntrl_FamilesHookWidth, Cntrl_ComboHookWidth);
					ParamLong = m_Data.SetParameter(RebarLong, ref Cntrl_FamilesSteelLong, ref Cntrl_ComboSteelLong, ref Cntrl_FamilesRebarLong);
					ParamWidth = m_Data.SetParameter(RebarWidth, ref Cntrl_FamilesSteelWidth, ref Cntrl_ComboSteelWidth, ref Cntrl_FamilesRebarWidth);
					// NewCover is resolved only while it is null, so a cover set earlier survives
					// repeated SetDefault calls. NewCoverl and NewCoverb are resolved afresh on
					// every call.
					if (NewCover == null)
					{
						NewCover = m_Data.SetCover(Cntrl_FamiliesCover, Cntrl_ComboCover);
					}
					NewCoverl = m_Data.SetCover(Cntrl_FamiliesCoverl, Cntrl_ComboCoverl);
					// With no cover name stored, the cover is chosen by distance instead. GetCover
					// returns the catalog cover whose distance lies within 0.0005 of Coverl, or
					// null when none matches or Coverl is not positive.
					if (Cntrl_FamiliesCoverl == "")
					{
						NewCoverl = m_Data.GetCover(m_Data.InfoData.CollectionReinfCover, Coverl);
					}
					NewCoverb = m_Data.SetCover(Cntrl_FamiliesCoverb, Cntrl_ComboCoverb);
					if (Cntrl_FamiliesCoverb == "")
					{
						NewCoverb = m_Data.GetCover(m_Data.InfoData.CollectionReinfCover, Coverb);
					}
				}
			}

			/// <summary>
			/// Writes six ints, six strings, five doubles, then the three cover indices and the
			/// three cover names. Load always reads the first seventeen values and reads the last
			/// six only when the owning data version is at least 6.
			/// </summary>
			public void Save(BinaryWriter Data)
			{
				Data.Write(Cntrl_ComboRebarLong);
				Data.Write(Cntrl_ComboSteelLong);
				Data.Write(Cntrl_ComboHookLong);
				Data.Write(Cntrl_ComboRebarWidth);
				Data.Write(Cntrl_ComboSteelWidth);
				Data.Write(Cntrl_ComboHookWidth);
				Data.Write(Cntrl_FamilesRebarLong);
				Data.Write(Cntrl_FamilesSteelLong);
				Data.Write(Cntrl_FamilesHookLong);
				Data.Write(Cntrl_FamilesRebarWidth);
				Data.Write(Cntrl_FamilesSteelWidth);
				Data.Write(Cntrl_FamilesHookWidth);
				Data.Write(Cover);
				Data.Write(Coverl);
				Data.Write(Coverb);
				Data.Write(Spacel);
				Data.Write(Spaceb);
				Data.Write(Cntrl_ComboCover);
				Data.Write(Cntrl_ComboCoverl);
				Data.Write(Cntrl_ComboCoverb);
				Data.Write(Cntrl_FamiliesCover);
				Data.Write(Cntrl_FamiliesCoverl);
				Data.Write(Cntrl_FamiliesCoverb);
			}

			public void Load(BinaryReader Data)
			{
				Cntrl_ComboRebarLong = Data.ReadInt32();
				Cntrl_ComboSteelLong = Data.ReadInt32();
				Cntrl_ComboHookLong = Data.ReadInt32();
				Cntrl_ComboRebarWidth = Data.ReadInt32();
				Cntrl_ComboSteelWidth = Data.ReadInt32();
				Cntrl_ComboHookWidth = Data.ReadInt32();
				Cntrl_FamilesRebarLong = Data.ReadString();
				Cntrl_FamilesSteelLong = Data.ReadString();
				Cntrl_FamilesHookLong = Data.ReadString();
				Cntrl_FamilesRebarWidth = Data.ReadString();
				Cntrl_FamilesSteelWidth = Data.ReadString();
				Cntrl_FamilesHookWidth = Data.ReadString();
				// Lengths are multiplied by the static scale that OnLoad chose for this file's
				// version; the factor is 1.0 for version 3 and later.
				Cover = Data.ReadDouble() * REX.DReinfFootingSpread.Data.ImpToMetric;
				Coverl = Data.ReadDouble() * REX.DReinfFootingSpread.Data.ImpToMetric;
				Coverb = Data.ReadDouble() * REX.DReinfFootingSpread.Data.ImpToMetric;
				Spacel = Data.ReadDouble() * REX.DReinfFootingSpread.Data.ImpToMetric;
				Spaceb = Data.ReadDouble() * REX.DReinfFootingSpread.Data.ImpToMetric;
				// Cover selections exist only from data version 6, so older streams end this block
				// after Spaceb and the cover fields keep their cleared values.
				if (m_Data.VersionData >= 6)
				{
					Cntrl_ComboCover = Data.ReadInt32();
					Cntrl_ComboCoverl = Data.ReadInt32();
					Cntrl_ComboCoverb = Data.ReadInt32();
					Cntrl_FamiliesCover = Data.ReadString();
					Cntrl_FamiliesCoverl = Data.ReadString();
					Cntrl_FamiliesCoverb = Data.ReadString();
				}
			}

			/// <summary>
			/// Upper bound for Cover: half the footing depth, taken from Hadd or from H when Hadd
			/// is zero, and never below twice the base cover. H 0.6 with Hadd 0 gives 0.3; H 0.03
			/// with base cover 0.01 gives a half of 0.015, which is raised to 0.02. Returns 0
			/// without an owning Data.
			/// </summary>
			public double CoverMax
			{
				get
				{
					double MaxVal = 0.0;
					if (null != m_Data)
					{
						double DimZ = m_Data.GeomData.Hadd;
						if (DimZ == 0.0)
						{
							DimZ = m_Data.GeomData.H;
						}
						MaxVal = DimZ / 2.0;
						if (MaxVal < (2.0 * m_Data.Cover))
						{
							MaxVal = (2.0 * m_Data.Cover);
						}
					}
					return MaxVal;
				}
			}

			/// <summary>
			/// Same value as SpacelMax, which SetDefault also uses to bound Coverl.
			/// </summary>
			public double CoverlMax
			{
				get
				{
					return SpacelMax;
				}
			}

			public double CoverbMax
			{
				get
				{
					return SpacebMax;
				}
			}

			/// <summary>
			/// Half of B_Bottom, floored at twice the base cover, or 0 with no owning Data;
			/// B_Bottom 1.5 gives 0.75.
			/// </summary>
			public double SpacebMax
			{
				get
				{
					double MaxVal = 0.0;
					if (null != m_Data)
					{
						MaxVal = m_Data.GeomData.B_Bottom / 2.0;
						if (MaxVal < (2.0 * m_Data.Cover))
						{
							MaxVal = (2.0 * m_Data.Cover);
						}
					}
					return MaxVal;
				}
			}

			/// <summary>
			/// Half of L_Bottom with the same floor; L_Bottom 2.0 gives 1.0.
			/// </summary>
			public double SpacelMax
			{
				get
				{
					double MaxVal = 0.0;
					if (null != m_Data)
					{
						MaxVal = m_Data.GeomData.L_Bottom / 2.0;
						if (MaxVal < (2.0 * m_Data.Cover))
						{
							MaxVal = (2.0 * m_Data.Cover);
						}
					}
					return MaxVal;
				}
			}

			/// <summary>
			/// The minima read m_Data without a null check, so they need an owning Data.
			/// </summary>
			public double CoverMin
			{
				get	{ return m_Data.Cover; }
			}

			public double CoverlMin
			{
				get { return m_Data.Cover; }
			}

			public double CoverbMin
			{
				get { return m_Data.Cover; }
			}

			/// <summary>
			/// Spacing minima are twice the base cover, the same lower bound that SetDefault
			/// applies.
			/// </summary>
			public double SpacebMin
			{
				get { return m_Data.Cover * 2; }
			}

			public double SpacelMin
			{
				get { return m_Data.Cover * 2; }
			}

			/// <summary>
			/// Checks the listed fields one by one and returns false at the first difference.
			/// Integers and strings must match exactly, the resolved objects are compared with
			/// their types' != operators, and lengths may differ by up to
			/// REXGeometry.EpsilonLength. Steel indices, steel names and the resolved cover objects
			/// take no part. Two nulls are equal; null against non-null is not.
			/// </summary>
			public static bool operator ==(UserCntrlRnfBot cntr1, UserCntrlRnfBot cntr2)
			{
				if ((object)cntr1 != null && (object)cntr2 != null)
				{
					if (cntr1.Cntrl_ComboRebarLong != cntr2.Cntrl_ComboRebarLong)
					{
						return false;
					}
					if (cntr1.Cntrl_ComboHookLong != cntr2.Cntrl_ComboHookLong)
					{
						return false;
					}
					if (cntr1.Cntrl_ComboHookWidth != cntr2.Cntrl_ComboHookWidth)
					{
						return false;
					}
					if (cntr1.Cntrl_ComboRebarWidth != cntr2.Cntrl_ComboRebarWidth)
					{
						return false;
					}
					if (cntr1.Cntrl_FamilesHookLong != cntr2.Cntrl_FamilesHookLong)
					{
						return false;
					}
					if (cntr1.Cntrl_FamilesHookWidth != cntr2.Cntrl_FamilesHookWidth)
					{
						return false;
					}
					if (cntr1.Cntrl_FamilesRebarLong != cntr2.Cntrl_FamilesRebarLong)
					{
						return false;
					}
					if (cntr1.Cntrl_FamilesRebarWidth != cntr2.Cntrl_FamilesRebarWidth)
					{
						return false;
					}
					if (cntr1.HookLong != cntr2.HookLong)
					{
						return false;
					}
					if (cntr1.HookWidth != cntr2.HookWidth)
					{
						return false;
					}
					if (cntr1.RebarLong != cntr2.RebarLong)
					{
						return false;
					}
					if (cntr1.RebarWidth != cntr2.RebarWidth)
					{
						return false;
					}
					if (cntr1.ParamLong != cntr2.ParamLong)
					{
						return false;
					}
					if (cntr1.ParamWidth != cntr2.ParamWidth)
					{
						return false;
					}
					if (System.Math.Abs(cntr1.Spaceb - cntr2.Spaceb) > REXGeometry.EpsilonLength)
					{
						return false;
					}
					if (System.Math.Abs(cntr1.Spacel - cntr2.Spacel) > REXGeometry.EpsilonLength)
					{
						return false;
					}
					if (System.Math.Abs(cntr1.Cover - cntr2.Cover) > REXGeometry.EpsilonLength)
					{
						return false;
					}
					if (System.Math.Abs(cntr1.Coverb - cntr2.Coverb) > REXGeometry.EpsilonLength)
					{
						return false;
					}
					if (System.Math.Abs(cntr1.Coverl - cntr2.Coverl) > REXGeometry.EpsilonLength)
					{
						return false;
					}
					// Cover selection fields are compared only when the static VersionLoad is 6 or
					// more, so the result depends on the version of the Data most recently
					// constructed or loaded.
					if (VersionLoad >= 6.0)
					{
						if (cntr1.Cntrl_ComboCover != cntr2.Cntrl_ComboCover)
						{
							return false;
						}
						if (cntr1.Cntrl_ComboCoverl != cntr2.Cntrl_ComboCoverl)
						{
							return false;
						}
						if (cntr1.Cntrl_ComboCoverb != cntr2.Cntrl_ComboCoverb)
						{
							return false;
						}
						if (cntr1.Cntrl_FamiliesCover != cntr2.Cntrl_FamiliesCover)
						{
							return false;
						}
						if (cntr1.Cntrl_FamiliesCoverl != cntr2.Cntrl_FamiliesCoverl)
						{
							return false;
						}
						if (cntr1.Cntrl_FamiliesCoverb != cntr2.Cntrl_FamiliesCoverb)
						{
							return false;
						}
					}
				}

				// Reached when both sides are non-null and every field matched, or when at least
				// one side is null; only the mixed-null cases return false here.
				if ((object)cntr1 != null && (object)cntr2 == null)
				{
					return false;
				}

				if ((object)cntr2 != null && (object)cntr1 == null)
				{
					return false;
				}
		
				return true;
			}

			public static bool operator !=(UserCntrlRnfBot cntr1, UserCntrlRnfBot cntr2)
			{
				if (cntr1 == cntr2)
				{
					return false;
				}
				else
				{
					return true;
				}
			}

			public override bool Equals(object obj)
			{
				return base.Equals(obj);
			}

			public override int GetHashCode()
			{
				return base.GetHashCode();
			}
		}
		#endregion 

		#region class UserControlsRnfTop

		/// <summary>
		/// Settings of the top reinforcement layer. Fields and ranges match the bottom layer, plus
		/// CheckInit, which Save and Load place right after Spaceb, so the byte layouts of the two
		/// classes differ by one boolean.
		/// </summary>
		public class UserCntrlRnfTop : UserCntrl
		{
			public int Cntrl_ComboRebarLong;
			public int Cntrl_ComboSteelLong;
			public int Cntrl_ComboHookLong;
			public int Cntrl_ComboRebarWidth;
			public int Cntrl_ComboSteelWidth;
			public int Cntrl_ComboHookWidth;
			public int Cntrl_ComboCover;
			public int Cntrl_ComboCoverl;
			public int Cntrl_ComboCoverb;
			public string Cntrl_FamilesRebarLong;
			public string Cntrl_FamilesSteelLong;
			public string Cntrl_FamilesHookLong;
			public string Cntrl_FamilesRebarWidth;
			public string Cntrl_FamilesSteelWidth;
			public string Cntrl_FamilesHookWidth;
			public string Cntrl_FamiliesCover;
			public string Cntrl_FamiliesCoverl;
			public string Cntrl_FamiliesCoverb;

			public REXBar RebarLong;
			public REXBar RebarWidth;
			public REXHook HookLong;
			public REXHook HookWidth;
			public REXBarParam ParamLong;
			public REXBarParam ParamWidth;
			public REXCover NewCover;
			public REXCover NewCoverl;
			public REXCover NewCoverb;
			
			public double Cover;
			public double Coverl;
			public double Coverb;
			public double Spacel;
			public double Spaceb;
			/// <summary>
			/// Cleared to false. SetDefault forces it false for trapezoid or unset footings and
			/// otherwise leaves the stored value.
			/// </summary>
			public bool CheckInit;

			private Data m_Data;

			public UserCntrlRnfTop()
			{
				Clear();
				m_Data = null;
			}

			public UserCntrlRnfTop(Data Data)
			{
				Clear();
				m_Data = Data;
			}

			public void Clear()
			{
				Cntrl_ComboRebarLong = 0;
				Cntrl_ComboSteelLong = 0;
				Cntrl_ComboHookLong = 0;
				Cntrl_ComboRebarWidth = 0;
				Cntrl_ComboSteelWidth = 0;
				Cntrl_ComboHookWidth = 0;
				Cntrl_ComboCover = 0;
				Cntrl_ComboCoverl = 0;
				Cntrl_ComboCoverb = 0;
				Cntrl_FamilesRebarLong = "";
				Cntrl_FamilesSteelLong = "";
				Cntrl_FamilesHookLong = "";
				Cntrl_FamilesRebarWidth = "";
				Cntrl_FamilesSteelWidth = "";
				Cntrl_FamilesHookWidth = "";
				Cntrl_FamiliesCover = "";
				Cntrl_FamiliesCoverl = "";
				Cntrl_FamiliesCoverb = "";
				RebarLong = null;
				RebarWidth = null;
				HookLong = null;
				HookWidth = null;
				NewCover = null;
				NewCoverl = null;
				NewCoverb = null;
				ParamLong = null;
				ParamWidth = null;
				Cover = 0.0;
				Coverl = 0.0;
				Coverb = 0.0;
				Spacel = 0.0;
				Spaceb = 0.0;
				CheckInit = false;
			}

			public void SetDefault(REXInterfaceType ItfType, REXUnitsSystemType Units, string DefSteel)
			{
				// Same sequence as the bottom layer: the range and catalog pass, then the DefSteel
				// override for Revit interfaces.
				SetDefault();
				if (ItfType == REXInterfaceType.REXInterfaceTypeREVIT ||
					ItfType == REXInterfaceType.REXInterfaceTypeREVITMEP)
				{
					m_Data.SetDefaultSteel(ref RebarLong, Cntrl_FamilesRebarLong, ref ParamLong, Cntrl_FamilesSteelLong, DefSteel);
					m_Data.SetDefaultSteel(ref RebarWidth, Cntrl_FamilesRebarWidth, ref ParamWidth, Cntrl_FamilesSteelWidth, DefSteel);
				}
			}

			public void SetDefault()
			{
				if (null != m_Data)
				{
					if (Cover < m_Data.Cover || Cover > CoverMax)
					{
						Cover = (2.0 * m_Data.Cover);
					}
					if (Coverl < m_Data.Cover || Coverl > SpacelMax)
					{
						Coverl = (2.0 * m_Data.Cover);
					}
					if (Coverb < m_Data.Cover || Coverb > SpacebMax)
					{
						Coverb = (2.0 * m_Data.Cover);
					}
					if (Spacel < (2.0 * m_Data.Cover) || Spacel > SpacelMax)
					{
						Spacel = m_Data.GeomData.B_Bottom / 15.0;
					}
					if (Spaceb < (2.0 * m_Data.Cover) || Spaceb > SpacebMax)
					{
						Spaceb = m_Data.GeomData.L_Bottom / 15.0;
					}
					// Trapezoid and unset footing types switch the top layer off, overriding a
					// loaded true value.
					if (m_Data.GeomData.typeFooting == TypeFooting.TRAPEZOID ||
						m_Data.GeomData.typeFooting == TypeFooting.NULL)
					{
						CheckInit = false;
					}
					RebarLong = m_Data.SetRebar(Cntrl_FamilesRebarLong, Cntrl_ComboRebarLong);
					RebarWidth = m_Data.SetRebar(Cntrl_FamilesRebarWidth, Cntrl_ComboRebarWidth);
					HookLong = m_Data.SetHook(Cntrl_FamilesHookLong, Cntrl_ComboHookLong);
					HookWidth = m_Data.SetHook(Cntrl_FamilesHookWidth, Cntrl_ComboHookWidth);
					ParamLong = m_Data.SetParameter(RebarLong, ref Cntrl_FamilesSteelLong, ref Cntrl_ComboSteelLong, ref Cntrl_FamilesRebarLong);
					ParamWidth = m_Data.SetParameter(RebarWidth, ref Cntrl_FamilesSteelWidth, ref Cntrl_ComboSteelWidth, ref Cntrl_FamilesRebarWidth);
					if (NewCover == null)
					{
						NewCover = m_Data.SetCover(Cntrl_FamiliesCover, Cntrl_ComboCover);
					}
					NewCoverl = m_Data.SetCover(Cntrl_FamiliesCoverl, Cntrl_ComboCoverl);
					if (Cntrl_FamiliesCoverl == "")
					{
						NewCoverl = m_Data.GetCover(m_Data.InfoData.CollectionReinfCover, Coverl);
					}
					NewCoverb = m_Data.SetCover(Cntrl_FamiliesCoverb, Cntrl_ComboCoverb);
					if (Cntrl_FamiliesCoverb == "")
					{
						NewCoverb = m_Data.GetCover(m_Data.InfoData.CollectionReinfCover, Coverb);
					}
				}
			}

			/// <summary>
			/// Same order as the bottom layer with CheckInit inserted after Spaceb; Load mirrors
			/// this order.
			/// </summary>
			public void Save(BinaryWriter Data)
			{
				Data.Write(Cntrl_ComboRebarLong);
				Data.Write(Cntrl_ComboSteelLong);
				Data.Write(Cntrl_ComboHookLong);
				Data.Write(Cntrl_ComboRebarWidth);
				Data.Write(Cntrl_ComboSteelWidth);
				Data.Write(Cntrl_ComboHookWidth);
				Data.Write(Cntrl_FamilesRebarLong);
				Data.Write(Cntrl_FamilesSteelLong);
				Data.Write(Cntrl_FamilesHookLong);
				Data.Write(Cntrl_FamilesRebarWidth);
				Data.Write(Cntrl_FamilesSteelWidth);
				Data.Write(Cntrl_FamilesHookWidth);
				Data.Write(Cover);
				Data.Write(Coverl);
				Data.Write(Coverb);
				Data.Write(Spacel);
				Data.Write(Spaceb);
				Data.Write(CheckInit);
				Data.Write(Cntrl_ComboCover);
				Data.Write(Cntrl_ComboCoverl);
				Data.Write(Cntrl_ComboCoverb);
				Data.Write(Cntrl_FamiliesCover);
				Data.Write(Cntrl_FamiliesCoverl);
				Data.Write(Cntrl_FamiliesCoverb);
			}

			public void Load(BinaryReader Data)
			{
				Cntrl_ComboRebarLong = Data.ReadInt32();
				Cntrl_ComboSteelLong = Data.ReadInt32();
				Cntrl_ComboHookLong = Data.ReadInt32();
				Cntrl_ComboRebarWidth = Data.ReadInt32();
				Cntrl_ComboSteelWidth = Data.ReadInt32();
				Cntrl_ComboHookWidth = Data.ReadInt32();
				Cntrl_FamilesRebarLong = Data.ReadString();
				Cntrl_FamilesSteelLong = Data.ReadString();
				Cntrl_FamilesHookLong = Data.ReadString();
				Cntrl_FamilesRebarWidth = Data.ReadString();
				Cntrl_FamilesSteelWidth = Data.ReadString();
				Cntrl_FamilesHookWidth = Data.ReadString();
				Cover = Data.ReadDouble() * REX.DReinfFootingSpread.Data.ImpToMetric;
				Coverl = Data.ReadDouble() * REX.DReinfFootingSpread.Data.ImpToMetric;
				Coverb = Data.ReadDouble() * REX.DReinfFootingSpread.Data.ImpToMetric;
				Spacel = Data.ReadDouble() * REX.DReinfFootingSpread.Data.ImpToMetric;
				Spaceb = Data.ReadDouble() * REX.DReinfFootingSpread.Data.ImpToMetric;
				// CheckInit is read before the version-6 cover fields, matching its position in
				// Save.
				CheckInit = Data.ReadBoolean();
				if (m_Data.VersionData >= 6)
				{
					Cntrl_ComboCover = Data.ReadInt32();
					Cntrl_ComboCoverl = Data.ReadInt32();
					Cntrl_ComboCoverb = Data.ReadInt32();
					Cntrl_FamiliesCover = Data.ReadString();
					Cntrl_FamiliesCoverl = Data.ReadString();
					Cntrl_FamiliesCoverb = Data.ReadString();
				}
			}

			public double CoverMax
			{
				get
				{
					double MaxVal = 0.0;
					if (null != m_Data)
					{
						double DimZ = m_Data.GeomData.Hadd;
						if (DimZ == 0.0)
						{
							DimZ = m_Data.GeomData.H;
						}
						MaxVal = DimZ / 2.0;
						if (MaxVal < (2.0 * m_Data.Cover))
						{
							MaxVal = (2.0 * m_Data.Cover);
						}
					}
					return MaxVal;
				}
			}

			public double CoverlMax
			{
				get
				{
					return SpacelMax;
				}
			}

			public double CoverbMax
			{
				get
				{
					return SpacebMax;
				}
			}

			public double SpacebMax
			{
				get
				{
					double MaxVal = 0.0;
					if (null != m_Data)
					{
						MaxVal = m_Data.GeomData.B_Bottom / 2.0;
						if (MaxVal < (2.0 * m_Data.Cover))
						{
							MaxVal = (2.0 * m_Data.Cover);
						}
					}
					return MaxVal;
				}
			}

			public double SpacelMax
			{
				get
				{
					double MaxVal = 0.0;
					if (null != m_Data)
					{
						MaxVal = m_Data.GeomData.L_Bottom / 2.0;
						if (MaxVal < (2.0 * m_Data.Cover))
						{
							MaxVal = (2.0 * m_Data.Cover);
						}
					}
					return MaxVal;
				}
			}

			public double CoverMin
			{
				get { return m_Data.Cover; }
			}
			
			public double CoverlMin
			{
				get { return m_Data.Cover; }
			}

			public double CoverbMin
			{
				get { return m_Data.Cover; }
			}
			
			public double SpacebMin
			{
				get { return m_Data.Cover * 2; }
			}

			public double SpacelMin
			{
				get { return m_Data.Cover * 2; }
			}

			public static bool operator ==(UserCntrlRnfTop cntr1, UserCntrlRnfTop cntr2)
			{
				if ((object)cntr1 != null && (object)cntr2 != null)
				{
					if (cntr1.Cntrl_ComboRebarLong != cntr2.Cntrl_ComboRebarLong)
					{
						return false;
					}
					if (cntr1.Cntrl_ComboHookLong != cntr2.Cntrl_ComboHookLong)
					{
						return false;
					}
					if (cntr1.Cntrl_ComboHookWidth != cntr2.Cntrl_ComboHookWidth)
					{
						return false;
					}
					if (cntr1.Cntrl_ComboRebarWidth != cntr2.Cntrl_ComboRebarWidth)
					{
						return false;
					}
					if (cntr1.Cntrl_FamilesHookLong != cntr2.Cntrl_FamilesHookLong)
					{
						return false;
					}
					if (cntr1.Cntrl_FamilesHookWidth != cntr2.Cntrl_FamilesHookWidth)
					{
						return false;
					}
					if (cntr1.Cntrl_FamilesRebarLong != cntr2.Cntrl_FamilesRebarLong)
					{
						return false;
					}
					if (cntr1.Cntrl_FamilesRebarWidth != cntr2.Cntrl_FamilesRebarWidth)
					{
						return false;
					}
					if (cntr1.HookLong != cntr2.HookLong)
					{
						return false;
					}
					if (cntr1.HookWidth != cntr2.HookWidth)
					{
						return false;
					}
					if (cntr1.RebarLong != cntr2.RebarLong)
					{
						return false;
					}
					if (cntr1.RebarWidth != cntr2.RebarWidth)
					{
						return false;
					}
					if (cntr1.ParamLong != cntr2.ParamLong)
					{
						return false;
					}
					if (cntr1.ParamWidth != cntr2.ParamWidth)
					{
						return false;
					}
					if (System.Math.Abs(cntr1.Spaceb - cntr2.Spaceb) > REXGeometry.EpsilonLength)
					{
						return false;
					}
					if (System.Math.Abs(cntr1.Spacel - cntr2.Spacel) > REXGeometry.EpsilonLength)
					{
						return false;
					}
					if (System.Math.Abs(cntr1.Cover - cntr2.Cover) > REXGeometry.EpsilonLength)
					{
						return false;
					}
					if (System.Math.Abs(cntr1.Coverb - cntr2.Coverb) > REXGeometry.EpsilonLength)
					{
						return false;
					}
					if (System.Math.Abs(cntr1.Coverl - cntr2.Coverl) > REXGeometry.EpsilonLength)
					{
						return false;
					}
					// CheckInit takes part in this comparison, unlike in the bottom-layer
					// comparison.
					if (cntr1.CheckInit != cntr2.CheckInit)
					{
						return false;
					}
					if (VersionLoad >= 6.0)
					{
						if (cntr1.Cntrl_ComboCover != cntr2.Cntrl_ComboCover)
						{
							return false;
						}
						if (cntr1.Cntrl_ComboCoverl != cntr2.Cntrl_ComboCoverl)
						{
							return false;
						}
						if (cntr1.Cntrl_ComboCoverb != cntr2.Cntrl_ComboCoverb)
						{
							return false;
						}
						if (cntr1.Cntrl_FamiliesCover != cntr2.Cntrl_FamiliesCover)
						{
							return false;
						}
						if (cntr1.Cntrl_FamiliesCoverl != cntr2.Cntrl_FamiliesCoverl)
						{
							return false;
						}
						if (cntr1.Cntrl_FamiliesCoverb != cntr2.Cntrl_FamiliesCoverb)
						{
							return false;
						}
					}
				}

				if ((object)cntr1 != null && (object)cntr2 == null)
				{
					return false;
				}

				if ((object)cntr2 != null && (object)cntr1 == null)
				{
					return false;
				}
		
				return true;
			}


			public static bool operator !=(UserCntrlRnfTop cntr1, UserCntrlRnfTop cntr2)
			{
				if (cntr1 == cntr2)
				{
					return false;
				}
				else
				{
					return true;
				}
			}

			public override bool Equals(object obj)
			{
				return base.Equals(obj);
			}

			public override int GetHashCode()
			{
				return base.GetHashCode();
			}
		}
		#endregion 

		#region class UserControlsRnfDowel

		public partial class UserCntrlRnfDowel : UserCntrl
		{
			/// <summary>
			/// Dowel settings: catalog choices for one bar, a top hook, a bottom hook and a cover,
			/// plus counts and anchorage lengths.
			/// </summary>
			public int Cntrl_ComboRebar;
			public int Cntrl_ComboSteel;
			public int Cntrl_ComboHookTop;
			public int Cntrl_ComboHookBot;
			public int Cntrl_ComboTypeBars;
			public int Cntrl_ComboCover;
			public string Cntrl_FamilesRebar;
			public string Cntrl_FamilesSteel;
			public string Cntrl_FamilesHookTop;
			public string Cntrl_FamilesHookBot;
			public string Cntrl_FamiliesCover;
			/// <summary>
			/// Kept between 0 and 2 by SetDefault and forced to 0 for circular columns.
			/// </summary>
			public int TypeReinf;

			public REXBar RebarMain;
			public REXHook HookTop;
			public REXHook HookBot;
			public REXBarParam ParamMain;
			public REXCover NewCover;
			/// <summary>
			/// NumberB, NumberL and CountC are counts with minimums enforced by SetDefault.
			/// CountCol and CountFoot are the column and footing lengths divided by the bar
			/// diameter.
			/// </summary>
			public int NumberB;
			public int NumberL;
			public int CountC;
			public double CountCol;
			public double CountFoot;
			public double LengthCol;
			public double LengthFoot;
			public double Cover;
			public bool CheckInit;

			private Data m_Data;

			public UserCntrlRnfDowel()
			{
				Clear();
				m_Data = null;
			}

			public UserCntrlRnfDowel(Data Data)
			{
				Clear();
				m_Data = Data;
			}

			public void Clear()
			{
				Cntrl_ComboRebar = 0;
				Cntrl_ComboSteel = 0;
				Cntrl_ComboHookTop = 0;
				Cntrl_ComboHookBot = 0;
				Cntrl_ComboTypeBars = 0;
				Cntrl_ComboCover = 0;
				Cntrl_FamilesRebar = "";
				Cntrl_FamilesSteel = "";
				Cntrl_FamilesHookTop = "";
				Cntrl_FamilesHookBot = "";
				Cntrl_FamiliesCover = "";
				TypeReinf = 0;
				RebarMain = null;
				HookTop = null;
				HookBot = null;
				ParamMain = null;
				NewCover = null;
				NumberB = 0;
				// Negative values mark NumberL and both lengths as unset. SetDefault fills only
				// negative values, so a zero is kept as entered.
				NumberL = -1;
				CountC = 0;
				CountCol = 0.0;
				CountFoot = 0.0;
				LengthCol = -1.0;
				LengthFoot = -1.0;
				Cover = 0.0;
				// Dowels start enabled, unlike the top layer, and SetDefault may still turn them
				// off.
				CheckInit = true;
			}

			public void SetDefault(REXInterfaceType ItfType, REXUnitsSystemType Units, string DefSteel)
			{
				SetDefault();
				if (ItfType == REXInterfaceType.REXInterfaceTypeREVIT ||
					ItfType == REXInterfaceType.REXInterfaceTypeREVITMEP)
				{
					m_Data.SetDefaultSteel(ref RebarMain, Cntrl_FamilesRebar, ref ParamMain, Cntrl_FamilesSteel, DefSteel);
				}
			}

			public void SetDefault()
			{
				if (null != m_Data)
				{
					if (Cover < m_Data.Cover || Cover > CoverMax)
					{
						Cover = (2.0 * m_Data.Cover);
					}
					// Enforces minimum counts: CountC below 6 becomes 6, NumberB below 2 becomes
					// 3, and a negative NumberL becomes 1.
					if (CountC < 6)
					{
						CountC = 6;
					}
					if (NumberB < 2)
					{
						NumberB = 3;
					}
					if (NumberL < 0)
					{
						NumberL = 1;
					}
					// Unset lengths take the extension-wide defaults from OnSetDefaults: 0.3 in
					// metric and 0.3048 in imperial.
					if (LengthCol < 0.0)
					{
						LengthCol = m_Data.LenColumn;
					}
					if (LengthFoot < 0.0)
					{
						LengthFoot = m_Data.LenFooting;
					}
					// By C# precedence this reads as (rectangle footing and column unset or OTHER)
					// or footing unset; either case turns the dowels off.
					if (m_Data.GeomData.typeFooting == TypeFooting.RECTANGLE &&
						 (m_Data.GeomData.typeColumn == TypeColumn.NULL ||
						 (m_Data.GeomData.typeColumn == TypeColumn.OTHER)) ||
						 m_Data.GeomData.typeFooting == TypeFooting.NULL)
					{
						CheckInit = false;
					}
					// Out-of-range types fall back to 0, and a circular column allows only type 0.
					if (TypeReinf < 0 || TypeReinf > 2)
					{
						TypeReinf = 0;
					}
					if (m_Data.GeomData.typeColumn == TypeColumn.CIRCLE)
					{
						TypeReinf = 0;
					}
					// The bar is resolved before its parameter because the parameter is looked up
					// on that bar.
					RebarMain = m_Data.SetRebar(Cntrl_FamilesRebar, Cntrl_ComboRebar);
					ParamMain = m_Data.SetParameter(RebarMain, ref Cntrl_FamilesSteel, ref Cntrl_ComboSteel, ref Cntrl_FamilesRebar);
					HookBot = m_Data.SetHook(Cntrl_FamilesHookBot, Cntrl_ComboHookBot);
					HookTop = m_Data.SetHook(Cntrl_FamilesHookTop, Cntrl_ComboHookTop);
					// Unlike the mesh layers, the cover is re-resolved on every call: first by
					// name or index, then by distance when no name is stored.
					NewCover = m_Data.SetCover(Cntrl_FamiliesCover, Cntrl_ComboCover);
					if (Cntrl_FamiliesCover == "")
					{
						NewCover = m_Data.GetCover(m_Data.InfoData.CollectionReinfCover, Cover);
					}
					// Converts the lengths to multiples of the bar diameter and back. With
					// LengthFoot 0.3 and diameter 0.012, CountFoot is about 25 and LengthFoot is
					// recomputed from it. With a zero diameter the counts keep their previous
					// values and both lengths become 0.
					REXBar bar = RebarMain;
					if (bar.Diameter != 0.0)
					{
						CountFoot = LengthFoot / bar.Diameter;
					}
					LengthFoot = CountFoot * bar.Diameter;
					if (bar.Diameter != 0.0)
					{
						CountCol = LengthCol / bar.Diameter;
					}
					LengthCol = CountCol * bar.Diameter;
				}
			}

			/// <summary>
			/// Load (DataUserCntrlRnfDowel.cs) reads the fields back in this order.
			/// </summary>
			public void Save(BinaryWriter Data)
			{
				// CountCol and CountFoot are written as doubles, the lengths follow Cover, and the
				// cover choice comes last, after CheckInit.
				Data.Write(Cntrl_ComboRebar);
				Data.Write(Cntrl_ComboSteel);
				Data.Write(Cntrl_ComboHookTop);
				Data.Write(Cntrl_ComboHookBot);
				Data.Write(Cntrl_ComboTypeBars);
				Data.Write(Cntrl_FamilesRebar);
				Data.Write(Cntrl_FamilesSteel);
				Data.Write(Cntrl_FamilesHookTop);
				Data.Write(Cntrl_FamilesHookBot);
				Data.Write(TypeReinf);
				Data.Write(NumberB);
				Data.Write(NumberL);
				Data.Write(CountC);
				Data.Write(CountCol);
				Data.Write(CountFoot);
				Data.Write(Cover);
				Data.Write(LengthCol);
				Data.Write(LengthFoot);
				Data.Write(CheckInit);
				Data.Write(Cntrl_ComboCover);
				Data.Write(Cntrl_FamiliesCover);
			}

			/// <summary>
			/// Upper bound for the dowel cover. For an OTHER column it uses the smaller of L_Column
			/// and B_Column; otherwise, or when that is zero, the smaller of L_Top and B_Top. The
			/// value is halved and floored at twice the base cover, so L_Top 0.5 and B_Top 0.4 give
			/// 0.2.
			/// </summary>
			public double CoverMax
			{
				get
				{
					double MaxVal = 0.0;
					if (null != m_Data)
					{
						double DimZ = 0.0;
						double DimW = 0.0;
						if (m_Data.GeomData.typeColumn == TypeColumn.OTHER)
						{
							DimZ = m_Data.GeomData.L_Column;
							DimW = m_Data.GeomData.B_Column;
							if (DimZ > DimW)
							{
								DimZ = DimW;
							}
						}
						if (DimZ == 0.0)
						{
							DimZ = m_Data.GeomData.L_Top;
							DimW = m_Data.GeomData.B_Top;
						}
						if (DimW < DimZ)
						{
							DimZ = DimW;
						}
						MaxVal = DimZ / 2.0;
						if (MaxVal < (2.0 * m_Data.Cover))
						{
							MaxVal = (2.0 * m_Data.Cover);
						}
					}
					return MaxVal;
				}
			}

			/// <summary>
			/// Same pattern as the mesh comparisons. CountCol and CountFoot are compared exactly,
			/// Cover and both lengths use the EpsilonLength tolerance, and cover choices count only
			/// from VersionLoad 6.
			/// </summary>
			public static bool operator ==(UserCntrlRnfDowel cntr1, UserCntrlRnfDowel cntr2)
			{
				if ((object)cntr1 != null && (object)cntr2 != null)
				{
					if (cntr1.Cntrl_ComboTypeBars != cntr2.Cntrl_ComboTypeBars)
					{
						return false;
					}
					if (cntr1.Cntrl_ComboRebar != cntr2.Cntrl_ComboRebar)
					{
						return false;
					}
					if (cntr1.Cntrl_ComboHookTop != cntr2.Cntrl_ComboHookTop)
					{
						return false;
					}
					if (cntr1.Cntrl_ComboHookBot != cntr2.Cntrl_ComboHookBot)
					{
						return false;
					}
					if (cntr1.TypeReinf != cntr2.TypeReinf)
					{
						return false;
					}
					if (cntr1.HookBot != cntr2.HookBot)
					{
						return false;
					}
					if (cntr1.HookTop != cntr2.HookTop)
					{
						return false;
					}
					if (cntr1.RebarMain != cntr2.RebarMain)
					{
						return false;
					}
					if (cntr1.ParamMain != cntr2.ParamMain)
					{
						return false;
					}
					if (cntr1.CountC != cntr2.CountC)
					{
						return false;
					}
					if (cntr1.CountCol != cntr2.CountCol)
					{
						return false;
					}
					if (cntr1.CountFoot != cntr2.CountFoot)
					{
						return false;
					}
					if (cntr1.NumberB != cntr2.NumberB)
					{
						return false;
					}
					if (cntr1.NumberL != cntr2.NumberL)
					{
						return false;
					}
					if (System.Math.Abs(cntr1.Cover - cntr2.Cover) > REXGeometry.EpsilonLength)
					{
						return false;
					}
					if (System.Math.Abs(cntr1.LengthCol- cntr2.LengthCol) > REXGeometry.EpsilonLength)
					{
						return false;
					}
					if (System.Math.Abs(cntr1.LengthFoot - cntr2.LengthFoot) > REXGeometry.EpsilonLength)
					{
						return false;
					}
					if (cntr1.CheckInit != cntr2.CheckInit)
					{
						return false;
					}
					if (VersionLoad >= 6.0)
					{
						if (cntr1.Cntrl_ComboCover != cntr2.Cntrl_ComboCover)
						{
							return false;
						}
						if (cntr1.Cntrl_FamiliesCover != cntr2.Cntrl_FamiliesCover)
						{
							return false;
						}
					}
				}

				if ((object)cntr1 != null && (object)cntr2 == null)
				{
					return false;
				}

				if ((object)cntr2 != null && (object)cntr1 == null)
				{
					return false;
				}
		
				return true;
			}

			public static bool operator !=(UserCntrlRnfDowel cntr1, UserCntrlRnfDowel cntr2)
			{
				if (cntr1 == cntr2)
				{
					return false;
				}
				else
				{
					return true;
				}
			}

			public override bool Equals(object obj)
			{
				return base.Equals(obj);
			}

			public override int GetHashCode()
			{
				return base.GetHashCode();
			}
		}
		#endregion 

		#region class UserControlsRnfStirr

		/// <summary>
		/// Stirrup settings: one bar, one stirrup hook, a cover and a spacing, plus a type and an
		/// enable flag.
		/// </summary>
		public class UserCntrlRnfStirr : UserCntrl
		{
			public int Cntrl_ComboRebar;
			public int Cntrl_ComboSteel;
			public int Cntrl_ComboHook;
			public int Cntrl_ComboCover;
			public string Cntrl_FamilesRebar;
			public string Cntrl_FamilesSteel;
			public string Cntrl_FamilesHook;
			public string Cntrl_FamiliesCover;
			public int Cntrl_ComboTypeReinf;
			public int TypeReinf;

			public REXBar RebarMain;
			public REXHook HookMain;
			public REXBarParam ParamMain;
			public REXCover NewCover;
			public double Space;
			public double Cover;
			public bool CheckInit;

			private Data m_Data;

			public UserCntrlRnfStirr()
			{
				Clear();
				m_Data = null;
			}

			public UserCntrlRnfStirr(Data Data)
			{
				Clear();
				m_Data = Data;
			}

			public void Clear()
			{
				Cntrl_ComboRebar = 0;
				Cntrl_ComboSteel = 0;
				// A value of -1 makes SetHookStirr skip the index fallback and choose its
				// preferred stirrup hook when no hook name is stored either.
				Cntrl_ComboHook = -1;
				Cntrl_ComboTypeReinf = 0;
				Cntrl_ComboCover = 0;
				Cntrl_FamilesRebar = "";
				Cntrl_FamilesSteel = "";
				Cntrl_FamilesHook = "";
				Cntrl_FamiliesCover = "";
				TypeReinf = 0;
				RebarMain = null;
				HookMain = null;
				ParamMain = null;
				NewCover = null;
				Cover = 0.0;
				Space = 0.0;
				CheckInit = true;
			}

			public void SetDefault(REXInterfaceType ItfType, REXUnitsSystemType Units, string DefSteel)
			{
				SetDefault();
				if (ItfType == REXInterfaceType.REXInterfaceTypeREVIT ||
					ItfType == REXInterfaceType.REXInterfaceTypeREVITMEP)
				{
					m_Data.SetDefaultSteel(ref RebarMain, Cntrl_FamilesRebar, ref ParamMain, Cntrl_FamilesSteel, DefSteel);
				}
			}

			/// <summary>
			/// Space defaults to one fifth of the footing depth H and must stay between twice the
			/// base cover and SpaceMax. With H 0.6 and base cover 0.01 the bounds are 0.02 and 0.58
			/// and the default is 0.12.
			/// </summary>
			public void SetDefault()
			{
				if (null != m_Data)
				{
					double DimZ = m_Data.GeomData.H;
					if (Space < (2.0 * m_Data.Cover) || Space > SpaceMax)
					{
						Space = DimZ / 5.0;
					}
					if (Cover < m_Data.Cover || Cover > CoverMax)
					{
						Cover = (2.0 * m_Data.Cover);
					}
					// Same disabling rule as for the dowels.
					if (m_Data.GeomData.typeFooting == TypeFooting.RECTANGLE &&
						(m_Data.GeomData.typeColumn == TypeColumn.NULL ||
						(m_Data.GeomData.typeColumn == TypeColumn.OTHER)) ||
						m_Data.GeomData.typeFooting == TypeFooting.NULL)
					{
						CheckInit = false;
					}
					RebarMain = m_Data.SetRebar(Cntrl_FamilesRebar, Cntrl_ComboRebar);
					// The hook comes from the stirrup and tie hook list. The three-argument
					// SetParameter is used, so the stored steel name and index are not rewritten
					// here.
					HookMain = m_Data.SetHookStirr(Cntrl_FamilesHook, Cntrl_ComboHook);
					ParamMain = m_Data.SetParameter(RebarMain, Cntrl_FamilesSteel, Cntrl_ComboSteel);
					NewCover = m_Data.SetCover(Cntrl_FamiliesCover, Cntrl_ComboCover);
					if (Cntrl_FamiliesCover == "")
					{
						NewCover = m_Data.GetCover(m_Data.InfoData.CollectionReinfCover, Cover);
					}
				}
			}

			/// <summary>
			/// Unlike in the mesh layers, TypeReinf is saved between the names and the lengths, and
			/// Cover comes before Space.
			/// </summary>
			public void Save(BinaryWriter Data)
			{
				Data.Write(Cntrl_ComboRebar);
				Data.Write(Cntrl_ComboSteel);
				Data.Write(Cntrl_ComboHook);
				Data.Write(Cntrl_ComboTypeReinf);
				Data.Write(Cntrl_FamilesRebar);
				Data.Write(Cntrl_FamilesSteel);
				Data.Write(Cntrl_FamilesHook);
				Data.Write(TypeReinf);
				Data.Write(Cover);
				Data.Write(Space);
				Data.Write(CheckInit);
				Data.Write(Cntrl_ComboCover);
				Data.Write(Cntrl_FamiliesCover);
			}

			/// <summary>
			/// Reads in Save's order. The two cover fields exist only from data version 6, and
			/// m_Data must be set.
			/// </summary>
			public void Load(BinaryReader Data)
			{
				Cntrl_ComboRebar = Data.ReadInt32();
				Cntrl_ComboSteel = Data.ReadInt32();
				Cntrl_ComboHook = Data.ReadInt32();
				Cntrl_ComboTypeReinf = Data.ReadInt32();
				Cntrl_FamilesRebar = Data.ReadString();
				Cntrl_FamilesSteel = Data.ReadString();
				Cntrl_FamilesHook = Data.ReadString();
				TypeReinf = Data.ReadInt32();
				Cover = Data.ReadDouble() * REX.DReinfFootingSpread.Data.ImpToMetric;
				Space = Data.ReadDouble() * REX.DReinfFootingSpread.Data.ImpToMetric;
				CheckInit = Data.ReadBoolean();
				if (m_Data.VersionData >= 6)
				{
					Cntrl_ComboCover = Data.ReadInt32();
					Cntrl_FamiliesCover = Data.ReadString();
				}
			}

			/// <summary>
			/// Like the dowel bound, but 0.45 of the smaller column or top dimension instead of
			/// half; 0.4 gives 0.18.
			/// </summary>
			public double CoverMax
			{
				get
				{
					double MaxVal = 0.0;
					if (null != m_Data)
					{
						double DimZ = 0.0;
						double DimW = 0.0;
						if (m_Data.GeomData.typeColumn == TypeColumn.OTHER)
						{
							DimZ = m_Data.GeomData.L_Column;
							DimW = m_Data.GeomData.B_Column;
							if (DimW < DimZ)
							{
								DimZ = DimW;
							}
						}
						if (DimZ == 0.0)
						{
							DimZ = m_Data.GeomData.L_Top;
							DimW = m_Data.GeomData.B_Top;
						}
						if (DimW < DimZ)
						{
							DimZ = DimW;
						}
						MaxVal = DimZ * 0.45;
						if (MaxVal < (2.0 * m_Data.Cover))
						{
							MaxVal = (2.0 * m_Data.Cover);
						}	
					}
					return MaxVal;
				}
			}

			/// <summary>
			/// Depth minus two base covers, floored at twice the base cover; H 0.6 and cover 0.01
			/// give 0.58.
			/// </summary>
			public double SpaceMax
			{
				get
				{
					double MaxVal = 0.0;
					if (null != m_Data)
					{
						MaxVal = m_Data.GeomData.H - 2.0 * m_Data.Cover;
						if (MaxVal < (2.0 * m_Data.Cover))
						{
							MaxVal = (2.0 * m_Data.Cover);
						}	
					}
					return MaxVal;
				}
			}

			public double CoverMin
			{
				get { return m_Data.Cover; }
			}
			
			public double SpaceMin
			{
				get { return m_Data.Cover * 2; }
			}

			/// <summary>
			/// Field-by-field comparison as for the other settings blocks; the steel choice and the
			/// resolved cover object take no part.
			/// </summary>
			public static bool operator ==(UserCntrlRnfStirr cntr1, UserCntrlRnfStirr cntr2)
			{
				if ((object)cntr1 != null && (object)cntr2 != null)
				{
					if (cntr1.Cntrl_ComboRebar != cntr2.Cntrl_ComboRebar)
					{
						return false;
					}
					if (cntr1.Cntrl_ComboHook != cntr2.Cntrl_ComboHook)
					{
						return false;
					}
					if (cntr1.Cntrl_ComboTypeReinf != cntr2.Cntrl_ComboTypeReinf)
					{
						return false;
					}
					if (cntr1.Cntrl_FamilesHook != cntr2.Cntrl_FamilesHook)
					{
						return false;
					}
					if (cntr1.Cntrl_FamilesRebar != cntr2.Cntrl_FamilesRebar)
					{
						return false;
					}
					if (cntr1.TypeReinf != cntr2.TypeReinf)
					{
						return false;
					}
					if (cntr1.HookMain != cntr2.HookMain)
					{
						return false;
					}
					if (cntr1.RebarMain != cntr2.RebarMain)
					{
						return false;
					}
					if (cntr1.ParamMain != cntr2.ParamMain)
					{
						return false;
					}
					if (System.Math.Abs(cntr1.Space - cntr2.Space) > REXGeometry.EpsilonLength)
					{
						return false;
					}
					if (System.Math.Abs(cntr1.Cover - cntr2.Cover) > REXGeometry.EpsilonLength)
					{
						return false;
					}
					if (cntr1.CheckInit != cntr2.CheckInit)
					{
						return false;
					}
					if (VersionLoad >= 6.0)
					{
						if (cntr1.Cntrl_ComboCover != cntr2.Cntrl_ComboCover)
						{
							return false;
						}
						if (cntr1.Cntrl_FamiliesCover != cntr2.Cntrl_FamiliesCover)
						{
							return false;
						}
					}
				}

				if ((object)cntr1 != null && (object)cntr2 == null)
				{
					return false;
				}

				if ((object)cntr2 != null && (object)cntr1 == null)
				{
					return false;
				}
		
				return true;
			}


			public static bool operator !=(UserCntrlRnfStirr cntr1, UserCntrlRnfStirr cntr2)
			{
				if (cntr1 == cntr2)
				{
					return false;
				}
				else
				{
					return true;
				}
			}

			public override bool Equals(object obj)
			{
				return base.Equals(obj);
			}

			public override int GetHashCode()
			{
				return base.GetHashCode();
			}
		}
		#endregion 				

		#region defination variables

		/// <summary>
		/// Version stamped on saved data through VersionCurrent. OnLoad gates each newer field on
		/// the loaded version, and a file older than this value disables dynamic update after
		/// loading, so a format change needs a higher number and a matching gate.
		/// </summary>
		public int EsSerializationVersion
		{
			get { return 17; }
		}
		
		/// <summary>
		/// Set to the serialization version by the constructor and to the file's version by OnLoad.
		/// The nested Load methods and the == operators read it, so it follows whichever Data last
		/// set it.
		/// </summary>
		public static double VersionLoad;

		/// <summary>
		/// First value in the saved stream, read before any version-gated field.
		/// </summary>
		public string NameLayout = "";

		/// <summary>
		/// Written in the header after BarDbName and read back from version 7; OnClearLoadedData
		/// resets it.
		/// </summary>
		public bool SaveDataOnly = false;
		
		/// <summary>
		/// Settings blocks, each holding a back reference to this Data. OnLoad replaces all of them
		/// together once the loaded copies are accepted.
		/// </summary>
		public UserCntrlGeom FormsGeom;

		public UserCntrlRnfBot FormsRnfB;

		public UserCntrlRnfTop FormsRnfT;

		public UserCntrlRnfDowel FormsRnfD;

		public UserCntrlRnfStirr FormsRnfS;

		/// <summary>
		/// Footing geometry. The settings blocks read its dimensions and its footing and column
		/// types to build their ranges and flags.
		/// </summary>
		public DataGeometry GeomData;

		public DataIdent Ident;

		/// <summary>
		/// Catalog of available bars, hooks and covers plus placed rebar ids. Only the ids and one
		/// flag are saved, and only outside client mode.
		/// </summary>
		public InfoContx InfoData;

		public ArbitraryInfo Arbitrary;

		public ParametricReinf ParamRnf;

		public ArbitraryReinf ArbitRnf;

		/// <summary>
		/// True after OnLoad has run and false after OnClearLoadedData.
		/// </summary>
		public bool InitializeData;

		/// <summary>
		/// Counts completed loads. Once it is above zero, OnLoad compares the loaded settings with
		/// the current ones before accepting them. OnSetDefaults and client-mode loads reset it.
		/// </summary>
		public int InitializeCounter;

		public string BarDbName;

		public string ShapeDbName;

		public eSourceProgram SourceProgram;

		public bool NoReinfGeneration;

		public string RsaRcCode;

		/// <summary>
		/// Base cover length, set by OnSetDefaults. Every minimum, maximum floor and default in the
		/// settings blocks is built from it.
		/// </summary>
		public double Cover;

		/// <summary>
		/// Default dowel lengths in the footing and the column, used by the dowel block when its
		/// own lengths are unset.
		/// </summary>
		public double LenFooting;

		public double LenColumn;

		#endregion

		#region IREXData interface implement defination variables

		/// <summary>
		/// Set true by SetDefault for Revit interfaces, saved second in the header and read back
		/// from version 6.
		/// </summary>
		private bool UseContentGenerator;

		#endregion			
		
		#region Construction and destruction

		/// <summary>
		/// Creates the settings blocks with a back reference to this object, empty geometry and
		/// reinforcement holders and an empty catalog. It stamps both the current version and the
		/// static load version with the serialization version.
		/// </summary>
		public Data(REXExtension Ext)
			: base(Ext)
		{
			VersionCurrent = EsSerializationVersion;
			VersionLoad = EsSerializationVersion;
			SaveDataOnly = false;
			FormsGeom = new UserCntrlGeom(this);
			FormsRnfB = new UserCntrlRnfBot(this);
			FormsRnfT = new UserCntrlRnfTop(this);
			FormsRnfD = new UserCntrlRnfDowel(this);
			FormsRnfS = new UserCntrlRnfStirr(this);

			GeomData = new DataGeometry();
			Ident = new DataIdent();
			ParamRnf = new ParametricReinf();
			ArbitRnf = new ArbitraryReinf();

			InitializeCounter = 0;
			InitializeData = false;

			UseContentGenerator = false;
			BarDbName = "";
			ShapeDbName = "";
			RsaRcCode = "";

			InfoData = new InfoContx();
			Arbitrary = new ArbitraryInfo();
			NoReinfGeneration = false;
			SourceProgram = eSourceProgram.NotSet;
			// Dynamic update starts enabled; OnLoad turns it off for older files.
			base.EnableDynamicUpdate = true;
		}

		/// <summary>
		/// Empties every part in place and keeps the same objects. Of Arbitrary, only its bar list
		/// is cleared; flags and names stay as they are.
		/// </summary>
		public void Clear()
		{
			FormsGeom.Clear();
			FormsRnfB.Clear();
			FormsRnfT.Clear();
			FormsRnfD.Clear();
			FormsRnfS.Clear();
			GeomData.Clear();
			Ident.Clear();
			InfoData.Clear();
			Arbitrary.ArbitraryBars.Clear();
			ParamRnf.Clear();
			ArbitRnf.Clear();
		}

		#endregion

		#region General functions

		/// <summary>
		/// Resets the load counter and sets the base cover and default dowel lengths for the two
		/// unit systems; any other system leaves them unchanged.
		/// </summary>
		protected override void OnSetDefaults(REXUnitsSystemType UnitsSystem)
		{
			InitializeCounter = 0;
			if (UnitsSystem == REXUnitsSystemType.REXUnitsSystemImperial)
			{
				// 0.035 * 0.3048 gives a base cover of 0.010668, and both lengths become 0.3048.
				Cover = 0.035 * 0.3048;

				LenFooting = 1.0 * 0.3048;

				LenColumn = 1.0 * 0.3048;
			}
			else if (UnitsSystem == REXUnitsSystemType.REXUnitsSystemMetric)
			{
				Cover = 0.01;

				LenFooting = 0.3;

				LenColumn = 0.3;
			}
		}

		/// <summary>
		/// Only Revit and Revit MEP interfaces change anything, and they switch the content
		/// generator on; nothing here switches it off.
		/// </summary>
		public void SetDefault(REXInterfaceType ItfType, REXUnitsSystemType UnitSystem)
		{
			switch (ItfType)
			{
				case REXInterfaceType.REXInterfaceTypeUNKNOWN:
				case REXInterfaceType.REXInterfaceTypeVBA:
				case REXInterfaceType.REXInterfaceTypeCONTENT_GENERATOR:
					break;
				case REXInterfaceType.REXInterfaceTypeREVIT:
				case REXInterfaceType.REXInterfaceTypeREVITMEP:
					UseContentGenerator = true;
					break;
				default:
					break;
			}
		}

		#endregion

		#region Load and Save General Functions

		/// <summary>
		/// Stream order: the header (layout name, content-generator flag, bar database name,
		/// data-only flag), the five settings blocks, geometry, identity, parametric and arbitrary
		/// reinforcement, the catalog ids outside client mode, then four trailing fields. OnLoad
		/// reads the same order.
		/// </summary>
		protected override bool OnSave(ref BinaryWriter Data)
		{
			Data.Write(NameLayout);
			Data.Write(UseContentGenerator);
			Data.Write(BarDbName);
			Data.Write(SaveDataOnly);
			FormsGeom.Save(Data);
			FormsRnfB.Save(Data);
			FormsRnfT.Save(Data);
			FormsRnfD.Save(Data);
			FormsRnfS.Save(Data);
			GeomData.Save(Data);
			Ident.Save(Data, VersionCurrent);
			ParamRnf.Save(Data);
			ArbitRnf.Save(Data);
			// The catalog block is written only outside client mode, and OnLoad uses the same
			// test, so saving and loading in different modes shifts every later field.
			if (Mode != DataMode.DataModeClient)
			{
				InfoData.Save(Data);
			}
			// Trailing fields, read back only from versions 10, 11, 12 and 13 respectively.
			Data.Write(ShapeDbName);
			Data.Write((int)SourceProgram);
			Data.Write(NoReinfGeneration);
			Data.Write(RsaRcCode);
			return true;
		}

		/// <summary>
		/// Reads data saved by OnSave. Files from version 3 on go through the gated reader below
		/// and older ones through OnLoadOld. It returns false and sets Status when a reload does
		/// not match the settings already held.
		/// </summary>
		protected override bool OnLoad(ref BinaryReader Data)
		{
			InitializeData = true;
			// The statics are set before any nested Load runs, because those methods read
			// VersionLoad and ImpToMetric.
			VersionLoad = VersionLoaded;
			// 0.3048 stays in force only for versions below 3, that is, for the OnLoadOld path;
			// newer files load unscaled.
			ImpToMetric = 0.3048;
			if (VersionLoaded >= 3)
			{
				ImpToMetric = 1.0;
			}
			// Client mode restarts the counter, so the comparison against the current settings
			// below is skipped there.
			if (Mode == DataMode.DataModeClient)
			{
				InitializeCounter = 0;
			}
			if (VersionLoaded >= 3)
			{
				// Everything is loaded into new objects, so a rejected reload leaves the current
				// state untouched.
				UserCntrlGeom tmpFormsGeom = new UserCntrlGeom(this);
				UserCntrlRnfBot tmpFormsRnfB = new UserCntrlRnfBot(this);
				UserCntrlRnfTop tmpFormsRnfT = new UserCntrlRnfTop(this);
				UserCntrlRnfDowel tmpFormsRnfD = new UserCntrlRnfDowel(this);
				UserCntrlRnfStirr tmpFormsRnfS = new UserCntrlRnfStirr(this);
				DataGeometry tmpdataGeomData = new DataGeometry();
				DataIdent tmpDataIdent = new DataIdent();
				ParametricReinf tmpParamRnf = new ParametricReinf();
				ArbitraryReinf tmpArbitRnf = new ArbitraryReinf();
				NameLayout = Data.ReadString();
				// Header fields appear in saved order, and each is read only from the version that
				// introduced it; older files keep the current values.
				if (VersionLoaded >= 6)
				{
					UseContentGenerator = Data.ReadBoolean();
				}
				if (VersionLoaded >= 8)
				{
					BarDbName = Data.ReadString();
				}
				if (VersionLoaded >= 7)
				{
					SaveDataOnly = Data.ReadBoolean();
				}
				tmpFormsGeom.Load(Data);
				tmpFormsRnfB.Load(Data);
				tmpFormsRnfT.Load(Data);
				tmpFormsRnfD.Load(Data);
				tmpFormsRnfS.Load(Data);
				tmpdataGeomData.Load(Data);
				// Identity is read from version 4 and the reinforcement shapes from version 9;
				// older files leave these new objects as constructed.
				if (VersionLoaded >= 4)
				{
					tmpDataIdent.Load(Data, VersionLoaded);
				}
				if (VersionLoaded >= 9)
				{
					tmpParamRnf.Load(Data);
					tmpArbitRnf.Load(Data);
				}
				// From the second load on, a loaded block that differs from the current one aborts
				// the load before anything is replaced. Geometry blocks report
				// OperationStatusForm4Damage and reinforcement blocks report
				// OperationStatusForm5Damage.
				if (InitializeCounter > 0)
				{
					if (FormsGeom != tmpFormsGeom)
					{
						Status = OperationStatus.OperationStatusForm4Damage;
						return false;
					}
					if (FormsRnfB != tmpFormsRnfB)
					{
						Status = OperationStatus.OperationStatusForm5Damage;
						return false;
					}
					if (FormsRnfT != tmpFormsRnfT)
					{
						Status = OperationStatus.OperationStatusForm5Damage;
						return false;
					}
					if (FormsRnfD != tmpFormsRnfD)
					{
						Status = OperationStatus.OperationStatusForm5Damage;
						return false;
					}
					if (FormsRnfS != tmpFormsRnfS)
					{
						Status = OperationStatus.OperationStatusForm5Damage;
						return false;
					}
					if (GeomData != tmpdataGeomData)
					{
						Status = OperationStatus.OperationStatusForm4Damage;
						return false;
					}
				}
				// Accepted: all loaded blocks replace the current ones together.
				FormsGeom = tmpFormsGeom;
				FormsRnfB = tmpFormsRnfB;
				FormsRnfT = tmpFormsRnfT;
				FormsRnfD = tmpFormsRnfD;
				FormsRnfS = tmpFormsRnfS;
				GeomData = tmpdataGeomData;
				Ident = tmpDataIdent;
				ParamRnf = tmpParamRnf;
				ArbitRnf = tmpArbitRnf;
				// The catalog is loaded into the existing InfoData rather than a new object, after
				// the commit and only outside client mode, matching OnSave.
				if (Mode != DataMode.DataModeClient)
				{
					InfoData.Load(Data);
				}
				if (VersionLoaded >= 10)
				{
					ShapeDbName = Data.ReadString(); 
				}
				// Files before version 11 store no source program, so it is reset to NotSet.
				if (VersionLoaded >= 11)
				{
					SourceProgram = (eSourceProgram)Data.ReadInt32();
				}
				else
				{
					SourceProgram = eSourceProgram.NotSet;
				}
				if (VersionLoaded >= 12)
				{
					NoReinfGeneration = Data.ReadBoolean();
				}
				if (VersionLoaded >= 13)
				{
					RsaRcCode = Data.ReadString();
				}
				// Older files load with dynamic update turned off.
				if (VersionLoaded < EsSerializationVersion)
				{
					base.EnableDynamicUpdate = false;
				}
				// Counted only on success, so a rejected reload does not advance the counter.
				InitializeCounter++;
				return true;					
			}
			else
			{
				return OnLoadOld(ref Data);
			}
		}

		/// <summary>
		/// Reader for versions below 3, using one flat layout and no settings-block methods. Values
		/// go straight into the current objects with no comparison, and lengths are scaled by the
		/// 0.3048 that OnLoad set. Many stored values are read into DumpInt32 only to advance the
		/// stream, and each read must stay in place or every later field shifts.
		/// </summary>
		private bool OnLoadOld(ref BinaryReader Data)
		{
			System.Int32 DumpInt32 = 0;
			if (VersionLoaded >= 1)
			{
				// Leading integer, discarded.
				DumpInt32 = Data.ReadInt32();
				NameLayout = Data.ReadString();
				FormsRnfB.Cntrl_ComboRebarLong = Data.ReadInt32();
				FormsRnfB.Cntrl_ComboHookLong = Data.ReadInt32();
				FormsRnfB.Cntrl_ComboRebarWidth = Data.ReadInt32();
				FormsRnfB.Cntrl_ComboHookWidth = Data.ReadInt32();
				FormsRnfB.Cntrl_FamilesRebarLong = Data.ReadString();
				FormsRnfB.Cntrl_FamilesHookLong = Data.ReadString();
				FormsRnfB.Cntrl_FamilesRebarWidth = Data.ReadString();
				FormsRnfB.Cntrl_FamilesHookWidth = Data.ReadString();
				FormsRnfB.Cover = Data.ReadDouble() * ImpToMetric;
				FormsRnfB.Coverl = Data.ReadDouble() * ImpToMetric;
				FormsRnfB.Coverb = Data.ReadDouble() * ImpToMetric;
				FormsRnfB.Spacel = Data.ReadDouble() * ImpToMetric;
				FormsRnfB.Spaceb = Data.ReadDouble() * ImpToMetric;
				FormsRnfT.Cntrl_ComboRebarLong = Data.ReadInt32();
				FormsRnfT.Cntrl_ComboHookLong = Data.ReadInt32();
				FormsRnfT.Cntrl_ComboRebarWidth = Data.ReadInt32();
				FormsRnfT.Cntrl_ComboHookWidth = Data.ReadInt32();
				FormsRnfT.Cntrl_FamilesRebarLong = Data.ReadString();
				FormsRnfT.Cntrl_FamilesHookLong = Data.ReadString();
				FormsRnfT.Cntrl_FamilesRebarWidth = Data.ReadString();
				FormsRnfT.Cntrl_FamilesHookWidth = Data.ReadString();
				FormsRnfT.Cover = Data.ReadDouble() * ImpToMetric;
				FormsRnfT.Coverl = Data.ReadDouble() * ImpToMetric;
				FormsRnfT.Coverb = Data.ReadDouble() * ImpToMetric;
				FormsRnfT.Spacel = Data.ReadDouble() * ImpToMetric;
				FormsRnfT.Spaceb = Data.ReadDouble() * ImpToMetric;
				FormsRnfT.CheckInit = Data.ReadBoolean();
				// Dowel values come in a different order from the current Save: the type of bars
				// follows the names, and the lengths come before the counts.
				FormsRnfD.Cntrl_ComboRebar = Data.ReadInt32();
				FormsRnfD.Cntrl_ComboHookTop = Data.ReadInt32();
				FormsRnfD.Cntrl_ComboHookBot = Data.ReadInt32();
				FormsRnfD.Cntrl_FamilesRebar = Data.ReadString();
				FormsRnfD.Cntrl_FamilesHookTop = Data.ReadString();
				FormsRnfD.Cntrl_FamilesHookBot = Data.ReadString();
				FormsRnfD.Cntrl_ComboTypeBars = Data.ReadInt32();
				FormsRnfD.NumberB = Data.ReadInt32();
				FormsRnfD.NumberL = Data.ReadInt32();
				FormsRnfD.CountC = Data.ReadInt32();
				FormsRnfD.LengthCol = Data.ReadDouble() * ImpToMetric;
				FormsRnfD.LengthFoot = Data.ReadDouble() * ImpToMetric;
				// CountCol and CountFoot are read as Int32 here, while the current format stores
				// them as doubles.
				FormsRnfD.CountCol = Data.ReadInt32();
				FormsRnfD.CountFoot = Data.ReadInt32();
				FormsRnfD.Cover = Data.ReadDouble() * ImpToMetric;
				FormsRnfD.CheckInit = Data.ReadBoolean();
				FormsRnfS.Cntrl_ComboTypeReinf = Data.ReadInt32();
				FormsRnfS.Cntrl_ComboRebar = Data.ReadInt32();
				FormsRnfS.Cntrl_ComboHook = Data.ReadInt32();
				FormsRnfS.Cntrl_FamilesRebar = Data.ReadString();
				FormsRnfS.Cntrl_FamilesHook = Data.ReadString();
				FormsRnfS.Space = Data.ReadDouble() * ImpToMetric;
				FormsRnfS.Cover = Data.ReadDouble() * ImpToMetric;
				FormsRnfS.CheckInit = Data.ReadBoolean();
				// Geometry block. Of its many values only B_Bottom, L_Bottom, B_Top, L_Top and H
				// are kept; the others, doubles and ints alike, are consumed into DumpInt32.
				DumpInt32 = Data.ReadInt32();
				GeomData.B_Bottom = Data.ReadDouble() * ImpToMetric;
				DumpInt32 = (int)Data.ReadDouble();
				DumpInt32 = (int)Data.ReadDouble();
				DumpInt32 = (int)Data.ReadDouble();
				GeomData.L_Bottom = Data.ReadDouble() * ImpToMetric;
				DumpInt32 = (int)Data.ReadDouble();
				DumpInt32 = (int)Data.ReadDouble();
				DumpInt32 = (int)Data.ReadDouble();
				DumpInt32 = (int)Data.ReadDouble();
				DumpInt32 = (int)Data.ReadDouble();
				DumpInt32 = (int)Data.ReadDouble();
				DumpInt32 = Data.ReadInt32();
				GeomData.B_Top = Data.ReadDouble() * ImpToMetric;
				DumpInt32 = (int)Data.ReadDouble();
				DumpInt32 = (int)Data.ReadDouble();
				DumpInt32 = (int)Data.ReadDouble();
				GeomData.L_Top = Data.ReadDouble() * ImpToMetric;
				DumpInt32 = (int)Data.ReadDouble();
				DumpInt32 = (int)Data.ReadDouble();
				DumpInt32 = (int)Data.ReadDouble();
				DumpInt32 = (int)Data.ReadDouble();
				DumpInt32 = (int)Data.ReadDouble();
				DumpInt32 = (int)Data.ReadDouble();
				DumpInt32 = Data.ReadInt32();
				DumpInt32 = (int)Data.ReadDouble();
				DumpInt32 = (int)Data.ReadDouble();
				DumpInt32 = (int)Data.ReadDouble();
				DumpInt32 = (int)Data.ReadDouble();
				GeomData.H = Data.ReadDouble() * ImpToMetric;
				DumpInt32 = (int)Data.ReadDouble();
				DumpInt32 = (int)Data.ReadDouble();
				DumpInt32 = (int)Data.ReadDouble();
				DumpInt32 = (int)Data.ReadDouble();
				DumpInt32 = (int)Data.ReadDouble();
				DumpInt32 = (int)Data.ReadDouble();
				DumpInt32 = Data.ReadInt32();
				DumpInt32 = (int)Data.ReadDouble();
				DumpInt32 = (int)Data.ReadDouble();
				DumpInt32 = (int)Data.ReadDouble();
				DumpInt32 = (int)Data.ReadDouble();
				DumpInt32 = (int)Data.ReadDouble();
				DumpInt32 = (int)Data.ReadDouble();
				DumpInt32 = (int)Data.ReadDouble();
				DumpInt32 = (int)Data.ReadDouble();
				DumpInt32 = (int)Data.ReadDouble();
				DumpInt32 = (int)Data.ReadDouble();
				DumpInt32 = (int)Data.ReadDouble();
				// The stored section type maps to the column type: rectangular and circular to
				// their counterparts, unknown to NULL, and anything else to OTHER.
				int tmpSectionType = Data.ReadInt32();
				switch (tmpSectionType)
				{
					case REXSectionType.REXSectionTypeRectangular:
						if (VersionLoaded < 1)
						{
							GeomData.typeColumn = TypeColumn.CIRCLE;
						}
						else
						{
							GeomData.typeColumn = TypeColumn.RECTANGLE;
						}
						break;
					case REXSectionType.REXSectionTypeUNKNOWN:
						GeomData.typeColumn = TypeColumn.NULL;
						break;
					case REXSectionType.REXSectionTypeCircular:
						if (VersionLoaded < 1)
						{
							GeomData.typeColumn = TypeColumn.RECTANGLE;
						}
						else
						{
							GeomData.typeColumn = TypeColumn.CIRCLE;
						}
						break;
					default:
						GeomData.typeColumn = TypeColumn.OTHER;
						break;
				}
				// Column dimensions and radius follow the section type in the stream.
				GeomData.L_Column = Data.ReadDouble() * ImpToMetric;
				GeomData.B_Column = Data.ReadDouble() * ImpToMetric;
				GeomData.Rad = Data.ReadDouble() * ImpToMetric;
			}
			// From version 2, a count-prefixed list of placed rebar ids is appended to the
			// catalog.
			if (VersionLoaded >= 2)
			{
				int Count = (int)Data.ReadInt32();
				for (int i = 0; i < Count; i++)
				{
					InfoData.Add_RebarInfoId(Data.ReadInt32());
				}
			}

			// Counted like a successful new-format load.
			InitializeCounter++;
			return true;
		}

		#endregion

		#region Load and Save Xml Functions

		/// <summary>
		/// Extensible-storage counterpart of the binary load. It reads only the catalog's rebar id
		/// list and is skipped in client mode.
		/// </summary>
		public bool OnLoad(REXExtensibleStorageReader Data)
		{
			if (Mode != DataMode.DataModeClient)
			{
				InfoData.Load(Data);
			}
			return true;
		}

		/// <summary>
		/// Writes only the rebar id list, and only outside client mode.
		/// </summary>
		public bool OnSave(REXExtensibleStorageWriter Data)
		{
			if (Mode != DataMode.DataModeClient)
			{
				InfoData.Save(Data);
			}
			return true;
		}
		#endregion
		
		#region Virtual functions

		/// <summary>
		/// Drops loaded settings by clearing the flags and the five settings blocks; geometry,
		/// catalog and reinforcement shapes stay as they are.
		/// </summary>
		public void OnClearLoadedData()
		{
			InitializeData = false;
			SaveDataOnly = false;
			FormsGeom.Clear();
			FormsRnfB.Clear();
			FormsRnfD.Clear();
			FormsRnfS.Clear();
			FormsRnfT.Clear();
		}
		#endregion

		#region Operator functions
		/// <summary>
		/// Compares geometry first. The four reinforcement settings blocks are compared only when
		/// both sides' parametric reinforcement exists; then come arbitrary reinforcement and five
		/// scalar fields. The parametric reinforcement content itself is not compared here. Two
		/// nulls are equal, and one null makes the sides differ.
		/// </summary>
		public static bool operator ==(Data d1, Data d2)
		{
			if ((object)d1 != null && (object)d2 != null)
			{
				if (d1.GeomData != d2.GeomData)
				{
					return false;
				}
				if (d1.ParamRnf.Exist && d2.ParamRnf.Exist)
				{
					if (d1.FormsRnfB != d2.FormsRnfB ||
						d1.FormsRnfD != d2.FormsRnfD ||
						d1.FormsRnfT != d2.FormsRnfT ||
						d1.FormsRnfS != d2.FormsRnfS)
					{
						return false;
					}
				}
				if (d1.ArbitRnf != d2.ArbitRnf)
				{
					return false;
				}
				if (d1.BarDbName != d2.BarDbName ||
					d1.NoReinfGeneration != d2.NoReinfGeneration ||
					d1.ShapeDbName != d2.ShapeDbName ||
					d1.SourceProgram != d2.SourceProgram ||
					d1.UseContentGenerator != d2.UseContentGenerator)
				{
					return false;
				}
			}
			if ((object)d1 != null && (object)d2 == null)
			{
				return false;
			}
			if ((object)d2 != null && (object)d1 == null)
			{
				return false;
			}
			return true;
		}

		public static bool operator !=(Data d1, Data d2)
		{
			if (d1 == d2)
			{
				return false;
			}
			else
			{
				return true;
			}		
		}

		/// <summary>
		/// This method is overridden and has no additional functionality.
		/// </summary>
		/// <param name="obj">the object to compare to this instance.</param>
		/// <returns>true if obj is the same type and value as this instance; otherwise, false.</returns>
		public override bool Equals(object obj)
		{
			return base.Equals(obj);
		}

		/// <summary>
		/// This method is overridden and has no additional functionality.
		/// </summary>
		/// <returns>the basic object hash code.</returns>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		#endregion


		/// <summary>
		/// Catalog of what the host offers (bars, hooks, stirrup and tie hooks, covers) plus the
		/// ids of rebars already placed. The lists are filled through the Add methods and are not
		/// serialized; only the ids and ReinfFromRSA are saved.
		/// </summary>
		public class InfoContx
		{
			/// <summary>
			/// Key under which the id list is stored in extensible storage.
			/// </summary>
			private const string Const_Rebar_Id_List = "RebarIdList";

			private List<REXBar> ReinfBar;					// Reinforcing bars available
			private List<REXHook> ReinfHook;					// Reinforcing hooks available
			private List<REXHook> ReinfStirrupTieHook;				// Stirrup and tie hooks available
			private List<REXCover> ReinfCover;				// Cover available
			private List<int> RebarInfoId;					// Id of all rebars already placed (symbols and groups)

			/// <summary>
			/// Saved after the id list and read back from version 6.
			/// </summary>
			public bool ReinfFromRSA;

			public InfoContx()
			{
				Clear();
			}

			#region Methodes

			/// <summary>
			/// Virtual so that derived classes can reset their own fields. It empties any existing
			/// lists and then replaces them with new ones, so views obtained earlier keep pointing
			/// at the old, emptied lists.
			/// </summary>
			public virtual void Clear()
			{
				if (ReinfBar != null)
				{
					ReinfBar.Clear();
				}
				if (ReinfHook != null)
				{
					ReinfHook.Clear();
				}
				if (ReinfStirrupTieHook != null)
				{
					ReinfStirrupTieHook.Clear();
				}
				if (ReinfCover != null)
				{
					ReinfCover.Clear();
				}
				if (RebarInfoId != null)
				{
					RebarInfoId.Clear();
				}
				ReinfBar = new List<REXBar>();
				ReinfHook = new List<REXHook>();
				ReinfStirrupTieHook = new List<REXHook>();
				ReinfCover = new List<REXCover>();
				RebarInfoId = new List<int>();
				ReinfFromRSA = false;
			}

			public void SetDefault()
			{
				throw new Exception("The method or operation is not implemented.");
			}

			#region Serialization

			/// <summary>
			/// Writes the count-prefixed list of ids, followed by ReinfFromRSA.
			/// </summary>
			public void Save(BinaryWriter Data)
			{
				Data.Write(RebarInfoId.Count);
				for (int i = 0; i < RebarInfoId.Count; i++)
				{
					Data.Write(RebarInfoId[i]);
				}

				Data.Write(ReinfFromRSA);
			}

			/// <summary>
			/// Converts each stored integer id to an ElementId and writes the list under
			/// Const_Rebar_Id_List.
			/// </summary>
			internal bool Save(REXExtensibleStorageWriter Data)
			{
				List<Autodesk.Revit.DB.ElementId> rebars = new List<Autodesk.Revit.DB.ElementId>();
				RebarInfoId.ForEach((o) => { rebars.Add(new Autodesk.Revit.DB.ElementId(o)); });
				Data.Write<Autodesk.Revit.DB.ElementId>(Const_Rebar_Id_List, rebars);
				return true;
			}

			/// <summary>
			/// Reads the count-prefixed ids and, from version 6, ReinfFromRSA. Ids are appended and
			/// do not replace existing ones.
			/// </summary>
			public void Load(BinaryReader Data)
			{
				int count = Data.ReadInt32();
				for (int i = 0; i < count; i++)
				{
					// Above version 16 the binary ids are read and dropped, which keeps the stream
					// aligned; the extensible-storage Load adds ids only above version 16.
					if (VersionLoad > 16)
					{
						Data.ReadInt32();
					}
					else
					{
						RebarInfoId.Add(Data.ReadInt32());
					}
				}

				if (VersionLoad >= 6)
				{
					ReinfFromRSA = Data.ReadBoolean();
				}
			}

			/// <summary>
			/// Adds the integer values of the stored ElementIds to the id list, only for versions
			/// above 16.
			/// </summary>
			internal bool Load(REXExtensibleStorageReader Data)
			{
				if (VersionLoad > 16)
				{
					foreach (var i in Data.Read<IList<Autodesk.Revit.DB.ElementId>>(Const_Rebar_Id_List))
					{
						RebarInfoId.Add(i.IntegerValue);
					}
				}
				return true;
			}

			#endregion

			#region Add

			public void Add_ReinfBar(REXBar value)
			{
				ReinfBar.Add(value);
			}

			public void Add_ReinfHook(REXHook value)
			{
				ReinfHook.Add(value);
			}

			public void Add_ReinfStirrupTieHook(REXHook value)
			{
				ReinfStirrupTieHook.Add(value);
			}

			public void Add_ReinfCover(REXCover value)
			{
				ReinfCover.Add(value);
			}

			public void Add_RebarInfoId(int value)
			{
				RebarInfoId.Add(value);
			}

			#endregion

			#region Clear

			public void Clear_ReinfBar()
			{
				ReinfBar.Clear();
			}

			/// <summary>
			/// Clears both the main hook list and the stirrup and tie hook list.
			/// </summary>
			public void Clear_ReinfHook()
			{
				ReinfHook.Clear();
				ReinfStirrupTieHook.Clear();
			}

			public void Clear_ReinfCover()
			{
				ReinfCover.Clear();
			}

			public void Clear_RebarInfoId()
			{
				RebarInfoId.Clear();
			}
			#endregion

			#region collections

			/// <summary>
			/// Each call wraps the live list in a new read-only view, so later Add or Clear_ calls
			/// show through a view obtained earlier, until Clear swaps the list.
			/// </summary>
			public ReadOnlyCollection<REXBar> CollectionReinfBar
			{
				get { return new ReadOnlyCollection<REXBar>(ReinfBar); }
			}

			public ReadOnlyCollection<REXHook> CollectionReinfHook
			{
				get { return new ReadOnlyCollection<REXHook>(ReinfHook); }
			}

			public ReadOnlyCollection<REXHook> CollectionReinfStirrupTieHook
			{
				get { return new ReadOnlyCollection<REXHook>(ReinfStirrupTieHook); }
			}

			public ReadOnlyCollection<REXCover> CollectionReinfCover
			{
				get { return new ReadOnlyCollection<REXCover>(ReinfCover); }
			}

			#endregion

			#region Get
			
			/// <summary>
			/// An out-of-range index returns a new default REXBar rather than throwing; the hook
			/// and cover Get_ overloads behave the same for their lists.
			/// </summary>
			public REXBar Get_ReinfBar(int indx)
			{
				if ((indx < ReinfBar.Count) && (indx >= 0))
				{
					return ReinfBar[indx];
				}
				return new REXBar();
			}

			/// <summary>
			/// Returns the first position whose item compares equal to bar under REXBar's ==, or
			/// -1.
			/// </summary>
			public int Get_ReinfBar(REXBar bar)
			{
				for(int i=0;i<ReinfBar.Count;i++)
				{
					if (ReinfBar[i] == bar)
					{
						return i;
					}
				}
				return -1;
			}
			
			public REXHook Get_ReinfHook(int indx)
			{
				if ((indx < ReinfHook.Count) && (indx >= 0))
				{
					return ReinfHook[indx];
				}
				return new REXHook();
			}

			public REXHook Get_ReinfStirrupTieHook(int indx)
			{
				if ((indx < ReinfStirrupTieHook.Count) && (indx >= 0))
				{
					return ReinfStirrupTieHook[indx];
				}
				return new REXHook();
			}

			/// <summary>
			/// Searches only the main hook list; stirrup hooks have their own overload.
			/// </summary>
			public int Get_ReinfHook(REXHook hook)
			{
				for (int i = 0; i < ReinfHook.Count; i++)
				{
					if (ReinfHook[i] == hook)
					{
						return i;
					}
				}
				return -1;
			}

			public int Get_ReinfStirrupTieHook(REXHook hook)
			{
				for (int i = 0; i < ReinfStirrupTieHook.Count; i++)
				{
					if (ReinfStirrupTieHook[i] == hook)
					{
						return i;
					}
				}
				return -1;
			}

			public REXCover Get_ReinfCover(int indx)
			{
				if ((indx < ReinfCover.Count) && (indx >= 0))
				{
					return ReinfCover[indx];
				}
				return new REXCover();
			}

			public int Get_ReinfCover(REXCover cover)
			{
				for (int i = 0; i < ReinfCover.Count; i++)
				{
					if (ReinfCover[i] == cover)
					{
						return i;
					}
				}
				return -1;
			}

			/// <summary>
			/// Returns 0 for an out-of-range index.
			/// </summary>
			public int Get_RebarInfoId(int indx)
			{
				if ((indx < RebarInfoId.Count) && (indx >= 0))
				{
					return RebarInfoId[indx];
				}
				return 0;

			}
			#endregion

			#region Count
			
			public int Count_ReinfBar
			{
				get { return ReinfBar.Count; }
			}

			public int Count_ReinfHook
			{
				get { return ReinfHook.Count; }
			}

			public int Count_ReinfStirrupTieHook
			{
				get { return ReinfStirrupTieHook.Count; }
			}

			public int Count_ReinfCover
			{
				get { return ReinfCover.Count; }
			}

			public int Count_RebarInfoId
			{
				get { return RebarInfoId.Count; }
			}
			#endregion

			#endregion
		}
		
		/// <summary>
		/// Catalog variant with extra geometry-related fields; Clear resets them along with the
		/// base lists.
		/// </summary>
		public class InfoContxRevit : InfoContx
		{
			public int GeomGroupsCount;
			public string GeomFamilyName;
			public string GeomSectionName;
			public string GeomLevel;
			public double GeomOffset;
			public bool GeomCheckOffsetParam;
			public bool GeomCheckLevelParam;

			public InfoContxRevit()
			{
				Clear();
			}

			#region Methodes

			public override void Clear()
			{
				base.Clear();
				GeomGroupsCount = 0;
				GeomFamilyName = "";
				GeomSectionName = "";
				GeomLevel = "";
				GeomOffset = 0.0;
				GeomCheckOffsetParam = false;
				GeomCheckLevelParam = false;
			}
		
			/// <summary>
			/// Replaces this catalog's content with obj's. It clears, appends obj's ids, bars,
			/// hooks, stirrup hooks and covers in their order, and copies ReinfFromRSA. The items
			/// added are those returned by obj's Get_ methods.
			/// </summary>
			public void SetValue(InfoContx obj)
			{
				Clear();
				for (int i = 0; i < obj.Count_RebarInfoId; i++)
				{
					Add_RebarInfoId(obj.Get_RebarInfoId(i));
				}
				for (int i = 0; i < obj.Count_ReinfBar; i++)
				{
					Add_ReinfBar(obj.Get_ReinfBar(i));
				}
				for (int i = 0; i < obj.Count_ReinfHook; i++)
				{
					Add_ReinfHook(obj.Get_ReinfHook(i));
				}
				for (int i = 0; i < obj.Count_ReinfStirrupTieHook; i++)
				{
					Add_ReinfStirrupTieHook(obj.Get_ReinfStirrupTieHook(i));
				}
				for (int i = 0; i < obj.Count_ReinfCover; i++)
				{
					Add_ReinfCover(obj.Get_ReinfCover(i));
				}
				ReinfFromRSA = obj.ReinfFromRSA;
			}
			#endregion
		}

		/// <summary>
		/// Catalog variant without extra fields; SetValue copies the same way as in InfoContxRevit.
		/// </summary>
		public class InfoContxOther : InfoContx
		{
			public InfoContxOther()
			{
				Clear();
			}

			public override void Clear()
			{
				base.Clear();
			}

			public void SetValue(InfoContx obj)
			{
				Clear();
				for (int i = 0; i < obj.Count_RebarInfoId; i++)
				{
					Add_RebarInfoId(obj.Get_RebarInfoId(i));
				}
				for (int i = 0; i < obj.Count_ReinfBar; i++)
				{
					Add_ReinfBar(obj.Get_ReinfBar(i));
				}
				for (int i = 0; i < obj.Count_ReinfHook; i++)
				{
					Add_ReinfHook(obj.Get_ReinfHook(i));
				}
				for (int i = 0; i < obj.Count_ReinfStirrupTieHook; i++)
				{
					Add_ReinfStirrupTieHook(obj.Get_ReinfStirrupTieHook(i));
				}
				for (int i = 0; i < obj.Count_ReinfCover; i++)
				{
					Add_ReinfCover(obj.Get_ReinfCover(i));
				}
				ReinfFromRSA = obj.ReinfFromRSA;
			}
		}

		/// <summary>
		/// Flat description of one arbitrary bar or stirrup group, filled by
		/// FillArbitraryInfoFromArbitRnf.
		/// </summary>
		public class ArbitraryBarInfo
		{
			public string Style;
			public string BarType;
			public string Material;
			public string BarShape;
			public int Count;
			public double Spacing;
			public double Diameter;

			public ArbitraryBarInfo()
			{ }
		}
		
		public bool UsingContentGenerator
		{
			get
			{
				return UseContentGenerator;
			}
			set
			{
				UseContentGenerator = value;
			}
		}

		/// <summary>
		/// List of ArbitraryBarInfo entries; Data.Clear empties it.
		/// </summary>
		public class ArbitraryInfo
		{
			public List<ArbitraryBarInfo> ArbitraryBars = new List<ArbitraryBarInfo>();

			public ArbitraryInfo()
			{ }
		}

		/// <summary>
		/// Parametric reinforcement: stirrup shapes and zones, a second stirrup set with its zones,
		/// bar shapes and zones, and dowel shapes.
		/// </summary>
		public class ParametricReinf
		{
			protected bool m_Exist;
			protected List<AREXRnfShapeStirrup> m_Stirrups;
			protected List<AREXRnfDistZone> m_StirZones;

			protected List<AREXRnfShapeStirrup> m_RobotStirrups;
			protected List<AREXRnfDistZone> m_RobotStirZones;

			protected List<AREXRnfShapeBar> m_Bars;
			protected List<AREXRnfDistZone> m_BarZones;
			protected List<AREXRnfShapeBar> m_Dowels;

			public ParametricReinf()
			{
				// A new instance counts as existing, and Clear leaves this flag untouched.
				m_Exist = true;
				Clear();
			}

			#region Methodes

			public virtual void Clear()
			{
				if (m_Stirrups != null)
				{
					m_Stirrups.Clear();
				}
				if (m_StirZones != null)
				{
					m_StirZones.Clear();
				}
				if (m_RobotStirrups != null)
				{
					m_RobotStirrups.Clear();
				}
				if (m_RobotStirZones != null)
				{
					m_RobotStirZones.Clear();
				}
				if (m_Bars != null)
				{
					m_Bars.Clear();
				}
				if (m_BarZones != null)
				{
					m_BarZones.Clear();
				}
				if (m_Dowels != null)
				{
					m_Dowels.Clear();
				}
				m_Stirrups = new List<AREXRnfShapeStirrup>();
				m_StirZones = new List<AREXRnfDistZone>();
				m_RobotStirrups = new List<AREXRnfShapeStirrup>();
				m_RobotStirZones = new List<AREXRnfDistZone>();
				m_Bars = new List<AREXRnfShapeBar>();
				m_BarZones = new List<AREXRnfDistZone>();
				m_Dowels = new List<AREXRnfShapeBar>();
			}

			/// <summary>
			/// Applies the transform to the stirrup, bar and dowel shapes; the zone lists and the
			/// second stirrup set are not transformed.
			/// </summary>
			public virtual void Transform(TransformDbl Tran)
			{
				foreach (var item in m_Stirrups)
				{
					item.Transform(Tran);
				}
				foreach (var item in m_Bars)
				{
					item.Transform(Tran);
				}
				foreach (var item in m_Dowels)
				{
					item.Transform(Tran);
				}
			}

			public void SetDefault()
			{
				throw new Exception("The method or operation is not implemented.");
			}

			/// <summary>
			/// Writes the Exist flag, then each of the seven lists as a count followed by its
			/// items' own OnSave output, in the order Load expects.
			/// </summary>
			public void Save(BinaryWriter Data)
			{
				Data.Write(m_Exist);

				Data.Write(m_Stirrups.Count);
				foreach (var ptr in m_Stirrups)
				{
					ptr.OnSave(ref Data);
				}
				Data.Write(m_StirZones.Count);
				foreach (var ptr in m_StirZones)
				{
					ptr.OnSave(ref Data);
				}
				Data.Write(m_RobotStirrups.Count);
				foreach (var ptr in m_RobotStirrups)
				{
					ptr.OnSave(ref Data);
				}
				Data.Write(m_RobotStirZones.Count);
				foreach (var ptr in m_RobotStirZones)
				{
					ptr.OnSave(ref Data);
				}
				Data.Write(m_Bars.Count);
				foreach (var ptr in m_Bars)
				{
					ptr.OnSave(ref Data);
				}
				Data.Write(m_BarZones.Count);
				foreach (var ptr in m_BarZones)
				{
					ptr.OnSave(ref Data);
				}
				Data.Write(m_Dowels.Count);
				foreach (var ptr in m_Dowels)
				{
					ptr.OnSave(ref Data);
				}
			}

			/// <summary>
			/// Reads Save's layout and appends to the current lists without clearing them; OnLoad
			/// passes a fresh instance, so the lists start empty. Items whose OnLoad returns false
			/// are not added, so a list can end shorter than its stored count.
			/// </summary>
			public void Load(BinaryReader Data)
			{
				m_Exist = Data.ReadBoolean();
				int count = Data.ReadInt32();
				for (int i = 0; i < count; i++)
				{
					AREXRnfShapeStirrup obj = new AREXRnfShapeStirrup();
					if (obj.OnLoad(ref Data))
					{
						m_Stirrups.Add(obj);
					}
				}

				count = Data.ReadInt32();
				for (int i = 0; i < count; i++)
				{
					AREXRnfDistZone obj = new AREXRnfDistZone();
					if (obj.OnLoad(ref Data))
					{
						m_StirZones.Add(obj);
					}
				}
				count = Data.ReadInt32();
				for (int i = 0; i < count; i++)
				{
					AREXRnfShapeStirrup obj = new AREXRnfShapeStirrup();
					if (obj.OnLoad(ref Data))
					{
						m_RobotStirrups.Add(obj);
					}
				}

				count = Data.ReadInt32();
				for (int i = 0; i < count; i++)
				{
					AREXRnfDistZone obj = new AREXRnfDistZone();
					if (obj.OnLoad(ref Data))
					{
						m_RobotStirZones.Add(obj);
					}
				}
				count = Data.ReadInt32();
				for (int i = 0; i < count; i++)
				{
					AREXRnfShapeBar obj = new AREXRnfShapeBar();
					if (obj.OnLoad(ref Data))
					{
						m_Bars.Add(obj);
					}
				}

				count = Data.ReadInt32();
				for (int i = 0; i < count; i++)
				{
					AREXRnfDistZone obj = new AREXRnfDistZone();
					if (obj.OnLoad(ref Data))
					{
						m_BarZones.Add(obj);
					}
				}
				count = Data.ReadInt32();
				for (int i = 0; i < count; i++)
				{
					AREXRnfShapeBar obj = new AREXRnfShapeBar();
					if (obj.OnLoad(ref Data))
					{
						m_Dowels.Add(obj);
					}
				}
			}
			#endregion

			public bool Exist
			{
				get { return m_Exist; }
				set { m_Exist = value; }
			}

			public List<AREXRnfShapeStirrup> Stirrups
			{
				get { return m_Stirrups; }
			}

			public List<AREXRnfDistZone> StirZones
			{
				get { return m_StirZones; }
			}

			public List<AREXRnfShapeStirrup> RobotStirrups
			{
				get { return m_RobotStirrups; }
			}

			public List<AREXRnfDistZone> RobotStirZones
			{
				get { return m_RobotStirZones; }
			}

			public List<AREXRnfShapeBar> Bars
			{
				get { return m_Bars; }
			}

			public List<AREXRnfDistZone> BarZones
			{
				get { return m_BarZones; }
			}

			public List<AREXRnfShapeBar> Dowels
			{
				get { return m_Dowels; }
			}

			#region Operator functions
			/// <summary>
			/// Compares Exist, then bars with bar zones, dowels, and stirrups with stirrup zones,
			/// position by position once the counts agree. The second stirrup set is not compared,
			/// and a group is skipped when either side's list is null.
			/// </summary>
			public static bool operator ==(ParametricReinf p1, ParametricReinf p2)
			{
				if ((object)p1 != null && (object)p2 != null)
				{
					if (p1.Exist != p2.Exist)
					{
						return false;
					}
					if (p1.Bars != null && p2.Bars != null)
					{
						if (p1.Bars.Count != p2.Bars.Count)
						{
							return false;
						}
						if (p1.BarZones.Count != p2.BarZones.Count)
						{
							return false;
						}
						int tmpCountIn = 0;
						foreach (var item in p1.Bars)
						{
							AREXRnfShapeBar outShape = p2.Bars[tmpCountIn];
							if (item != outShape)
							{
								return false;
							}
							tmpCountIn++;
						}
						tmpCountIn = 0;
						foreach (var item in p1.BarZones)
						{
							AREXRnfDistZone outZone = p2.BarZones[tmpCountIn];
							if (item != outZone)
							{
								return false;
							}
							tmpCountIn++;
						}
					}
					if (p1.Dowels != null && p2.Dowels != null)
					{
						if (p1.Dowels.Count != p2.Dowels.Count)
						{
							return false;
						}
						int tmpCountIn = 0;
						foreach (var item in p1.Dowels)
						{
							AREXRnfShapeBar outShape = p2.Dowels[tmpCountIn];
							if (item != outShape)
							{
								return false;
							}
							tmpCountIn++;
						}
					}
					if (p1.Stirrups != null && p2.Stirrups != null)
					{
						if (p1.Stirrups.Count != p2.Stirrups.Count)
						{
							return false;
						}
						if (p1.StirZones.Count != p2.StirZones.Count)
						{
							return false;
						}
						int tmpCountIn = 0;
						foreach (var item in p1.Stirrups)
						{
							AREXRnfShapeStirrup outShape = p2.Stirrups[tmpCountIn];
							if (item != outShape)
							{
								return false;
							}
							tmpCountIn++;
						}
						tmpCountIn = 0;
						foreach (var item in p1.StirZones)
						{
							AREXRnfDistZone outZone = p2.StirZones[tmpCountIn];
							if (item != outZone)
							{
								return false;
							}
							tmpCountIn++;
						}
					}
				}
				if ((object)p1 != null && (object)p2 == null)
				{
					return false;
				}
				if ((object)p2 != null && (object)p1 == null)
				{
					return false;
				}
				return true;
			}

			public static bool operator !=(ParametricReinf p1, ParametricReinf p2)
			{
				if (p1 == p2)
				{
					return false;
				}
				else
				{
					return true;
				}
			}

			/// <summary>
			/// This method is overridden and has no additional functionality.
			/// </summary>
			/// <param name="obj">the object to compare to this instance.</param>
			/// <returns>true if obj is the same type and value as this instance; otherwise, false.</returns>
			public override bool Equals(object obj)
			{
				return base.Equals(obj);
			}

			/// <summary>
			/// This method is overridden and has no additional functionality.
			/// </summary>
			/// <returns>the basic object hash code.</returns>
			public override int GetHashCode()
			{
				return base.GetHashCode();
			}
			#endregion
		}

		/// <summary>
		/// Arbitrary reinforcement: stirrup and bar shapes, each with a zone list, compared as
		/// shape-and-zone pairs.
		/// </summary>
		public class ArbitraryReinf
		{
			protected bool m_Exist;
			protected List<AREXRnfShapeStirrup> m_Stirrups;
			protected List<AREXRnfDistZone> m_StirZones;
			protected List<AREXRnfShapeBar> m_Bars;
			protected List<AREXRnfDistZone> m_BarZones;
			

			/// <summary>
			/// m_Exist is not set in the constructor, so it starts false until it is set or loaded.
			/// </summary>
			public ArbitraryReinf()
			{
				Clear();
			}

			#region Methodes

			public virtual void Clear()
			{
				if (m_Stirrups != null)
				{
					m_Stirrups.Clear();
				}
				if (m_StirZones != null)
				{
					m_StirZones.Clear();
				}
				if (m_Bars != null)
				{
					m_Bars.Clear();
				}
				if (m_BarZones != null)
				{
					m_BarZones.Clear();
				}
				m_Stirrups = new List<AREXRnfShapeStirrup>();
				m_StirZones = new List<AREXRnfDistZone>();
				m_Bars = new List<AREXRnfShapeBar>();
				m_BarZones = new List<AREXRnfDistZone>();
			}

			/// <summary>
			/// Moves the stirrup and bar shapes only; zones are left as they are.
			/// </summary>
			public virtual void Transform(TransformDbl Tran)
			{
				foreach (var item in m_Stirrups)
				{
					item.Transform(Tran);
				}
				foreach (var item in m_Bars)
				{
					item.Transform(Tran);
				}
			}

			public void SetDefault()
			{
				throw new Exception("The method or operation is not implemented.");
			}

			/// <summary>
			/// Writes the Exist flag, then four count-prefixed lists in stirrup, stirrup-zone, bar
			/// and bar-zone order.
			/// </summary>
			public void Save(BinaryWriter Data)
			{
				Data.Write(m_Exist);
				Data.Write(m_Stirrups.Count);
				foreach (var ptr in m_Stirrups)
				{
					ptr.OnSave(ref Data);
				}
				Data.Write(m_StirZones.Count);
				foreach (var ptr in m_StirZones)
				{
					ptr.OnSave(ref Data);
				}
				Data.Write(m_Bars.Count);
				foreach (var ptr in m_Bars)
				{
					ptr.OnSave(ref Data);
				}
				Data.Write(m_BarZones.Count);
				foreach (var ptr in m_BarZones)
				{
					ptr.OnSave(ref Data);
				}
			}

			public void Load(BinaryReader Data)
			{
				// Unlike ParametricReinf.Load, this clears first, so it replaces any earlier
				// content.
				Clear();
				m_Exist = Data.ReadBoolean();
				int count = Data.ReadInt32();
				for (int i = 0; i < count; i++)
				{
					AREXRnfShapeStirrup obj = new AREXRnfShapeStirrup();
					if (obj.OnLoad(ref Data))
					{
						m_Stirrups.Add(obj);
					}
				}

				count = Data.ReadInt32();
				for (int i = 0; i < count; i++)
				{
					AREXRnfDistZone obj = new AREXRnfDistZone();
					if (obj.OnLoad(ref Data))
					{
						m_StirZones.Add(obj);
					}
				}
				count = Data.ReadInt32();
				for (int i = 0; i < count; i++)
				{
					AREXRnfShapeBar obj = new AREXRnfShapeBar();
					if (obj.OnLoad(ref Data))
					{
						m_Bars.Add(obj);
					}
				}

				count = Data.ReadInt32();
				for (int i = 0; i < count; i++)
				{
					AREXRnfDistZone obj = new AREXRnfDistZone();
					if (obj.OnLoad(ref Data))
					{
						m_BarZones.Add(obj);
					}
				}
			}
			#endregion

			public bool Exist
			{
				get { return m_Exist; }
				set { m_Exist = value; }
			}

			public List<AREXRnfShapeStirrup> Stirrups
			{
				get { return m_Stirrups; }
			}

			public List<AREXRnfDistZone> StirZones
			{
				get { return m_StirZones; }
			}
		
			public List<AREXRnfShapeBar> Bars
			{
				get { return m_Bars; }
			}

			public List<AREXRnfDistZone> BarZones
			{
				get { return m_BarZones; }
			}

			#region Operator functions
			/// <summary>
			/// Order-independent comparison. Each bar of a1, with its zone at the same index, must
			/// find an equal bar-and-zone pair in a2, and stirrups likewise. Matched pairs are
			/// removed from working copies, so each of a2's pairs can match only once.
			/// </summary>
			public static bool operator ==(ArbitraryReinf a1, ArbitraryReinf a2)
			{
				if ((object)a1 != null && (object)a2 != null)
				{
					if (a1.Exist != a2.Exist)
					{
						return false;
					}
					if (a1.Bars != null && a2.Bars != null)
					{
						if (a1.Bars.Count != a2.Bars.Count)
						{
							return false;
						}
						// BarZones.Count of a1 is compared with Bars.Count of a2 and with
						// BarZones.Count of a2, so a pass requires as many zones as bars on both sides.
						if (a1.BarZones.Count != a2.Bars.Count || a1.BarZones.Count != a2.BarZones.Count)
						{
							return false;
						}
						// Copies of a2's lists, which shrink as pairs are matched; a2 itself is
						// not changed.
						List<AREXRnfShapeBar> tmpBars = new List<AREXRnfShapeBar>(a2.Bars);
						List<AREXRnfDistZone> tmpBarZones = new List<AREXRnfDistZone>(a2.BarZones);
						int tmpCounterBar = 0;
						int tmpCounterBar2 = 0;
						foreach (var item in a1.Bars)
						{
							AREXRnfDistZone tmpZone = a1.BarZones[tmpCounterBar];
							bool tmpFind = false;
							tmpCounterBar2 = 0;
							foreach (var itemIn in tmpBars)
							{
								AREXRnfDistZone tmpZoneIn = tmpBarZones[tmpCounterBar2];
								// A pair matches only when both the shape and the zone compare
								// equal under their types' ==.
								if ((item == itemIn) && (tmpZone == tmpZoneIn))
								{
									tmpBars.Remove(itemIn);
									tmpBarZones.Remove(tmpZoneIn);
									tmpFind = true;
									break;
								}
								tmpCounterBar2++;
							}
							if (!tmpFind)
							{
								return false;
							}
							tmpCounterBar++;
						}
					}
					if (a1.Stirrups != null && a2.Stirrups != null)
					{
						if (a1.Stirrups.Count != a2.Stirrups.Count)
						{
							return false;
						}
						if (a1.StirZones.Count != a2.StirZones.Count)
						{
							return false;
						}
						List<AREXRnfShapeStirrup> tmpStirrups = new List<AREXRnfShapeStirrup>(a2.Stirrups);
						List<AREXRnfDistZone> tmpStirZones = new List<AREXRnfDistZone>(a2.StirZones);
						int tmpCounterStir = 0;
						int tmpCounterStir2 = 0;
						foreach (var item in a1.Stirrups)
						{
							AREXRnfDistZone tmpZone = a1.StirZones[tmpCounterStir];
							bool tmpFind = false;
							tmpCounterStir2 = 0;
							foreach (var itemIn in tmpStirrups)
							{
								AREXRnfDistZone tmpZoneIn = tmpStirZones[tmpCounterStir2];
								if ((item == itemIn) && (tmpZone == tmpZoneIn))
								{
									tmpStirrups.Remove(itemIn);
									tmpStirZones.Remove(tmpZoneIn);
									tmpFind = true;
									break;
								}
								tmpCounterStir2++;
							}
							if (!tmpFind)
							{
								return false;
							}
							tmpCounterStir++;
						}
					}

				}
				if ((object)a1 != null && (object)a2 == null)
				{
					return false;
				}
				if ((object)a2 != null && (object)a1 == null)
				{
					return false;
				}
		
				return true;
			}

			public static bool operator !=(ArbitraryReinf a1, ArbitraryReinf a2)
			{
				if (a1 == a2)
				{
					return false;
				}
				else
				{
					return true;
				}
			}

			/// <summary>
			/// This method is overridden and has no additional functionality.
			/// </summary>
			/// <param name="obj">the object to compare to this instance.</param>
			/// <returns>true if obj is the same type and value as this instance; otherwise, false.</returns>
			public override bool Equals(object obj)
			{
				return base.Equals(obj);
			}

			/// <summary>
			/// This method is overridden and has no additional functionality.
			/// </summary>
			/// <returns>the basic object hash code.</returns>
			public override int GetHashCode()
			{
				return base.GetHashCode();
			}
			#endregion
		}

		#region Read data

		/// <summary>
		/// Refills the combo with one entry per cover, shown as its name followed by the distance
		/// in display length units in angle brackets. It selects the entry whose distance and name
		/// equal currCover and returns true when one was selected. With a null combo or a null list
		/// nothing changes and false is returned.
		/// </summary>
		public bool FillCoverComboBox(REXComboBox combo, ReadOnlyCollection<REXCover> covers, REXCover currCover)
		{
			bool flagChange = false;
			if ((covers!=null) && (combo!=null))
			{
				combo.Items.Clear();
				if (covers.Count > 0)
				{
					for (int i = 0; i < covers.Count; i++)
					{
						string tmpStr=	ThisExtension.Units.DisplayTextFromBase(covers[i].Distance, Autodesk.REX.Framework.EUnitType.UT_Length,1,true);
						combo.Items.Add(covers[i].Name + " <" + tmpStr + ">");
						if (currCover != null)
						{
							if (currCover.Distance == covers[i].Distance && currCover.Name == covers[i].Name)
							{
								// The loop does not stop at a match, so if several covers match,
								// the last one stays selected.
								combo.SelectedIndex = i;
								flagChange = true;
							}
						}
					}
				}
			}
			return flagChange;
		}
		
		/// <summary>
		/// Finds a cover by distance within 0.0005. The loop does not stop at the first hit, so the
		/// last matching cover in the list wins. A non-positive distance, a null list or no match
		/// gives null.
		/// </summary>
		public REXCover GetCover(ReadOnlyCollection<REXCover> covers, double distance)
		{
			REXCover ret = null;
			double eps = 0.0005;
			if (covers != null)
			{
				if (distance>0.0)
				{
					foreach(REXCover cov in covers)
					{
						if (Math.Abs(cov.Distance-distance)<=eps)
					    {
						    ret = cov;
					    }
				    }
			    }
			}
			return ret;
		}

		/// <summary>
		/// Finds the position of str in a combo, matching bar and hook types by their Name and
		/// other items by ToString; returns -1 when absent.
		/// </summary>
		public int GetIndex(string str, System.Windows.Forms.ComboBox obj)
		{
			for (int i = 0; i < obj.Items.Count; i++)
			{
				RebarBarType type1 = obj.Items[i] as RebarBarType;
				RebarHookType type2 = obj.Items[i] as RebarHookType;

				if (type1 != null)
				{
					if (str == type1.Name)
					{
						return i;
					}
				}
				else if (type2 != null)
				{
					if (str == type2.Name)
					{
						return i;
					}
				}
				else
				{
					if (str == obj.Items[i].ToString())
					{
						return i;
					}
				}
			}
			return -1;
		}

		/// <summary>
		/// Looks for a bar parameter whose material name equals defsteel. For each catalog position
		/// it resolves the rebar through SetRebar and scans that bar's parameters; on the first hit
		/// it sets both ref outputs and returns true. Without a hit, rebar holds the last SetRebar
		/// result, param is unchanged and false is returned; an empty catalog changes nothing.
		/// </summary>
		public bool SetDefaultSteel(ref REXBar rebar, string rebarfamidx, ref REXBarParam param, string paramfamidx, string defsteel)
		{
			for (int i = 0; i < InfoData.Count_ReinfBar; i++)
			{
				rebar = SetRebar(rebarfamidx, i);
				for (int j = 0; j < rebar.CollectionParameter.Count; j++)
				{
					if (rebar.CollectionParameter[j].Material.Name == defsteel)
					{
						param = SetParameter(rebar, paramfamidx, j);
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Resolves a bar by name through GetIndexRebar. An unknown name or an out-of-range
		/// position falls back to the first catalog bar, and an empty catalog yields a new default
		/// REXBar.
		/// </summary>
		public REXBar SetRebar(string name, int index)
		{
			int indx = GetIndexRebar(name);
			if ((indx >= InfoData.Count_ReinfBar) || (indx < 0))
			{
				indx = 0;
			}
			return InfoData.Get_ReinfBar(indx);
		}
		
		/// <summary>
		/// Picks a parameter of dataRebar: the first whose material name equals name, otherwise the
		/// given index, and 0 when that index is out of range. Returns null for a null bar.
		/// </summary>
		public REXBarParam SetParameter(REXBar dataRebar, string name, int index)
		{
			int tmpIndx = -1;
			if (null != dataRebar)
			{
				for (int i = 0; i < dataRebar.CountParameter; i++)
				{
					if (dataRebar.GetParameter(i).Material.Name == name)
					{
						tmpIndx = i;
						break;
					}
				}
				tmpIndx = (-1 == tmpIndx) ? index : tmpIndx;
				if ((tmpIndx >= dataRebar.CountParameter) || (tmpIndx < 0))
				{
					tmpIndx = 0;
				}
				return dataRebar.GetParameter(tmpIndx);
			}
			return null;
		}
		
		/// <summary>
		/// Like the overload above, but when a non-empty name matches no material, it searches the
		/// bar's parameters from last to first for one whose material name appears inside bartype.
		/// On a hit it writes that index, that material name and the bar's own name back to the
		/// caller's fields.
		/// </summary>
		public REXBarParam SetParameter(REXBar dataRebar, ref string name, ref int index, ref string bartype)
		{
			int tmpIndx = -1;
			if (null != dataRebar)
			{
				for (int i = 0; i < dataRebar.CountParameter; i++)
				{
					if (dataRebar.GetParameter(i).Material.Name == name)
					{
						tmpIndx = i;
						break;
					}
				}
				// Example: name holds a grade the bar no longer lists, while bartype contains
				// another grade the bar does list. That parameter is taken, and the caller's
				// stored steel name and index follow it. With no such match, tmpIndx stays -1 and
				// is clamped to 0.
				if ((name.Length > 0) && (tmpIndx == -1))
				{
					for (int i = dataRebar.CountParameter - 1; i >= 0; i--)
					{
						if (bartype.Contains(dataRebar.GetParameter(i).Material.Name))
						{
							tmpIndx = i;
							index = i;
							name = dataRebar.GetParameter(i).Material.Name;
							bartype = dataRebar.Name;
							break;
						}
					}
				}
				else
				{
					// An empty name, or a name that matched, uses the match or else the given
					// index.
					tmpIndx = (-1 == tmpIndx) ? index : tmpIndx;
				}
				if ((tmpIndx >= dataRebar.CountParameter) || (tmpIndx < 0))
				{
					tmpIndx = 0;
				}
				return dataRebar.GetParameter(tmpIndx);
			}
			return null;
		}
		
		/// <summary>
		/// Resolves a main hook by exact name. A non-empty unknown name is matched by the angle its
		/// text suggests, returning the first main hook within EpsilonRadian, and falls back to the
		/// first hook. An empty name uses the given index, clamped to 0 when out of range.
		/// </summary>
		public REXHook SetHook(string name, int index)
		{
			int indx = GetIndexHook(name);
			if ((name.Length > 0) && (indx == -1))
			{
				double ang = GetEstimatedHookAngle(name);
				for (int i = 0; i < InfoData.Count_ReinfHook; i++)
				{
					if (Math.Abs(ang - InfoData.Get_ReinfHook(i).Angle) < REXGeometry.EpsilonRadian)
					{
						return InfoData.Get_ReinfHook(i);
					}
				}
			}
			else
			{
				indx = (-1 == indx) ? index : indx;
			}
			if ((indx >= InfoData.Count_ReinfHook) || (indx < 0))
			{
				indx = 0;
			}
			return InfoData.Get_ReinfHook(indx);
		}
		
		/// <summary>
		/// Resolves a stirrup hook. A non-empty unknown name is first matched by estimated angle
		/// against the main hook list, as in SetHook. Otherwise a stirrup and tie hook is chosen
		/// from, in order: the name's position, the given index, the preference computed below, and
		/// 0.
		/// </summary>
		public REXHook SetHookStirr(string name, int index)
		{
			int indx = GetIndexHook(name);
			if ((name.Length > 0) && (indx == -1))
			{
				double ang = GetEstimatedHookAngle(name);
				for (int i = 0; i < InfoData.Count_ReinfHook; i++)
				{
					if (Math.Abs(ang - InfoData.Get_ReinfHook(i).Angle) < REXGeometry.EpsilonRadian)
					{
						return InfoData.Get_ReinfHook(i);
					}
				}
			}
			// Preference: the first stirrup hook with a non-zero angle, replaced by the first one
			// within EpsilonRadian of ang135, which equals 3π/4.
			int tmpInd = -1;
			double ang90 = Math.PI / 2.0;
			double ang180 = Math.PI;
			double ang135 = 2.3561944960828307;
			for (int i = 0; i < InfoData.Count_ReinfStirrupTieHook; i++)
			{
				double ang = InfoData.Get_ReinfStirrupTieHook(i).Angle;
				if (tmpInd == -1)
				{
					if (ang != 0.0)
					{
						tmpInd = i;
					}
				}
				// The outer test admits angles between π/2 and π, including near either end; only
				// angles near ang135 then change the preference.
				if (((ang90 < ang) && (ang < ang180)) || 
				    (Math.Abs(ang90 - ang) < REXGeometry.EpsilonRadian ||
					 Math.Abs(ang180 - ang) < REXGeometry.EpsilonRadian))
				{
					if (Math.Abs(ang135 - ang) < REXGeometry.EpsilonRadian)
					{
						tmpInd = i;
						break;
					}
				}
			}
			// A negative index, such as the -1 the stirrup settings start with, hands the choice
			// to the preference found above.
			int tmpIndx = GetIndexHook(name);
			tmpIndx = (-1 == tmpIndx) ? index : tmpIndx;
			if (tmpIndx < 0)
			{
				tmpIndx = tmpInd;
			}
			if (tmpIndx < 0)
			{
				tmpIndx = 0;
			}
			return InfoData.Get_ReinfStirrupTieHook(tmpIndx);
		}

		/// <summary>
		/// Reads an angle from a hook name's text: "90" gives π/2, "135" gives 3π/4 and "180" gives
		/// π. The checks run in that order, so a name containing both "90" and "180" gives π/2; no
		/// match gives 0.
		/// </summary>
		public double GetEstimatedHookAngle(string HookName)
		{
			string tmpName = HookName.Trim();
			if (tmpName.Contains("90"))
			{
				return Math.PI / 2.0;
			}
			if (tmpName.Contains("135"))
			{
				return 3.0 * Math.PI / 4.0;
			}
			if (tmpName.Contains("180"))
			{
				return Math.PI;
			}
			return 0.0;
		}
		
		/// <summary>
		/// Resolves a cover by name, otherwise by the given index. Unlike bars and hooks there is
		/// no fallback: an out-of-range position returns null.
		/// </summary>
		public REXCover SetCover(string name, int index)
		{
			int indx = GetIndexCover(name);
			indx = (-1 == indx) ? index : indx;
			if ((indx >= InfoData.Count_ReinfCover) || (indx < 0))
			{
				return null;
			}
			return InfoData.Get_ReinfCover(indx);
		}

		/// <summary>
		/// Finds a bar by name. Outside the VBA interface, a name longer than 7 characters that
		/// contains "-" is cut before its first "-", so "T12-ABCDEF" becomes "T12". An exact name
		/// match wins; otherwise the last catalog bar whose name occurs inside the string is taken.
		/// </summary>
		public int GetIndexRebar(string str)
		{
			if (((Extension)ThisExtension).ThisProduct != REXInterfaceType.REXInterfaceTypeVBA)
			{
				if ((str.Length > 7) && (str.Contains("-")))
				{
					str = str.Substring(0, str.IndexOf("-"));
				}
			}
			for (int i = 0; i < InfoData.Count_ReinfBar; i++)
			{
				REXBar tmpData = InfoData.Get_ReinfBar(i);
				if (str == tmpData.Name)
				{
					return i;
				}
			}
			// Searching backwards makes a later entry win: if the catalog lists "1" before "12",
			// the string "12x" resolves to "12".
			for (int i = InfoData.Count_ReinfBar - 1; i >= 0; i--)
			{
				REXBar tmpData = InfoData.Get_ReinfBar(i);
				if (str.Contains(tmpData.Name))
				{
					return i;
				}
			}
			return -1;
		}
		
		/// <summary>
		/// Searches the main hook list, then the stirrup and tie hook list, and returns the
		/// position within whichever list matched first, so the result alone does not say which
		/// list it indexes.
		/// </summary>
		public int GetIndexHook(string str)
		{
			for (int i = 0; i < InfoData.Count_ReinfHook; i++)
			{
				REXHook tmpData = InfoData.Get_ReinfHook(i);
				if (str == tmpData.Name)
				{
					return i;
				}
			}
			for (int i = 0; i < InfoData.Count_ReinfStirrupTieHook; i++)
			{
				REXHook tmpData = InfoData.Get_ReinfStirrupTieHook(i);
				if (str == tmpData.Name)
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// Returns the position of an exact name match in the cover list, or -1.
		/// </summary>
		public int GetIndexCover(string str)
		{
			for (int i = 0; i < InfoData.Count_ReinfCover; i++)
			{
				REXCover tmpData = InfoData.Get_ReinfCover(i);
				if (str == tmpData.Name)
				{
					return i;
				}
			}
			return -1;
		}
		
		#endregion

		#region Code to query RSA data

		/// <summary>
		/// Get a difference of footing data, in source convention and normal mode, Robot correct
		/// </summary>
		/// <param name="gData">the footing data</param>
		/// <returns> false if geometry inconsistency</returns>
		public static bool GetRsaGeomParams(DataGeometry gData, bool CheckGeom, out double A, out double B, out double a, out double b, out double colA, out double colB, out double h1, out double h2, out double h3, out double h4, out double ex, out double ey)
		{
			// Converts the geometry to a flat parameter set: base size A by B, top size a by b,
			// column size, heights h1 to h4, and offsets ex and ey. With CheckGeom set, it also
			// requires the top block and column centres to agree within 0.01 in at least one axis.
			A = gData.L_Bottom;
			B = gData.B_Bottom;
			// Rectangle and T-section footings split the depth into h1 = Hadd and h2 = H - Hadd. A
			// trapezoid gives h1 = H and h2 = Hadd, and other types put the whole depth in h1.
			switch (gData.typeFooting)
			{
				case TypeFooting.RECTANGLE:
				case TypeFooting.T_SECTION:
					h1 = gData.Hadd;
					h2 = gData.H - gData.Hadd;
					break;
				case TypeFooting.TRAPEZOID:
					h1 = gData.H;
					h2 = gData.Hadd;
					break;
				default:
					h1 = gData.H;
					h2 = 0.0;
					break;
			}
			h4 = 0.0;

			a = gData.L_Top;
			b = gData.B_Top;
			// With no column, a fixed 0.4 by 0.4 column is reported.
			if (gData.typeColumn == TypeColumn.NULL)
			{
				colA = 0.4;
				colB = 0.4;
			}
			else
			{
				colA = gData.L_Column;
				colB = gData.B_Column;
			}
			// For non-trapezoid footings with h2 under 0.001, the top size is replaced by the
			// column size.
			if (gData.typeFooting == TypeFooting.TRAPEZOID)
			{
				h3 = gData.Hadd;
			}
			else
			{
				h3 = 0.0;
				if (Math.Abs(h2) < 0.001)
				{
					a = colA;
					b = colB;
				}
			}

			// A non-zero radius sets both tube sizes to its diameter; otherwise the column sizes
			// are used. Rad 0.2 gives 0.4 in both directions.
			double rad = gData.Rad * 2.0;
			double ang = gData.Ang;
			double tmpTubeX = 0.0;
			double tmpTubeY = 0.0;
			if (rad != 0.0)
			{
				tmpTubeY = rad;
				tmpTubeX = rad;
			}
			if (tmpTubeY == 0.0)
			{
				tmpTubeY = colB;
			}
			if (tmpTubeX == 0.0)
			{
				tmpTubeX = colA;
			}

			// Positions of the top block and the column, measured back from L_Bottom and B_Bottom
			// using the offsets Xt, Yt, Xc and Yc.
			double tmpTopX = gData.L_Bottom - gData.Xt - tmpTubeX - gData.Xc;
			double tmpTopY = gData.B_Bottom - gData.Yt - tmpTubeY - gData.Yc;
			double tmpBotX = gData.L_Bottom - gData.Xt - tmpTubeX;
			double tmpBotY = gData.B_Bottom - gData.Yt - tmpTubeY;
			if (Math.Abs(h2) > 0.001)
			{
				if (gData.typeColumn == TypeColumn.NULL)
				{
					double tmpXT = gData.L_Bottom - gData.Xt - 0.5 * gData.L_Top;
					double tmpYT = gData.Yt + 0.5 * gData.B_Top;
					ex = 0.5 * gData.L_Bottom - tmpXT;
					ey = 0.5 * gData.B_Bottom - tmpYT;
				}
				else
				{
					// Centre check, made only when requested; a mismatch in both axes returns
					// false with zero offsets.
					if (CheckGeom)
					{
						double tmpXT = tmpTopX + 0.5 * gData.L_Top;
						double tmpYT = tmpTopY + 0.5 * gData.B_Top;
						double tmpXB = tmpBotX + 0.5 * tmpTubeX;
						double tmpYB = tmpBotY + 0.5 * tmpTubeY;
						if ((Math.Abs(tmpXT - tmpXB) > 0.01) && (Math.Abs(tmpYT - tmpYB) > 0.01))
						{
							ex = 0.0;
							ey = 0.0;
							return false;
						}

					}
					// Example: L_Bottom 2.0, Xt 0.8 and tube 0.4 give ex = 0.8 + 0.2 - 1.0 = 0.
					ex = gData.Xt + 0.5 * tmpTubeX - 0.5 * gData.L_Bottom;
					ey = tmpTopY - 0.5 * (gData.B_Bottom - gData.B_Top);
				}
			}
			else
			{
				if (gData.typeColumn == TypeColumn.NULL)
				{
					ex = 0.0;
					ey = 0.0;
				}
				else
				{
					// Without a raised part, the offsets come from the column position alone. With
					// L_Bottom 2.0, Xt 0.8 and tube 0.4, tmpBotX is 0.8 and ex is 1.0 - 0.8 - 0.2
					// = 0.
					ex = 0.5 * gData.L_Bottom - tmpBotX - 0.5 * tmpTubeX;
					ey = tmpBotY + 0.5 * tmpTubeY - 0.5 * gData.B_Bottom;
				}
			}
			return true;
		}

		/// <summary>
		/// Inverse direction: builds a DataGeometry from the flat parameters, and a wall returns an
		/// empty geometry. Heights map back so that non-trapezoids get Hadd = h1 and H = h1 + h2,
		/// and trapezoids get H = h1 and Hadd = h3, matching GetRsaGeomParams.
		/// </summary>
		public static DataGeometry GetRsaGeomToRex(bool CheckGeom, double A, double B, double a, double b, double colA, double colB, double h1, double h2, double h3, double h4, double ex, double ey, bool trap, bool wall, int pier_type, int nbrOfElements, double ang)
		{
			DataGeometry retVal = new DataGeometry();
			if (wall)
			{
				return retVal;
			}
			
			retVal.NumberOfElements = nbrOfElements;
			retVal.Ang = ang;

			// pier_type 2, 4, 5 and 6 give a rectangular column, 3 gives an OTHER column, and 1 or
			// any other value gives no column.
			switch (pier_type)
			{
				case 2:
				case 4:
				case 5:
				case 6:
					retVal.typeColumn = TypeColumn.RECTANGLE;
					// Example: A 2.0, colA 0.4 and ex 0.1 give Xt = 0.8 + 0.1 = 0.9; Yt subtracts
					// ey instead of adding it.
					retVal.Xc = (a - colA) * 0.5;
					retVal.Xt = (A - colA) * 0.5 + ex;
					retVal.Yc = (b - colB) * 0.5;
					retVal.Yt = (B - colB) * 0.5 - ey;
					// Without a raised part, Xc copies Xt and Yc is rebuilt with +ey.
					if (h2 < 0.001)
					{
						retVal.Xc = retVal.Xt;
						retVal.Yc = (B - colB) * 0.5 + ey;
					}
					break;
				case 3:
					retVal.typeColumn = TypeColumn.OTHER;
					retVal.Xc = (a - colA) * 0.5;
					retVal.Xt = (A - colA) * 0.5 + ex;
					retVal.Yc = (b - colB) * 0.5;
					retVal.Yt = (B - colB) * 0.5 - ey;
					if (h2 < 0.001)
					{
						retVal.Xc = retVal.Xt;
						retVal.Yc = (B - colB) * 0.5 + ey;
					}
					break;
				case 1:
				default:
					retVal.typeColumn = TypeColumn.NULL;
					retVal.Xt = (A - a) * 0.5 + ex;
					retVal.Yt = (B - b) * 0.5 - ey;
					break;
			}
			retVal.B_Bottom = B;
			retVal.B_Column = colB;
			retVal.B_Top = b;
			retVal.L_Bottom = A;
			retVal.L_Column = colA;
			retVal.L_Top = a;
			// Non-trapezoids become RECTANGLE when h2 is under 0.001 and T_SECTION otherwise.
			if (!trap)
			{
				if (h2 < 0.001)
				{
					retVal.typeFooting = TypeFooting.RECTANGLE;
				}
				else
				{
					retVal.typeFooting = TypeFooting.T_SECTION;
				}
				retVal.Hadd = h1;
				retVal.H = h2 + retVal.Hadd;
				retVal.B_Top = b;
				retVal.L_Top = a;
			}
			else
			{
				retVal.typeFooting = TypeFooting.TRAPEZOID;
				retVal.H = h1;
				retVal.HTrap = retVal.H;
				retVal.Hadd = h3;
				retVal.HaddTrap = retVal.Hadd;
			}

			// Bottom outline: four corners centred on the origin at level 0, stored as x, y, z
			// triples in the order (-A/2,-B/2), (-A/2,B/2), (A/2,B/2), (A/2,-B/2). A 2.0 and B 1.5
			// give x ±1.0 and y ±0.75.
			retVal.BottomLevel = 0.0;
			double tmp = retVal.BottomLevel;
			double[] tmpSecBot = new double[12];
			tmpSecBot[0] = -0.5 * A;
			tmpSecBot[1] = -0.5 * B;
			tmpSecBot[2] = tmp;
			tmpSecBot[3] = -0.5 * A;
			tmpSecBot[4] = 0.5 * B;
			tmpSecBot[5] = tmp;
			tmpSecBot[6] = 0.5 * A;
			tmpSecBot[7] = 0.5 * B;
			tmpSecBot[8] = tmp;
			tmpSecBot[9] = 0.5 * A;
			tmpSecBot[10] = -0.5 * B;
			tmpSecBot[11] = tmp;
			retVal.secionBot = tmpSecBot;

			// Top outline at level h1 + h2. When h2 is positive it is the a by b block shifted by
			// ex and ey; otherwise it is the full base outline, and the top sizes are set to the
			// base sizes.
			tmp = retVal.BottomLevel + h1 + h2;
			if (h2 > 0.0)
			{
				double[] tmpSecTop = new double[12];
				tmpSecTop[0] = -0.5 * a + ex;
				tmpSecTop[1] = -0.5 * b + ey;
				tmpSecTop[2] = tmp;
				tmpSecTop[3] = -0.5 * a + ex;
				tmpSecTop[4] = 0.5 * b + ey;
				tmpSecTop[5] = tmp;
				tmpSecTop[6] = 0.5 * a + ex;
				tmpSecTop[7] = 0.5 * b + ey;
				tmpSecTop[8] = tmp;
				tmpSecTop[9] = 0.5 * a + ex;
				tmpSecTop[10] = -0.5 * b + ey;
				tmpSecTop[11] = tmp;
				retVal.secionTop = tmpSecTop;
			}
			else
			{
				double[] tmpSecTop = new double[12];
				tmpSecTop[0] = -0.5 * A;
				tmpSecTop[1] = -0.5 * B;
				tmpSecTop[2] = tmp;
				tmpSecTop[3] = -0.5 * A;
				tmpSecTop[4] = 0.5 * B;
				tmpSecTop[5] = tmp;
				tmpSecTop[6] = 0.5 * A;
				tmpSecTop[7] = 0.5 * B;
				tmpSecTop[8] = tmp;
				tmpSecTop[9] = 0.5 * A;
				tmpSecTop[10] = -0.5 * B;
				tmpSecTop[11] = tmp;
				retVal.secionTop = tmpSecTop;
				
				retVal.B_Top = retVal.B_Bottom;
				retVal.L_Top = retVal.L_Bottom;
			}
			// Column outline at the same top level, centred at ex, ey, using half of L_Column and
			// half of B_Column.
			double tmpDiamHalfX = retVal.L_Column * 0.5;
			double tmpDiamHalfY = retVal.B_Column * 0.5;
			double[] tmpSecColumn = new double[12];
			tmpSecColumn[0] = -tmpDiamHalfX + ex;
			tmpSecColumn[1] = -tmpDiamHalfY + ey;
			tmpSecColumn[2] = tmp;
			tmpSecColumn[3] = -tmpDiamHalfX + ex;
			tmpSecColumn[4] = tmpDiamHalfY + ey;
			tmpSecColumn[5] = tmp;
			tmpSecColumn[6] = tmpDiamHalfX + ex;
			tmpSecColumn[7] = tmpDiamHalfY + ey;
			tmpSecColumn[8] = tmp;
			tmpSecColumn[9] = tmpDiamHalfX + ex;
			tmpSecColumn[10] = -tmpDiamHalfY + ey;
			tmpSecColumn[11] = tmp;
			retVal.secionColumn = tmpSecColumn;
			return retVal;
		}

		/// <returns>true if the arbitrary reinforcement exists and was filled</returns>
		public bool FillArbitraryInfoFromArbitRnf(string BarStyleName, string StirStyleName)
		{
			// Appends, without clearing, one ArbitraryBarInfo per arbitrary bar and per stirrup.
			// Returns false and adds nothing when the arbitrary reinforcement is null or not
			// marked as existing.
			if (Arbitrary == null)
			{
				Arbitrary = new ArbitraryInfo();
			}
			if ((ArbitRnf != null) && (ArbitRnf.Exist))
			{
				if (ArbitRnf.Bars.Count > 0)
				{
					for (int i = 0; i < ArbitRnf.Bars.Count; i++)
					{
						AREXRnfShapeBar shape = ArbitRnf.Bars[i];
						ArbitraryBarInfo tmpInfo = new ArbitraryBarInfo();
						tmpInfo.BarShape = shape.ShapeCode;
						tmpInfo.Style = BarStyleName;
						tmpInfo.Diameter = shape.GetBar().dblDiam;
						// BarType starts as the diameter times 1000 formatted with ToString. It is
						// replaced by the name of a catalog bar within 0.001 of the diameter that
						// offers the same steel.
						double tmp = shape.GetBar().dblDiam * 1000.0;
						tmpInfo.BarType = tmp.ToString();
						string tmpSteelName = shape.GetBar().strSteel;
						tmp = shape.GetBar().dblDiam;
						// The outer loop does not stop, so when several catalog bars fit, the last
						// one names the type.
						foreach (var item in InfoData.CollectionReinfBar)
						{
							if (Math.Abs(item.Diameter - tmp) < 0.001)
							{
								foreach (var parit in item.CollectionParameter)
								{
									if (parit.Material.Name == tmpSteelName)
									{
										tmpInfo.BarType = item.Name;
										break;
									}
								}
							}
						}
						tmpInfo.Material = tmpSteelName;
						// Count sums the element numbers of all zones, and Spacing comes from the
						// first zone. A bar with no zone, or with an empty zone, counts as one bar
						// with zero spacing.
						if (i < ArbitRnf.BarZones.Count)
						{
							AREXRnfDistZone zone = ArbitRnf.BarZones[i];
							if ((zone != null) && (zone.NumZones>0))
							{
								RnfDistZone[] tmpZones = zone.GetZonesArray();
								for (int k = 0; k < zone.NumZones; k++)
								{
									tmpInfo.Count += (int)(tmpZones[k].intElemNum);
								}
								tmpInfo.Spacing = (tmpZones[0].dblSpacing);
							}
							else
							{
								tmpInfo.Count = 1;
								tmpInfo.Spacing = 0.0;
							}
						}
						else
						{
							tmpInfo.Count = 1;
							tmpInfo.Spacing = 0.0;
						}
						Arbitrary.ArbitraryBars.Add(tmpInfo);
					}
				}
				if (ArbitRnf.Stirrups.Count > 0)
				{

					for (int i = 0; i < ArbitRnf.Stirrups.Count; i++)
					{
						AREXRnfShapeStirrup shapeS = ArbitRnf.Stirrups[i];
						ArbitraryBarInfo tmpInfoS = new ArbitraryBarInfo();
						tmpInfoS.BarShape = shapeS.ShapeCode;
						tmpInfoS.Style = StirStyleName;
						tmpInfoS.Diameter = shapeS.GetStirrup().dblDiam;
						double tmp = shapeS.GetStirrup().dblDiam * 1000.0;
						tmpInfoS.BarType = tmp.ToString();
						string tmpSteelName = shapeS.GetStirrup().strSteel;
						tmp = shapeS.GetStirrup().dblDiam;
						foreach (var item in InfoData.CollectionReinfBar)
						{
							if (Math.Abs(item.Diameter - tmp) < 0.001)
							{
								foreach (var parit in item.CollectionParameter)
								{
									if (parit.Material.Name == tmpSteelName)
									{
										tmpInfoS.BarType = item.Name;
										break;
									}
								}
							}
						}
						tmpInfoS.Material = tmpSteelName;

						// Each stirrup takes the zone at its own index in StirZones.
						AREXRnfDistZone zone = ArbitRnf.StirZones[i];
						if ((zone != null) && (zone.NumZones > 0))
						{
							RnfDistZone[] tmpZones = zone.GetZonesArray();
							for (int k = 0; k < zone.NumZones; k++)
							{
								tmpInfoS.Count += (int)(tmpZones[k].intElemNum);
							}
							tmpInfoS.Spacing = (tmpZones[0].dblSpacing);
						}
						else
						{
							tmpInfoS.Count = 1;
							tmpInfoS.Spacing = 0.0;
						}
						Arbitrary.ArbitraryBars.Add(tmpInfoS);
					}
				}
				return true;
			}
			return false;
		}
		#endregion

		#region Misc

		/// <summary>
		/// Records the bottom outline's reference point, the point REXGeometry.GetXYZ returns at
		/// index 0 of the outline's bounding box. When asked, it first moves the stored
		/// reinforcement by the shift from the previous reference point. It stores the new point
		/// every time and returns true.
		/// </summary>
		public bool SetRefPointAndMoveRnf(Extension ext, RnfSpreadFootGeomParam GeomPar, bool MoveRnf, eSourceProgram RxdSource, eSourceProgram CurrentProgram)
		{
			double[] tmpPoint = new double[3];
			tmpPoint = REXGeometry.GetXYZ(REXGeometry.GetBoundaryBox(GeomPar.dblOutlineBottom), 0);
			// Movement needs a previous three-value reference point and MoveRnf; the & operator
			// evaluates both sides.
			if ((ext.Data.GeomData.BottomRefPt.GetLength(0) == 3) & (MoveRnf))
			{
				double[] tmpRefPoint = ext.Data.GeomData.BottomRefPt;
				TransformDbl tmpTran = new TransformDbl();
				// The translation is the old point minus the new point; shifts of 0.001 or less
				// are ignored.
				tmpTran.Origin = REXGeometry.Subtract(tmpRefPoint, tmpPoint);
				if (REXGeometry.GetLength(tmpTran.Origin) > 0.001)
				{
					double[] tmpBB = REXGeometry.GetBoundaryBox(GeomPar.dblOutlineBottom);
					// Data received from RSA or ASD and opened in RST gets a different origin
					// built from the bounding box. The first zone's start position is negated in
					// the first two bar zones and measured from the origin's z in the first
					// stirrup zone.
					if ((RxdSource == eSourceProgram.RSA) || (RxdSource == eSourceProgram.ASD))
					{
						if (CurrentProgram == eSourceProgram.RST)
						{
							// Origin: minus the mean of bounding-box entries 0 and 3 for x, the
							// mean of entries 1 and 4 for y, and minus the smaller of entries 2
							// and 5 for z.
							tmpTran.Origin = new double[] { -(tmpBB[3] + tmpBB[0]) / 2.0, (tmpBB[4] + tmpBB[1]) / 2.0, -Math.Min(tmpBB[5], tmpBB[2]) };
							if (ext.Data.ParamRnf.BarZones.Count > 0)
							{
								// Each edited zone array is wrapped in a new AREXRnfDistZone and
								// stored back at the same position.
								for (int j = 0; j < 2; j++)
								{
									RnfDistZone[] tmpBars = ext.Data.ParamRnf.BarZones[j].GetZonesArray();
									tmpBars[0].dblStartPos *= -1.0;
									ext.Data.ParamRnf.BarZones[j] = new AREXRnfDistZone(tmpBars);
								}
							}
							if (ext.Data.ParamRnf.StirZones.Count > 0)
							{
								RnfDistZone[] tmpStirs = ext.Data.ParamRnf.StirZones[0].GetZonesArray();
								tmpStirs[0].dblStartPos = tmpTran.Origin[2] - tmpStirs[0].dblStartPos;
								ext.Data.ParamRnf.StirZones[0] = new AREXRnfDistZone(tmpStirs);
							}
						}
					}
					// Both reinforcement sets move by the same translation; their zone lists are
					// not transformed.
					ext.Data.ParamRnf.Transform(tmpTran);
					ext.Data.ArbitRnf.Transform(tmpTran);
				}
			}
			// The reference point is overwritten even when nothing moved.
			ext.Data.GeomData.BottomRefPt = new double[3];
			tmpPoint.CopyTo(ext.Data.GeomData.BottomRefPt, 0);
			return true;
		}
		
		/// <summary>
		/// Stores the bottom outline's reference point only when none is stored yet (an empty
		/// array) and returns true; an existing point is kept and false is returned.
		/// </summary>
		public bool SetRefPoint(Extension ext, double[] OutlineBottom)
		{
			double[] tmpPoint = new double[3];
			tmpPoint = REXGeometry.GetXYZ(REXGeometry.GetBoundaryBox(OutlineBottom), 0);
			if (ext.Data.GeomData.BottomRefPt.GetLength(0) == 0)
			{
				ext.Data.GeomData.BottomRefPt = new double[3];
				tmpPoint.CopyTo(ext.Data.GeomData.BottomRefPt, 0);
				return true;
			}
			return false;
		}
		
		#endregion
	}
}
