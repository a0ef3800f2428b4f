/// <summary>
/// Four game states valued 0 to 3, so the default is Game_Story.
/// </summary>
public enum GameState
{
	Game_Story,
	Game_Normal,
	Game_Siege,
	Game_Fight
}
