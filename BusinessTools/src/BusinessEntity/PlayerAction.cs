namespace BusinessEntity;

/// <summary>
/// One action row of a player on a street. The grids generate columns for the members they do not bind, in this order.
/// </summary>
public class PlayerAction
{
    public int ID { get; set; }
    public int PlayerID { get; set; }
    public string ActionID { get; set; }
    public int GameTypeID { get; set; }
    public string Description { get; set; }
}
