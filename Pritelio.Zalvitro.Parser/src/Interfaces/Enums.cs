namespace Pritelio.Zalvitro.Interfaces
{
    public enum Severity
    {
        Error = 0,
        Warning = 1,
        Information = 2
    }

    /// <summary>
    /// Bond types, with the values of the V2000 molfile's bond block.
    /// </summary>
    public enum BondType
    {
        Single = 1,
        Double = 2,
        Triple = 3,
        Aromatic = 4,
        SingleOrDouble = 5,
        SingleOrAromatic = 6,
        DoubleOrAromatic = 7,
        Any = 8
    }

    /// <summary>
    /// Bond stereo, with the values of the V2000 molfile's bond block.
    /// </summary>
    public enum BondStereo
    {
        Plain = 0,
        Up = 1,
        CisOrTrans = 3,
        Either = 4,
        Down = 6
    }

    public enum StructuredGroupType
    {
        Default = 0,
        Polymer,
        Repeating = Polymer
    }
}
