using System.Collections.Generic;
using System.Data;
using BusinessEntity;

namespace DataAccess;

public static class PlayerDB
{
    private static Player Read(IDataRecord r) => new Player
    {
        ID = DB.Int(r, "ID"), Name = DB.Text(r, "Name"), PokerSiteID = DB.Int(r, "PokerSiteID"),
        PlayerTypeID = DB.Int(r, "PlayerTypeID"), Color = DB.Text(r, "Color")
    };

    /// <summary>Adds the player and returns its new ID.</summary>
    public static int Insert(Player item) => System.Convert.ToInt32(DB.Scalar(
        "INSERT INTO POR_Player (Name, PokerSiteID, PlayerTypeID, Color) VALUES (@p0, @p1, @p2, @p3); SELECT SCOPE_IDENTITY();",
        item.Name, item.PokerSiteID, item.PlayerTypeID, item.Color));

    /// <summary>Changes the player type; the name, site and colour stay.</summary>
    public static void Update(Player item) => DB.Execute("UPDATE POR_Player SET PlayerTypeID = @p1 WHERE ID = @p0", item.ID, item.PlayerTypeID);

    /// <summary>The site's players whose name holds the text; an empty text lists them all.</summary>
    public static List<Player> List(string txtSearch, int pokerSiteID) => DB.List(
        "SELECT * FROM POR_Player WHERE Name LIKE @p0 AND PokerSiteID = @p1 ORDER BY Name", Read, "%" + txtSearch + "%", pokerSiteID);

    public static Player get(int playerID) => ListByID(playerID);

    public static Player ListByID(int playerID) => DB.First("SELECT * FROM POR_Player WHERE ID = @p0", Read, playerID);

    /// <summary>The player of that name on the site, the case ignored, or null.</summary>
    public static Player ListByName(string name, int pokerSiteID) => DB.First(
        "SELECT * FROM POR_Player WHERE LOWER(Name) = LOWER(@p0) AND PokerSiteID = @p1", Read, name, pokerSiteID);

    /// <summary>Deletes the player with its notes and action rows.</summary>
    public static void Delete(int id) => DB.Execute(
        "DELETE FROM POR_PlayerNote WHERE PlayerID = @p0; DELETE FROM POR_PlayerPreflopAction WHERE PlayerID = @p0; " +
        "DELETE FROM POR_PlayerFlopAction WHERE PlayerID = @p0; DELETE FROM POR_PlayerTurnAction WHERE PlayerID = @p0; " +
        "DELETE FROM POR_PlayerRiverAction WHERE PlayerID = @p0; DELETE FROM POR_Player WHERE ID = @p0;", id);

    public static void updateColor(int playerID, string playerColor) => DB.Execute("UPDATE POR_Player SET Color = @p1 WHERE ID = @p0", playerID, playerColor);
}
