using System.Collections.Generic;
using DataAccess;
using BusinessEntity;
using System.Transactions;


namespace BusinessTools
{
	public class PlayerTool
	{
		/// <summary>
		/// add a player and return it's unique number in table
		/// </summary>
		/// <param name="item"></param>
		/// <returns></returns>
		public static int Add(Player item)
		{
			int id = 0;

			// Transaction
			using (TransactionScope transaction = new TransactionScope())
			{
				id = PlayerDB.Insert(item);

				// commit
				transaction.Complete();

			}

			return id;
		}



		/// <summary>
		/// Update a player but don't change pokerSiteID and playerName
		/// </summary>
		/// <param name="item"></param>
		public static void Modify(Player item)
		{
			// Joins any ambient transaction, so an outer scope decides the final commit.
			using (TransactionScope transaction = new TransactionScope())
			{
				PlayerDB.Update(item);

				transaction.Complete();

			}

		}


		/// <summary>
		/// Get a list of player by playerName and pokersiteid
		/// </summary>
		/// <param name="txtSearch">playerName field</param>
		/// <returns>a list of players</returns>
		public static List<Player> List(string txtSearch, int pokerSiteID)
		{
			return PlayerDB.List(txtSearch, pokerSiteID);
		}



		/// <summary>
		/// Lowercase name as it stands; passes straight through to PlayerDB.get.
		/// </summary>
		public static Player get(int playerID)
		{
			return PlayerDB.get(playerID);
		}


		/// <summary>
		/// Get a player by unique number and if doesn't exist return null
		/// </summary>
		/// <param name="playerID">unique number</param>
		/// <returns>a player or null</returns>
		public static Player ListByID(int playerID)
		{
			return PlayerDB.ListByID(playerID);
		}

		/// <summary>
		/// get a plyer by playerName and pokerSiteId
		/// </summary>
		/// <param name="name"></param>
		/// <param name="pokerSiteID"></param>
		/// <returns></returns>
		public static Player ListByName(string name, int pokerSiteID)
		{
			return PlayerDB.ListByName(name, pokerSiteID);
		}

		/// <summary>
		/// Delete a  player and connected datas by unique number
		/// </summary>
		/// <param name="id">unique number</param>
		public static void Remove(int id)
		{
			// Transaction
			using (TransactionScope transaction = new TransactionScope(TransactionScopeOption.Required))
			{
				PlayerDB.Delete(id);

				transaction.Complete();

			}

		}


		/// <summary>
		/// Runs in its own scope, or joins a caller's ambient transaction if there is one.
		/// </summary>
		public static void updateColor(int playerID, string playerColor)
		{ 
			using (TransactionScope transaction = new TransactionScope(TransactionScopeOption.Required))
			{
				PlayerDB.updateColor(playerID, playerColor);

				transaction.Complete();

			}
		}

	}

}
