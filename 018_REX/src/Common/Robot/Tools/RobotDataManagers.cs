/*
 * Reads data from a Robot project for steel connection design. It collects material label names
 * filtered by material type, and it reads bar section dimensions, converted to base units, into a
 * SectionParams. Each reader sets the Robot application's Interactive flag to 0 while it queries
 * labels and later sets it back to 1 if it was on. The public section overloads fill the name and
 * material and pass on to ReadSection, which takes project label data, database data, one tapered
 * end or a complex member. IsChannelProfile and IsIsoscelesProfile then test the filled result.
 */
using System;
using System.Linq;
using RobotOM;
using Ex = Autodesk.REX.Framework;

namespace REX.Common.Robot.Tools
{
	public class RobotDataManagers
	{
		/// <summary>
		/// Picks which Robot material type LoadMaterials accepts, besides materials typed as other.
		/// </summary>
		enum MaterType { Steel, Concrete };

		#region Fields
		#endregion

		#region Methods
		public static bool LoadSteelMaterials(ref string[] AvailableMaterials, RobotApplication RobotApp)
		{
			return LoadMaterials(ref AvailableMaterials, RobotApp, MaterType.Steel);
		}
		public static bool LoadConcreteMaterials(ref string[] AvailableMaterials, RobotApplication RobotApp)
		{
			return LoadMaterials(ref AvailableMaterials, RobotApp, MaterType.Concrete);
		}

		/// <summary>
		/// Fills m_AvailableMaterials with the names of bar-material labels whose type equals the
		/// requested one or is I_MT_OTHER, in label order. Returns false when none match, leaving
		/// the one-element array set at the start; e.g. labels A (steel), B (concrete) and C
		/// (other) give A and C for steel, and B and C for concrete.
		/// </summary>
		private static bool LoadMaterials(ref string[] m_AvailableMaterials, RobotApplication m_RobotApp, MaterType Type)
		{
			m_AvailableMaterials = new string[] { "default" };
			// Remembers whether Robot was interactive, so the flag is turned off and later set to
			// 1 only in that case.
			bool interactive = m_RobotApp.Interactive == 0 ? false : true;
			if (interactive) m_RobotApp.Interactive = 0;

			RobotLabelServer LabelServer = m_RobotApp.Project.Structure.Labels as RobotLabelServer;
			RobotNamesArray labels = LabelServer.GetAvailableNames(IRobotLabelType.I_LT_BAR_MATERIAL);
			int count = labels.Count;
			// Sized for the case where every label matches; p counts the names actually stored.
			string[] temp = new string[count];
			int p = 0;
			for (int j = 1; j <= count; j++)
			{
				string name = labels.Get(j);
				// Labels for which Create returns null, or whose data is not material data, are
				// skipped.
				IRobotLabel label = LabelServer.Create(IRobotLabelType.I_LT_BAR_MATERIAL, name);
				if (label != null)
				{
					IRobotMaterialData data = label.Data as IRobotMaterialData;
					if (data != null)
					{
						IRobotMaterialType rt = (Type == MaterType.Steel) ? IRobotMaterialType.I_MT_STEEL : IRobotMaterialType.I_MT_CONCRETE;
						if (data.Type == rt || data.Type == IRobotMaterialType.I_MT_OTHER)
						{
							temp[p++] = name;
						}
					}
				}
			}
			if (interactive) m_RobotApp.Interactive = 1;

			if (p > 0)
			{
				m_AvailableMaterials = new string[p];
				// Copies the p matches from the oversized buffer into an array of exactly p
				// entries, from the last index down, keeping their order.
				while (p > 0)
				{
					m_AvailableMaterials[p - 1] = temp[p - 1];
					p--;
				}
			}
			else
				return false;
			return true;
		}
		#region Sections
		/// <summary>
		/// Uses explicit names; node and bar 0 mean ReadSection picks a tapered end only for
		/// standalone definitions.
		/// </summary>
		public static bool ReadSectionData(string sectionName, string material, ref SectionParams section, RobotApplication robotApp, REXUnits units, IRJointConnectionDefType defType)
		{
			section.name = sectionName;
			section.materialName = material;
			return ReadSection(ref section, 0, 0, robotApp, units, defType);
		}

