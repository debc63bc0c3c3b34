/*
 * Gives the tube-truss joint's dialogs and messages their localized texts. Each static property
 * looks up one key through a single ResourceManager, created on first use, in the culture held in
 * Culture. While Culture is null, GetString falls back to the thread's current UI culture, so
 * setting Culture once switches every later lookup to that language.
 */
using System.Globalization;
using System.Resources;

namespace REX.DSteelConnTubeTruss.Resources.Strings
{
	/// <summary>
	/// The tube-truss joint's texts (Texts.resx).
	/// </summary>
	internal class Texts
	{
		/// <summary>
		/// Created on the first read of ResourceManager and reused for every lookup after that.
		/// </summary>
		private static ResourceManager resourceMan;

		/// <summary>
		/// The base name must match the embedded resource's full name in this assembly; otherwise
		/// every property below throws MissingManifestResourceException on its first read.
		/// </summary>
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
					resourceMan = new ResourceManager("REX.DSteelConnTubeTruss.Resources.Strings.Texts", typeof(Texts).Assembly);
				return resourceMan;
			}
		}

		/// <summary>
		/// Null unless set, which leaves each lookup on the current UI culture; setting it forces
		/// one language for all the texts below.
		/// </summary>
		internal static CultureInfo Culture { get; set; }

		/// <summary>
		/// Each property reads its resource on every access, so a change of Culture shows in the
		/// next read; a key the resources lack gives null.
		/// </summary>
		internal static string ErrorSelectType { get { return ResourceManager.GetString("ErrorSelectType", Culture); } }
		internal static string Geometry_Chord { get { return ResourceManager.GetString("Geometry_Chord", Culture); } }
		internal static string Geometry_JointType { get { return ResourceManager.GetString("Geometry_JointType", Culture); } }
		internal static string Layout_Members { get { return ResourceManager.GetString("Layout_Members", Culture); } }
		internal static string Layout_Plates { get { return ResourceManager.GetString("Layout_Plates", Culture); } }
		internal static string Layout_Welds { get { return ResourceManager.GetString("Layout_Welds", Culture); } }
		/// <summary>
		/// The TUBE_ and ROBOT_ keys name parts of the joint; for example, ROBOT_DiagonalLeft
		/// titles the left diagonal's box on the diagonals page.
		/// </summary>
		internal static string TUBE_Post { get { return ResourceManager.GetString("TUBE_Post", Culture); } }
		internal static string TUBE_BracketHorizontal { get { return ResourceManager.GetString("TUBE_BracketHorizontal", Culture); } }
		internal static string TUBE_BracketVertical { get { return ResourceManager.GetString("TUBE_BracketVertical", Culture); } }
		internal static string TUBE_LeftTransversePlate { get { return ResourceManager.GetString("TUBE_LeftTransversePlate", Culture); } }
		internal static string Layout_Brackets { get { return ResourceManager.GetString("Layout_Brackets", Culture); } }
		internal static string Layout_Diagonals { get { return ResourceManager.GetString("Layout_Diagonals", Culture); } }
		internal static string Layout_Geometry { get { return ResourceManager.GetString("Layout_Geometry", Culture); } }
		internal static string MessageBox_CaptionQuestion { get { return ResourceManager.GetString("MessageBox_CaptionQuestion", Culture); } }
		internal static string MessageBox_ErrorQuestion { get { return ResourceManager.GetString("MessageBox_ErrorQuestion", Culture); } }
		internal static string REX_ModuleDescription { get { return ResourceManager.GetString("REX_ModuleDescription", Culture); } }
		internal static string ROBOT_DiagonalLeft { get { return ResourceManager.GetString("ROBOT_DiagonalLeft", Culture); } }
		internal static string ROBOT_DiagonalLower { get { return ResourceManager.GetString("ROBOT_DiagonalLower", Culture); } }
		internal static string ROBOT_DiagonalRight { get { return ResourceManager.GetString("ROBOT_DiagonalRight", Culture); } }
		internal static string ROBOT_DiagonalUpper { get { return ResourceManager.GetString("ROBOT_DiagonalUpper", Culture); } }
		internal static string TUBE_RightTransversePlate { get { return ResourceManager.GetString("TUBE_RightTransversePlate", Culture); } }
		internal static string TUBE_TransversePlate { get { return ResourceManager.GetString("TUBE_TransversePlate", Culture); } }
	}
}
