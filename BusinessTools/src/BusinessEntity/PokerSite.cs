namespace BusinessEntity;

/// <summary>
/// A poker site that players belong to.
/// </summary>
public class PokerSite
{
    public int ID { get; set; }
    public string Name { get; set; }
}
