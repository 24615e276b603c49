/// <summary>
/// What moveaway's creature is doing: walking, or running away from the player.
/// </summary>
public enum AIStatus
{
	idle,
	Scared
}
