/*
 * Loads player types. List maps the rows ordered by ID for the lists, and the adapter selects ID
 * and Name for grid editing.
 */
using System.Collections.Generic;
using BusinessEntity;
using Microsoft.Data.SqlClient;

namespace DataAccess;

public static class PlayerTypeDB
{
    public static List<PlayerType> List() => DB.List("SELECT ID, Name FROM POR_PlayerType ORDER BY ID", r => new PlayerType { ID = DB.Int(r, "ID"), Name = DB.Text(r, "Name") });

    public static SqlDataAdapter GetPlayerTypeDataTable() => DB.Adapter("SELECT ID, Name FROM POR_PlayerType");
}
