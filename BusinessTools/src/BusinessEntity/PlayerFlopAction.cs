namespace BusinessEntity;

/// <summary>
/// A flop action row.
/// </summary>
public class PlayerFlopAction : PlayerAction
{
}
