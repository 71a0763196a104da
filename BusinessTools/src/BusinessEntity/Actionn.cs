namespace BusinessEntity;

/// <summary>
/// An action a player can take (fold, call, raise...), listed in the action columns.
/// </summary>
public class Actionn
{
    public string ID { get; set; }
    public string Description { get; set; }
}
