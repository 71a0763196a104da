using System.Collections.Generic;
using DataAccess;
using BusinessEntity;
using Microsoft.Data.SqlClient;


namespace BusinessTools
{
	public class PlayerTypeTools
	{
		
		/// <summary>
		/// List player types
		/// </summary>
		/// <returns></returns>
		public static List<PlayerType> List()
		{
			return PlayerTypeDB.List();
		}


		/// <summary>
		/// get player type data as a dataAdapter for datatable gridview
		/// </summary>
		/// <returns></returns>
		public static SqlDataAdapter GetPlayerTypeDataTable()
		{
			return PlayerTypeDB.GetPlayerTypeDataTable();
		}
		
	}
}
