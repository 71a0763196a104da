using System.Collections.Generic;
using DataAccess;
using BusinessEntity;
using Microsoft.Data.SqlClient;


namespace BusinessTools
{
	public class PokerSiteTools
	{
		
		/// <summary>
		/// List poker sites
		/// </summary>
		/// <returns></returns>
		public static List<PokerSite> List()
		{
			return PokerSiteDB.List();
		}


		/// <summary>
		/// get poker site data as a dataAdapter for datatable gridview
		/// </summary>
		/// <returns></returns>
		public static SqlDataAdapter GetPokerSiteTable()
		{
			return PokerSiteDB.GetPokerSiteTable();
		}
		
	}
}
