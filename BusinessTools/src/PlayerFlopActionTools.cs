/*
 * Reads a player's flop actions for one game type, and replaces a player's whole set of flop
 * actions inside one transaction scope.
 */
using System.Collections.Generic;
using DataAccess;
using BusinessEntity;
using System.Transactions;

namespace BusinessTools;

public class PlayerFlopActionTools
{
    public static List<PlayerFlopAction> List(int playerID, int gameTypeID)
    {
        return PlayerFlopActionDB.List(playerID, gameTypeID);
    }

    /// <summary>
    /// Runs Delete(playerID) before the inserts; an empty list only deletes. Items are inserted as
    /// given. An exception skips Complete, so disposing the scope aborts its transaction.
    /// </summary>
    public static void AddFlopActions(List<PlayerFlopAction> items, int playerID)
    {
                using (var transaction = new TransactionScope())
                {
                    // Delete existing items
                    PlayerFlopActionDB.Delete(playerID);

                    // Insert new items
                    foreach (var item in items)
                    {
                        PlayerFlopActionDB.Insert(item);
                    }

            transaction.Complete();
        }
        
    }
}
