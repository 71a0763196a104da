namespace BusinessEntity;

/// <summary>
/// A game type (cash, tournament...).
/// </summary>
public class GameType
{
    public int ID { get; set; }
    public string Name { get; set; }
}
