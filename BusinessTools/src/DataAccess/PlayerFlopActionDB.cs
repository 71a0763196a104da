/*
 * Reads and writes the POR_PlayerFlopAction table. Each method passes the table name to the shared
 * DB helpers, where a game type of 0 lists every game type.
 */
using System.Collections.Generic;
using BusinessEntity;

namespace DataAccess;

public static class PlayerFlopActionDB
{
    private const string Table = "POR_PlayerFlopAction";

    public static List<PlayerFlopAction> List(int playerID, int gameTypeID) => DB.ListActions<PlayerFlopAction>(Table, playerID, gameTypeID);

    public static void Delete(int playerID) => DB.DeleteActions(Table, playerID);

    public static void Insert(PlayerFlopAction item) => DB.InsertAction(Table, item);
}
