namespace BusinessEntity;

/// <summary>
/// A note about a player for one game type.
/// </summary>
public class PlayerNote
{
    public int PlayerID { get; set; }
    public int GameTypeID { get; set; }
    public string Note { get; set; }
}
