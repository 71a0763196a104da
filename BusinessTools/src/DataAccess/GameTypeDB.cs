/*
 * Loads game types. Read is internal so that ScanTableSettingDB maps its rows the same way, and
 * the adapter serves grid editing of both columns.
 */
using System.Collections.Generic;
using System.Data;
using BusinessEntity;
using Microsoft.Data.SqlClient;

namespace DataAccess;

public static class GameTypeDB
{
    internal static GameType Read(IDataRecord r) => new GameType { ID = DB.Int(r, "ID"), Name = DB.Text(r, "Name") };

    public static List<GameType> List() => DB.List("SELECT ID, Name FROM POR_GameType ORDER BY ID", Read);

    public static SqlDataAdapter GetGameTypeDataTable() => DB.Adapter("SELECT ID, Name FROM POR_GameType");
}
