namespace BusinessEntity;

/// <summary>
/// A seat position at the table; ID is the short code that preflop rows store.
/// </summary>
public class Position
{
    public string ID { get; set; }
    public string Name { get; set; }
}
