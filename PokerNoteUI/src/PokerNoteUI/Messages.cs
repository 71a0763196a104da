namespace PokerNoteUI
{
    /// <summary>
    /// Texts that the windows show.
    /// </summary>
    public static class Messages
    {
        public const string InsertPlayedPlayer = "This row could not be saved.";
        public const string RequiredField = "Every row needs an action, a game type and a description.";
        /// <summary>A description still holding this text counts as not filled in.</summary>
        public const string DefaultTurnAction = "";
        public const string ScanTableSettingSaved = "Screen settings saved.";
    }
}
