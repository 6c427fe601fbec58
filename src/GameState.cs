/*
 * Lists the phases a tracked game moves through, from uninitialized to finished.
 */
namespace DotaPubStats
{
    public enum GameState
    {
        NotInitialized,
        Lobby,
        Running,
        Aborted,
        Finished
    }
}
