/*
 * Reads and writes a player's notes. List filters by player and, unless the game type is 0, also
 * by game type.
 */
using System.Collections.Generic;
using BusinessEntity;

namespace DataAccess;

public static class PlayerNoteDB
{
    /// <summary>A player's notes; a game type of 0 lists every game type.</summary>
    public static List<PlayerNote> List(int playerID, int gameTypeID) => DB.List(
        "SELECT * FROM POR_PlayerNote WHERE PlayerID = @p0 AND (@p1 = 0 OR GameTypeID = @p1) ORDER BY ID",
        r => new PlayerNote { PlayerID = DB.Int(r, "PlayerID"), GameTypeID = DB.Int(r, "GameTypeID"), Note = DB.Text(r, "Note") },
        playerID, gameTypeID);

    /// <summary>
    /// Removes the player's notes for every game type, not only the one being listed, so a later
    /// Insert loop rewrites them all.
    /// </summary>
    public static void Delete(int playerID) => DB.Execute("DELETE FROM POR_PlayerNote WHERE PlayerID = @p0", playerID);

    public static void Insert(PlayerNote item) => DB.Execute(
        "INSERT INTO POR_PlayerNote (PlayerID, GameTypeID, Note) VALUES (@p0, @p1, @p2)", item.PlayerID, item.GameTypeID, item.Note);
}
