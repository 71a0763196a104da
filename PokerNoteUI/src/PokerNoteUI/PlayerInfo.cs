/*
 * Holds one player's name, screen coordinates, seat index and a table identifier stored as IntPtr.
 */
namespace PokerNoteUI
{
    using System;

    public class PlayerInfo
    {
        public string Name { get; set; }
        public int ScreenX { get; set; }
        public int ScreenY { get; set; }
        public int SeatIndex { get; set; }
        public IntPtr TableID { get; set; }
    }
}
