namespace DM2008Steel.DM2008GenericBar.BarEnums
{
    /// <summary>
    /// The class of a steel cross-section (EC3/NTC 2008 §4.2.3.1): 1 and 2 reach the plastic
    /// resistance, 3 the elastic one, 4 buckles locally first. Unknown when the section's plates are
    /// not known.
    /// </summary>
    public enum SectionClass
    {
        Unknown = 0,
        Class1 = 1,
        Class2 = 2,
        Class3 = 3,
        Class4 = 4,
    }
}
