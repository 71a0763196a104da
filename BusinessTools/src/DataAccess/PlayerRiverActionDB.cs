/*
 * Reads and writes the POR_PlayerRiverAction table. Each method hands the table name to the shared
 * DB helpers, where a game type of 0 lists every game type.
 */
using System.Collections.Generic;
using BusinessEntity;

namespace DataAccess;

public static class PlayerRiverActionDB
{
    private const string Table = "POR_PlayerRiverAction";

    public static List<PlayerRiverAction> List(int playerID, int gameTypeID) => DB.ListActions<PlayerRiverAction>(Table, playerID, gameTypeID);

    public static void Delete(int playerID) => DB.DeleteActions(Table, playerID);

    public static void Insert(PlayerRiverAction item) => DB.InsertAction(Table, item);
}
