using System.Collections.Generic;
using DataAccess;
using BusinessEntity;
using Microsoft.Data.SqlClient;


namespace BusinessTools
{
	public class ScanTableSettingTools
	{
		/// <summary>
		/// get scan table setting data as a dataAdapter for datatable gridview
		/// </summary>
		/// <returns></returns>
		public static SqlDataAdapter GetScanTableSettingTable()
		{
			return ScanTableSettingDB.GetScanTableSettingTable();
		}
		
		
		/// <summary>
		/// Get a scan table setting by poker site and game type and if doesn't exist return null
		/// </summary>
		/// <param name="pokerSiteID">poker site</param>
		/// <param name="gameTypeID">game type</param>
		/// <returns>a scan table setting or null</returns>
		public static ScanTableSetting ListByID(int pokerSiteID, int gameTypeID)
		{
			return ScanTableSettingDB.ListByID(pokerSiteID, gameTypeID);
		}
		
		
		/// <summary>
		/// Lists the game types returned by ScanTableSettingDB for one poker site.
		/// </summary>
		public static List<GameType> ListGameTypes(int pokerSiteID)
		{
			return ScanTableSettingDB.ListGameTypes(pokerSiteID);
		}
		
		
	}

}
