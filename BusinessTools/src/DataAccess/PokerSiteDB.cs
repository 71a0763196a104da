/*
 * Loads poker sites. List maps the rows ordered by ID, and the adapter selects both columns so a
 * grid can edit them.
 */
using System.Collections.Generic;
using BusinessEntity;
using Microsoft.Data.SqlClient;

namespace DataAccess;

public static class PokerSiteDB
{
    public static List<PokerSite> List() => DB.List("SELECT ID, Name FROM POR_PokerSite ORDER BY ID", r => new PokerSite { ID = DB.Int(r, "ID"), Name = DB.Text(r, "Name") });

    public static SqlDataAdapter GetPokerSiteTable() => DB.Adapter("SELECT ID, Name FROM POR_PokerSite");
}
