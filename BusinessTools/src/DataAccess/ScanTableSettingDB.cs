using System.Collections.Generic;
using BusinessEntity;
using Microsoft.Data.SqlClient;

namespace DataAccess;

public static class ScanTableSettingDB
{
    /// <summary>The whole table, with its key, so that a SqlCommandBuilder can save the grid.</summary>
    public static SqlDataAdapter GetScanTableSettingTable() => DB.Adapter(
        "SELECT ID, SiteID, GameTypeID, MinObject, MaxObject, SmallBlindObject, BigBlindObject, ROI, filename FROM POR_ScanTableSetting");

    /// <summary>The setting of the site and game type, its Text the ROI list, or null.</summary>
    public static ScanTableSetting ListByID(int pokerSiteID, int gameTypeID) => DB.First(
        "SELECT ROI FROM POR_ScanTableSetting WHERE SiteID = @p0 AND GameTypeID = @p1",
        r => new ScanTableSetting { Text = DB.Text(r, "ROI") }, pokerSiteID, gameTypeID);

    /// <summary>The game types that have a setting on the site.</summary>
    public static List<GameType> ListGameTypes(int pokerSiteID) => DB.List(
        "SELECT ID, Name FROM POR_GameType WHERE ID IN (SELECT GameTypeID FROM POR_ScanTableSetting WHERE SiteID = @p0) ORDER BY ID",
        GameTypeDB.Read, pokerSiteID);
}
