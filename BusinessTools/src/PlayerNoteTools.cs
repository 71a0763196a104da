using System.Collections.Generic;
using DataAccess;
using BusinessEntity;
using System.Transactions;
using Microsoft.Data.SqlClient;


namespace BusinessTools
{
	public class PlayerNoteTools
	{
		
		/// <summary>
		/// Passes straight through to PlayerNoteDB for one player and game type.
		/// </summary>
		public static List<PlayerNote> List(int playerID, int gameTypeID)
		{
			return PlayerNoteDB.List(playerID, gameTypeID);
		}
		
		
		/// <summary>
		/// Delete some rows by parent(Player) Id and insert new ones 
		/// </summary>
		/// <param name="items">new items</param>
		/// <param name="playerID">parent Id</param>
		public static void AddPlayerNotes(List<PlayerNote> items, int playerID)
		{
			// Transaction
			using (TransactionScope transaction = new TransactionScope())
			{
				// Delete exist items
				PlayerNoteDB.Delete(playerID);

				// Insert new items
				foreach (PlayerNote item in items)
				{
					PlayerNoteDB.Insert(item);
				}

				// کامیت کردن 
				transaction.Complete();

			}

		}
	}

}
