/*
 * Lists turn actions by player and game type, and swaps a player's turn actions for a new list in
 * one transaction.
 */
using System.Collections.Generic;
using DataAccess;
using BusinessEntity;
using System.Transactions;
using Microsoft.Data.SqlClient;


namespace BusinessTools
{
	public class PlayerTurnActionTools
	{



		public static List<PlayerTurnAction> List(int playerID, int gameTypeID)
		{
			return PlayerTurnActionDB.List(playerID, gameTypeID);
		}
		
		
		/// <summary>
		/// Deletes by playerID, then inserts each item. Nothing ties the items' own player to
		/// playerID.
		/// </summary>
		public static void AddTurnActions(List<PlayerTurnAction> items, int playerID)
		{
		
			// Transaction
			using (TransactionScope transaction = new TransactionScope())
			{
				// Delete exist items
				PlayerTurnActionDB.Delete(playerID);

				// Insert new items
				foreach (PlayerTurnAction item in items)
				{
					PlayerTurnActionDB.Insert(item);
				}

				// کامیت کردن 
				transaction.Complete();

			}

		}
	}

}
