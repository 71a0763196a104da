using System;
using System.Collections.Generic;
using System.Data;
using BusinessEntity;
using Microsoft.Data.SqlClient;

namespace DataAccess;

/// <summary>
/// Runs the data classes' SQL. Values go in as parameters @p0, @p1... in the order given; each
/// call opens its own connection.
/// </summary>
internal static class DB
{
    /// <summary>The same database as the SQL window (RunSqlCommand).</summary>
    internal const string ConnectionString = @"Server=.\SQLEXPRESS;Database=POKER0529;Trusted_Connection=True;Connect Timeout=30;TrustServerCertificate=True;";

    private static T Run<T>(string sql, object[] values, Func<SqlCommand, T> run)
    {
        using (var connection = new SqlConnection(ConnectionString))
        using (var command = new SqlCommand(sql, connection))
        {
            for (int i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
            connection.Open();
            return run(command);
        }
    }

    internal static int Execute(string sql, params object[] values) => Run(sql, values, c => c.ExecuteNonQuery());

    internal static object Scalar(string sql, params object[] values) => Run(sql, values, c => c.ExecuteScalar());

    internal static List<T> List<T>(string sql, Func<IDataRecord, T> read, params object[] values) => Run(sql, values, c =>
    {
        var items = new List<T>();
        using (var reader = c.ExecuteReader())
            while (reader.Read()) items.Add(read(reader));
        return items;
    });

    /// <summary>The first row, or null when there is none.</summary>
    internal static T First<T>(string sql, Func<IDataRecord, T> read, params object[] values) where T : class
    {
        List<T> items = List(sql, read, values);
        return items.Count > 0 ? items[0] : null;
    }

    internal static int Int(IDataRecord r, string name) => r[name] is DBNull ? 0 : Convert.ToInt32(r[name]);

    internal static string Text(IDataRecord r, string name) => r[name] as string;

    /// <summary>An adapter whose select fills a grid; a SqlCommandBuilder can make its other commands.</summary>
    internal static SqlDataAdapter Adapter(string sql) => new SqlDataAdapter(new SqlCommand(sql, new SqlConnection(ConnectionString)));

    // ---- the flop, turn and river rows share one shape, each in its own table ----

    internal static T ReadAction<T>(IDataRecord r) where T : PlayerAction, new() => new T
    {
        ID = Int(r, "ID"), PlayerID = Int(r, "PlayerID"), ActionID = Text(r, "ActionID"),
        GameTypeID = Int(r, "GameTypeID"), Description = Text(r, "Description")
    };

    /// <summary>A player's rows; a game type of 0 lists every game type.</summary>
    internal static List<T> ListActions<T>(string table, int playerID, int gameTypeID) where T : PlayerAction, new() =>
        List($"SELECT * FROM {table} WHERE PlayerID = @p0 AND (@p1 = 0 OR GameTypeID = @p1) ORDER BY ID", ReadAction<T>, playerID, gameTypeID);

    internal static void DeleteActions(string table, int playerID) => Execute($"DELETE FROM {table} WHERE PlayerID = @p0", playerID);

    internal static void InsertAction(string table, PlayerAction item) =>
        Execute($"INSERT INTO {table} (PlayerID, ActionID, GameTypeID, Description) VALUES (@p0, @p1, @p2, @p3)",
            item.PlayerID, item.ActionID, item.GameTypeID, item.Description);
}
