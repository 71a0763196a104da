/*
 * Preflop rows carry PositionID and Hand beyond the shared columns, so this class writes its own
 * SQL while reusing the shared row reader. Its list filter adds a position check, which the value
 * 'ALL' switches off alongside the game type 0.
 */
using System.Collections.Generic;
using BusinessEntity;

namespace DataAccess;

public static class PlayerPreflopActionDB
{
    private const string Table = "POR_PlayerPreflopAction";

    /// <summary>A player's rows; the position "ALL" and the game type 0 mean no filter.</summary>
    public static List<PlayerPreflopAction> List(int playerID, string positionID, int gameTypeID) => DB.List(
        $"SELECT * FROM {Table} WHERE PlayerID = @p0 AND (@p1 = 'ALL' OR PositionID = @p1) AND (@p2 = 0 OR GameTypeID = @p2) ORDER BY ID",
        r =>
        {
            // The shared reader fills the common columns; the two preflop-only columns are set on
            // the same object after it.
            PlayerPreflopAction item = DB.ReadAction<PlayerPreflopAction>(r);
            item.PositionID = DB.Text(r, "PositionID");
            item.Hand = DB.Text(r, "Hand");
            return item;
        }, playerID, positionID, gameTypeID);

    public static void Delete(int playerID) => DB.DeleteActions(Table, playerID);

    public static void Insert(PlayerPreflopAction item) => DB.Execute(
        $"INSERT INTO {Table} (PlayerID, ActionID, PositionID, GameTypeID, Description, Hand) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
        item.PlayerID, item.ActionID, item.PositionID, item.GameTypeID, item.Description, item.Hand);
}
