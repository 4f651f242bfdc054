/// <summary>
/// Three play states: running, paused and ended.
/// </summary>
enum GameState
{
    IN_GAME,
    PAUSE_GAME,
    END_GAME
}
