/*
 * Reads the action table: List maps each row to an Actionn, ordered by its text ID, and
 * GetActionDataTable returns an adapter for editing the table in a grid.
 */
using System.Collections.Generic;
using BusinessEntity;
using Microsoft.Data.SqlClient;

namespace DataAccess;

public static class ActionDB
{
    public static List<Actionn> List() => DB.List("SELECT ID, Description FROM POR_Action ORDER BY ID", r => new Actionn { ID = DB.Text(r, "ID"), Description = DB.Text(r, "Description") });

    public static SqlDataAdapter GetActionDataTable() => DB.Adapter("SELECT ID, Description FROM POR_Action");
}
