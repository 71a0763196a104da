/*
 * Reads a player's preflop actions for one position and game type, and rewrites a player's preflop
 * actions as one transaction.
 */
using System.Collections.Generic;
using DataAccess;
using BusinessEntity;
using System.Transactions;
using Microsoft.Data.SqlClient;


namespace BusinessTools
{
	public class PlayerPreflopActionTools
	{

		public static List<PlayerPreflopAction> List(int playerID, string positionID, int gameTypeID)
		{
			return PlayerPreflopActionDB.List(playerID, positionID, gameTypeID);
		}

		/// <summary>
		/// Delete must come before the inserts so new rows are not removed. A null list throws
		/// inside the scope, and the transaction is aborted.
		/// </summary>
		public static void AddPreflopActions(List<PlayerPreflopAction> items, int playerID)
		{
			// Transaction

			using (TransactionScope transaction = new TransactionScope())
			{
				// Delete exist items
				PlayerPreflopActionDB.Delete(playerID);

				// Insert new items
				foreach (PlayerPreflopAction item in items)
				{
					PlayerPreflopActionDB.Insert(item);
				}

				// کامیت کردن 
				transaction.Complete();

			}

		}
	}

}
