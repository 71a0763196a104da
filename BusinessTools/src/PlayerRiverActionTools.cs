/*
 * Lists river actions by player and game type, and replaces a player's river actions inside one
 * transaction scope.
 */
using System.Collections.Generic;
using DataAccess;
using BusinessEntity;
using System.Transactions;


namespace BusinessTools
{
	public class PlayerRiverActionTools
	{
		public static List<PlayerRiverAction> List(int playerID, int gameTypeID)
		{
			return PlayerRiverActionDB.List(playerID, gameTypeID);
		}
		
		
		
		/// <summary>
		/// Complete is reached only after every insert succeeds. Otherwise the delete is aborted
		/// with the rest of the transaction.
		/// </summary>
		public static void AddRiverActions(List<PlayerRiverAction> items, int playerID)
		{
			using (TransactionScope transaction = new TransactionScope())
			{
				// Delete existing items
				PlayerRiverActionDB.Delete(playerID);

				// Insert new items
				foreach (PlayerRiverAction item in items)
				{
					PlayerRiverActionDB.Insert(item);
				}

				transaction.Complete();
			}
		}

	}

}
