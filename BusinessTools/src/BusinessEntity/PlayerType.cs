namespace BusinessEntity;

/// <summary>
/// A kind of player (fish, regular...).
/// </summary>
public class PlayerType
{
    public int ID { get; set; }
    public string Name { get; set; }
}
