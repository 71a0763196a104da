namespace BusinessEntity;

/// <summary>
/// A turn action row.
/// </summary>
public class PlayerTurnAction : PlayerAction
{
}