		/// <summary>
		/// Takes the name and material from the profile; a null profile returns false and leaves
		/// section unchanged.
		/// </summary>
		public static bool ReadSectionData(RJointProfile profile, ref SectionParams section, RobotApplication robotApp, REXUnits units, IRJointConnectionDefType defType)
		{
			if (profile == null) return false;

			section.name = profile.Section;
			section.materialName = profile.Material;
			return (ReadSection(ref section, 0, 0, robotApp, units, defType));
		}

		/// <summary>
		/// Passes the node and the profile's bar number so ReadSection can pick the tapered section
		/// end lying at that node.
		/// </summary>
		public static bool ReadSectionData(int node, RJointProfile profile, ref SectionParams section, RobotApplication robotApp, REXUnits units, IRJointConnectionDefType defType)
		{
			if (profile == null) return false;

			section.name = profile.Section;
			section.materialName = profile.Material;
			int barNumber = profile.BarNumber;
			return (ReadSection(ref section, node, barNumber, robotApp, units, defType));
		}

		/// <summary>
		/// Fills section.Dimens and shapeType for section.name. A section label defined in the
		/// project is used first, and for complex sections its member list is kept. Otherwise a new
		/// bar-section label is filled from the section database by name. Returns false only when
		/// that new label cannot be created, otherwise true.
		/// </summary>
		private static bool ReadSection(ref SectionParams section, int node, int barNumber, RobotApplication robotApp, REXUnits units, IRJointConnectionDefType defType)
		{
			IRobotBarSectionData sectionData = null;
			IRobotBarSectionComplexData complexMembers = null;
			bool useDefault = true;

			bool interactive = robotApp.Interactive > 0 ? true : false;
			if (interactive)
				robotApp.Interactive = 0;
			if (robotApp.Project.Structure.Labels.IsAvailable(IRobotLabelType.I_LT_BAR_SECTION, section.name))
			{
				var dum = robotApp.Project.Structure.Labels.Create(IRobotLabelType.I_LT_BAR_SECTION, section.name);
				if (dum != null)
				{
					sectionData = dum.Data as IRobotBarSectionData;
					if (sectionData.Type == IRobotBarSectionType.I_BST_COMPLEX)
						complexMembers = sectionData.Members;
					useDefault = false;
				}
			}
			if (useDefault)
			{
				var dum = robotApp.Project.Structure.Labels.Create(IRobotLabelType.I_LT_BAR_SECTION, "");
				if (dum == null) return false;
				sectionData = dum.Data as IRobotBarSectionData;
				sectionData.LoadFromDBase(section.name);
			}

			if (sectionData != null)
			{
				// Tapered sections have several nonstandard entries, and one is chosen only for
				// standalone definitions or when node and bar are both positive. Any other case
				// falls through to the complex or plain reading.
				if (sectionData.NonstdCount > 1 && (defType == IRJointConnectionDefType.I_JCDT_STANDALONE || (node > 0 && barNumber > 0)))
				{
					RobotBar bar = null;
					if (defType != IRJointConnectionDefType.I_JCDT_STANDALONE)
						bar = robotApp.Project.Structure.Bars.Get(barNumber) as RobotBar;
					IRobotBarSectionNonstdData nonstd = null;

					// Picks the entry whose Position fits the end. Standalone, or the start node
					// of a non-reversed bar, wants 0; the start node of a reversed bar wants 1;
					// the end node of a non-reversed bar wants 1; the end node of a reversed bar
					// wants 0. If nothing matches, nonstd keeps the last value GetNonstd returned.
					for (int i = 1; i <= sectionData.NonstdCount; i++)
					{
						nonstd = sectionData.GetNonstd(i);
						if (nonstd != null)
						{
							if (defType == IRJointConnectionDefType.I_JCDT_STANDALONE || bar.StartNode == node)
							{
								if (defType == IRJointConnectionDefType.I_JCDT_STANDALONE || bar.ReversedSection == false)
								{
									if (nonstd.Position != 0)
										continue;
									else
										break;
								}
								else
								{
									if (nonstd.Position != 1)
										continue;
									else
										break;
								}
							}
							else
							{
								if (bar.ReversedSection == false)
								{
									if (nonstd.Position != 1)
										continue;
									else
										break;
								}
								else
								{
									if (nonstd.Position == 0)
										break;
									else continue;
								}
							}
						}
					}

					if (nonstd != null)
					{
						// All four width fields take the box width, so this path gives the same
						// width at both flanges.
						section.Dimens.h = units.BaseFromInterface(nonstd.GetValue(IRobotBarSectionNonstdDataValue.I_BSNDV_BOX_H), Ex.EUnitType.UT_Length);
						section.Dimens.b = units.BaseFromInterface(nonstd.GetValue(IRobotBarSectionNonstdDataValue.I_BSNDV_BOX_B), Ex.EUnitType.UT_Length);
						section.Dimens.bf = units.BaseFromInterface(nonstd.GetValue(IRobotBarSectionNonstdDataValue.I_BSNDV_BOX_B), Ex.EUnitType.UT_Length);
						section.Dimens.b2 = units.BaseFromInterface(nonstd.GetValue(IRobotBarSectionNonstdDataValue.I_BSNDV_BOX_B), Ex.EUnitType.UT_Length);
						section.Dimens.bf2 = units.BaseFromInterface(nonstd.GetValue(IRobotBarSectionNonstdDataValue.I_BSNDV_BOX_B), Ex.EUnitType.UT_Length);
						section.Dimens.tw = units.BaseFromInterface(nonstd.GetValue(IRobotBarSectionNonstdDataValue.I_BSNDV_BOX_TW), Ex.EUnitType.UT_Length);
						section.Dimens.tf = units.BaseFromInterface(nonstd.GetValue(IRobotBarSectionNonstdDataValue.I_BSNDV_BOX_TF), Ex.EUnitType.UT_Length);


						// Adds both flange thicknesses to the box height; e.g. a box height of
						// 0.30 with tf 0.01 gives h = 0.32.
						section.Dimens.h += 2 * section.Dimens.tf;

						// Root radii come from the whole section's data, not from the chosen end.
						section.Dimens.r = units.BaseFromInterface(sectionData.GetValue(IRobotBarSectionDataValue.I_BSDV_RA), Ex.EUnitType.UT_Length);
						section.Dimens.r2 = units.BaseFromInterface(sectionData.GetValue(IRobotBarSectionDataValue.I_BSDV_RI), Ex.EUnitType.UT_Length);

					}
				}
				else if (complexMembers != null)
				{
					// Reads the dimensions of the complex section's last component shape, the one
					// at index Count.
					IRobotBarSectionComponentShape shape = complexMembers.GetShape(complexMembers.Count);

					section.Dimens.h = units.BaseFromInterface(complexMembers.GetValue(shape, IRobotBarSectionDataValue.I_BSDV_D), Ex.EUnitType.UT_Length);
					section.Dimens.b = units.BaseFromInterface(complexMembers.GetValue(shape, IRobotBarSectionDataValue.I_BSDV_BF), Ex.EUnitType.UT_Length);
					section.Dimens.bf = units.BaseFromInterface(complexMembers.GetValue(shape, IRobotBarSectionDataValue.I_BSDV_BF), Ex.EUnitType.UT_Length);
					section.Dimens.b2 = units.BaseFromInterface(complexMembers.GetValue(shape, IRobotBarSectionDataValue.I_BSDV_BF2), Ex.EUnitType.UT_Length);
					section.Dimens.bf2 = units.BaseFromInterface(complexMembers.GetValue(shape, IRobotBarSectionDataValue.I_BSDV_BF2), Ex.EUnitType.UT_Length);
					section.Dimens.tw = units.BaseFromInterface(complexMembers.GetValue(shape, IRobotBarSectionDataValue.I_BSDV_TW), Ex.EUnitType.UT_Length);
					section.Dimens.tf = units.BaseFromInterface(complexMembers.GetValue(shape, IRobotBarSectionDataValue.I_BSDV_TF), Ex.EUnitType.UT_Length);
					section.Dimens.r = units.BaseFromInterface(complexMembers.GetValue(shape, IRobotBarSectionDataValue.I_BSDV_RA), Ex.EUnitType.UT_Length);
					section.Dimens.r2 = units.BaseFromInterface(complexMembers.GetValue(shape, IRobotBarSectionDataValue.I_BSDV_RI), Ex.EUnitType.UT_Length);
				}
				else
				{
					// Plain sections: b and bf both take BF, and b2 and bf2 both take BF2.
					section.Dimens.h = units.BaseFromInterface(sectionData.GetValue(IRobotBarSectionDataValue.I_BSDV_D), Ex.EUnitType.UT_Length);
					section.Dimens.b = units.BaseFromInterface(sectionData.GetValue(IRobotBarSectionDataValue.I_BSDV_BF), Ex.EUnitType.UT_Length);
					section.Dimens.bf = units.BaseFromInterface(sectionData.GetValue(IRobotBarSectionDataValue.I_BSDV_BF), Ex.EUnitType.UT_Length);
					section.Dimens.b2 = units.BaseFromInterface(sectionData.GetValue(IRobotBarSectionDataValue.I_BSDV_BF2), Ex.EUnitType.UT_Length);
					section.Dimens.bf2 = units.BaseFromInterface(sectionData.GetValue(IRobotBarSectionDataValue.I_BSDV_BF2), Ex.EUnitType.UT_Length);
					section.Dimens.tw = units.BaseFromInterface(sectionData.GetValue(IRobotBarSectionDataValue.I_BSDV_TW), Ex.EUnitType.UT_Length);
					section.Dimens.tf = units.BaseFromInterface(sectionData.GetValue(IRobotBarSectionDataValue.I_BSDV_TF), Ex.EUnitType.UT_Length);
					section.Dimens.r = units.BaseFromInterface(sectionData.GetValue(IRobotBarSectionDataValue.I_BSDV_RA), Ex.EUnitType.UT_Length);
					section.Dimens.r2 = units.BaseFromInterface(sectionData.GetValue(IRobotBarSectionDataValue.I_BSDV_RI), Ex.EUnitType.UT_Length);
				}

				// Stores the Robot shape type as an int, the value IsChannelProfile tests.
				section.shapeType = (int)sectionData.ShapeType;
			}

			// Sets Interactive back to 1 if it was on, then reports success.
			if (interactive) robotApp.Interactive = 1;
			return true;
		}

