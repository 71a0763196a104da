namespace BusinessEntity;

/// <summary>
/// A preflop action row: also the position and the hand.
/// </summary>
public class PlayerPreflopAction : PlayerAction
{
    public string PositionID { get; set; }
    public string Hand { get; set; }
}
