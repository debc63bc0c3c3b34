/*
 * Mutable row of fields: element number, storey and load case names, shear and percentage text.
 */
namespace REX.NTC2008SecondaryElements.Main.NTC2008
{
	class RowElementResults
	{
		public int elementNumber;
		public string storeyName;
		public string loadCaseName;
		public double shear;
		public string percentage;
	}
}