		/// <summary>
		/// A simpler reader for section_name. It skips project labels for standalone definitions
		/// and builds its fallback from the project's default section label. It reads only standard
		/// section values through units.Base for the Robot interface, without tapered or complex
		/// handling. Interactive is restored before the values are read, and the passed
		/// SectionParams object is filled in place.
		/// </summary>
		private static bool readSection(SectionParams section, RobotApplication RobotApp, REXUnits units, IRJointConnectionDefType defType, string section_name)
		{
			IRobotBarSectionData sectionData = null;
			bool useDefault = true;

			bool interactive = RobotApp.Interactive > 0 ? true : false;
			if (interactive)
				RobotApp.Interactive = 0;
			if (defType != IRJointConnectionDefType.I_JCDT_STANDALONE && RobotApp.Project.Structure.Labels.IsAvailable(IRobotLabelType.I_LT_BAR_SECTION, section_name))
			{
				var dum = RobotApp.Project.Structure.Labels.Create(IRobotLabelType.I_LT_BAR_SECTION, section_name);
				if (dum != null)
				{
					sectionData = dum.Data as IRobotBarSectionData;
					useDefault = false;
				}
			}
			if (useDefault)
			{
				string defaultLabel = RobotApp.Project.Structure.Labels.GetDefault(IRobotLabelType.I_LT_BAR_SECTION);
				var dum = RobotApp.Project.Structure.Labels.Create(IRobotLabelType.I_LT_BAR_SECTION, defaultLabel);
				if (dum == null) return false;
				sectionData = dum.Data as IRobotBarSectionData;
				sectionData.LoadFromDBase(section_name);
			}

			if (interactive) RobotApp.Interactive = 1;

			if (sectionData != null)
			{
				section.Dimens.h = units.Base(sectionData.GetValue(IRobotBarSectionDataValue.I_BSDV_D), Autodesk.REX.Framework.EUnitType.UT_Length, Autodesk.REX.Framework.REXInterfaceType.Robot);
				section.Dimens.b = units.Base(sectionData.GetValue(IRobotBarSectionDataValue.I_BSDV_BF), Autodesk.REX.Framework.EUnitType.UT_Length, Autodesk.REX.Framework.REXInterfaceType.Robot);
				section.Dimens.bf = units.Base(sectionData.GetValue(IRobotBarSectionDataValue.I_BSDV_BF), Autodesk.REX.Framework.EUnitType.UT_Length, Autodesk.REX.Framework.REXInterfaceType.Robot);
				section.Dimens.b2 = units.Base(sectionData.GetValue(IRobotBarSectionDataValue.I_BSDV_BF2), Autodesk.REX.Framework.EUnitType.UT_Length, Autodesk.REX.Framework.REXInterfaceType.Robot);
				section.Dimens.bf2 = units.Base(sectionData.GetValue(IRobotBarSectionDataValue.I_BSDV_BF2), Autodesk.REX.Framework.EUnitType.UT_Length, Autodesk.REX.Framework.REXInterfaceType.Robot);
				section.Dimens.tw = units.Base(sectionData.GetValue(IRobotBarSectionDataValue.I_BSDV_TW), Autodesk.REX.Framework.EUnitType.UT_Length, Autodesk.REX.Framework.REXInterfaceType.Robot);
				section.Dimens.tf = units.Base(sectionData.GetValue(IRobotBarSectionDataValue.I_BSDV_TF), Autodesk.REX.Framework.EUnitType.UT_Length, Autodesk.REX.Framework.REXInterfaceType.Robot);
				section.Dimens.r = units.Base(sectionData.GetValue(IRobotBarSectionDataValue.I_BSDV_RA), Autodesk.REX.Framework.EUnitType.UT_Length, Autodesk.REX.Framework.REXInterfaceType.Robot);
				section.Dimens.r2 = units.Base(sectionData.GetValue(IRobotBarSectionDataValue.I_BSDV_RI), Autodesk.REX.Framework.EUnitType.UT_Length, Autodesk.REX.Framework.REXInterfaceType.Robot);
				section.shapeType = (int)sectionData.ShapeType;

			}
			return true;
		}

		/// <summary>
		/// True only for the six shape codes listed; any other value, including 0 on a
		/// SectionParams never filled, gives false.
		/// </summary>
		public static bool IsChannelProfile(SectionParams m_Section)
		{
			switch (m_Section.shapeType)
			{
				case 37:
				case 38:
				case 39:
				case 40:
				case 1102:
				case 1202:
					return true;
				default:
					return false;
			}
		}

		public static bool IsIsoscelesProfile(SectionParams m_Section)
		{
			// Compares height and width within 1e-12 in base units; e.g. h = b = 0.1 gives true,
			// while h 0.1 with b 0.08 gives false.
			return System.Math.Abs(m_Section.Dimens.h - m_Section.Dimens.b) < 1e-12;
		}

		#endregion
		#endregion
	}
}
