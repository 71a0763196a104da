namespace BusinessEntity;

/// <summary>
/// A river action row.
/// </summary>
public class PlayerRiverAction : PlayerAction
{
}
