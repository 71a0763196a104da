using System.Collections.Generic;
using DataAccess;
using BusinessEntity;
using Microsoft.Data.SqlClient;

namespace BusinessTools;

public class GameTypeTools
{


    /// <summary>
    /// List game types
    /// </summary>
    /// <returns></returns>
    public static List<GameType> List()
    {
        return GameTypeDB.List();
    }


    /// <summary>
    /// get game type data as a dataAdapter for datatable gridview
    /// </summary>
    /// <returns></returns>
    public static SqlDataAdapter GetGameTypeDataTable()
    {
        return GameTypeDB.GetGameTypeDataTable();
    }
}
