namespace TriviaEngine.Models
{
    /// <summary>
    /// How a game is scored; stored as its number, 1 by default.
    /// </summary>
    public enum GameMode
    {
        Classic = 1,
        Ladder = 2,
    }

    /// <summary>
    /// What a player is doing; stored by name. The LED model has a light state for each.
    /// </summary>
    public enum PlayerState
    {
        Idle,
        Active,
        Correct,
        Incorrect,
    }
}
