namespace BusinessEntity;

/// <summary>
/// A player on one poker site; Color is an HTML colour such as #FF0000.
/// </summary>
public class Player
{
    public int ID { get; set; }
    public string Name { get; set; }
    public int PokerSiteID { get; set; }
    public int PlayerTypeID { get; set; }
    public string Color { get; set; }
}
