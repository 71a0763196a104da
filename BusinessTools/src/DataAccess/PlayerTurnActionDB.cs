/*
 * Reads and writes the POR_PlayerTurnAction table. Each method hands the table name to the shared
 * DB helpers, where a game type of 0 lists every game type.
 */
using System.Collections.Generic;
using BusinessEntity;

namespace DataAccess;

public static class PlayerTurnActionDB
{
    private const string Table = "POR_PlayerTurnAction";

    public static List<PlayerTurnAction> List(int playerID, int gameTypeID) => DB.ListActions<PlayerTurnAction>(Table, playerID, gameTypeID);

    public static void Delete(int playerID) => DB.DeleteActions(Table, playerID);

    public static void Insert(PlayerTurnAction item) => DB.InsertAction(Table, item);
}
