namespace PokerNoteUI
{
    /// <summary>
    /// Values shared by the windows.
    /// </summary>
    public static class StaticVariable
    {
        /// <summary>Font family of the seat labels under the crops.</summary>
        public const string CARD_Font = "Arial";
    }
}
