/*
 * Loads positions keyed by their short text code. List orders them by that code, and the adapter
 * feeds grid editing.
 */
using System.Collections.Generic;
using BusinessEntity;
using Microsoft.Data.SqlClient;

namespace DataAccess;

public static class PositionDB
{
    public static List<Position> List() => DB.List("SELECT ID, Name FROM POR_Position ORDER BY ID", r => new Position { ID = DB.Text(r, "ID"), Name = DB.Text(r, "Name") });

    public static SqlDataAdapter GetPositionDataTable() => DB.Adapter("SELECT ID, Name FROM POR_Position");
}
