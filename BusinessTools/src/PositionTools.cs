using System.Collections.Generic;
using DataAccess;
using BusinessEntity;
using Microsoft.Data.SqlClient;


namespace BusinessTools
{
	public class PositionTools
	{
		
		/// <summary>
		/// List positions
		/// </summary>
		/// <returns></returns>
		public static List<Position> List()
		{
			return PositionDB.List();
		}


		/// <summary>
		/// get position data as a dataAdapter for datatable gridview
		/// </summary>
		/// <returns></returns>
		public static SqlDataAdapter GetPositionDataTable()
		{
			return PositionDB.GetPositionDataTable();
		}
		
	}
}
