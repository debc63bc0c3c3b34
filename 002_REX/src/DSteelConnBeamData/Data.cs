/*
 * Holds the whole joint's state as public fields, and each field is created at construction so
 * none starts null. Parts are split by side, with left and right instances and, for some bolt
 * groups, a main one. The parts' Copy methods write values into an existing instance instead of
 * replacing it, so any page that holds a reference to a part, or to one of its RexDouble values,
 * still sees the current data after a copy.
 */
using System.Collections.Generic;
using REX.Common.Robot.Tools;

namespace REX.DSteelConnBeamData
{
	/// <summary>
	/// The beam joint's data (beam to girder, beam to column), which the selection pages and the
	/// part editors of REX.DSteelConnComponents read and write: the chosen components
	/// (Selection), the code and bolt settings (Global), and each component per side
	/// (left/main/right), with the members' sections.
	/// </summary>
	public partial class Data
	{
		public SelectionParams Selection = new SelectionParams();
		public GlobalParams Global = new GlobalParams();

		/// <summary>
		/// Each side has its own instance. A change to the left part leaves the right part as it
		/// is, and Copy can move one side's values into the other side's object.
		/// </summary>
		public AngleParams AngleLeft = new AngleParams();
		public AngleParams AngleRight = new AngleParams();
		public PlateParams PlateLeft = new PlateParams();
		public PlateParams PlateRight = new PlateParams();
		public StiffParams StiffLeft = new StiffParams();
		public StiffParams StiffRight = new StiffParams();
		public SeatsParams SeatLeft = new SeatsParams();
		public SeatsParams SeatRight = new SeatsParams();
		public BracketsParams BracketLeft = new BracketsParams();
		public BracketsParams BracketRight = new BracketsParams();
		public WeldsParams WeldsLeft = new WeldsParams();
		public WeldsParams WeldsRight = new WeldsParams();
		public SBWeldsParams SBWeldsLeft = new SBWeldsParams();
		public SBWeldsParams SBWeldsRight = new SBWeldsParams();

		/// <summary>
		/// Angle and seat bolt groups have left, main and right entries; plate, stiffener and
		/// bracket groups have only left and right. Seat and bracket groups also come in upper and
		/// lower pairs.
		/// </summary>
		public BoltsParams AngleBoltsLeft = new BoltsParams();
		public BoltsParams AngleBoltsMain = new BoltsParams();
		public BoltsParams AngleBoltsRight = new BoltsParams();
		public BoltsParams PlateBoltsLeft = new BoltsParams();
		public BoltsParams PlateBoltsRight = new BoltsParams();
		public BoltsParams StiffBoltsLeft = new BoltsParams();
		public BoltsParams StiffBoltsRight = new BoltsParams();
		public BoltsParams SeatBoltsUpperLeft = new BoltsParams();
		public BoltsParams SeatBoltsLowerLeft = new BoltsParams();
		public BoltsParams SeatBoltsUpperMain = new BoltsParams();
		public BoltsParams SeatBoltsLowerMain = new BoltsParams();
		public BoltsParams SeatBoltsUpperRight = new BoltsParams();
		public BoltsParams SeatBoltsLowerRight = new BoltsParams();
		public BoltsParams BracketBoltsUpperLeft = new BoltsParams();
		public BoltsParams BracketBoltsLowerLeft = new BoltsParams();
		public BoltsParams BracketBoltsUpperRight = new BoltsParams();
		public BoltsParams BracketBoltsLowerRight = new BoltsParams();

		/// <summary>
		/// There is one section for the main member, and a section plus a BeamParams (its top and
		/// bottom cuts) for each beam.
		/// </summary>
		public SectionParams Girder = new SectionParams();
		public SectionParams BeamLeft = new SectionParams();
		public SectionParams BeamRight = new SectionParams();
		public BeamParams BeamParamsLeft = new BeamParams();
		public BeamParams BeamParamsRight = new BeamParams();

		/// <summary>
		/// Both sides start with L seats. Every other default comes from the field initializers
		/// here and in the part classes.
		/// </summary>
		public Data()
		{
			SeatLeft.seatType = SeatsParams.SeatType.seatL;
			SeatRight.seatType = SeatsParams.SeatType.seatL;
		}
	}
}
