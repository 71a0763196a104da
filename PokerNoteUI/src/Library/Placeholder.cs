namespace Library
{
    /// <summary>
    /// Empty; it makes the Library namespace exist for the usings in frmPreflop.cs and frmRiver.cs.
    /// </summary>
    class Placeholder
    {
    }
}
