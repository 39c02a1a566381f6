namespace FishLogicSystem
{
    /// <summary>
    /// How a bullet-collision reply treats the fish: caught (dies) or only hit.
    /// </summary>
    public enum FishCatchEventType
    {
        CATCH_EVENT_CATCHED,
        CATCH_EVENT_ATTACK
    }
}
