using System.Collections.Generic;
using DataAccess;
using BusinessEntity;
using Microsoft.Data.SqlClient;

namespace BusinessTools;

public class ActionTools
{
    /// <summary>
    /// Get a list of rows
    /// </summary>
    /// <returns></returns>
    public static List<Actionn> List()
    {
        return ActionDB.List();
    }


    /// <summary>
    /// get action data as a dataAdapter for datatable gridview
    /// </summary>
    /// <returns></returns>
    public static SqlDataAdapter GetActionDataTable()
    {
        return ActionDB.GetActionDataTable();
    }
}
