namespace Common.Define
{
    /// <summary>
    /// SRspGameStep.gamestep1 values.
    /// </summary>
    public enum GameStep
    {
        GAME_STEP_CLEAR_SCENE = 1
    }
}
