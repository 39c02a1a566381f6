namespace BraveRix.Electric
{
    /// <summary>
    /// Piece and direction types. Tap directions come last: every type from UP on is a tap tile.
    /// </summary>
    public enum MapType
    {
        NORMAL = 0,
        START = 1,
        END = 2,
        JUMP = 3,
        SMALL = 4,
        LEFT = 5,
        RIGHT = 6,
        DOWN = 7,
        RIGHT_UP = 8,
        RIGHT_DOWN = 9,
        UP = 10,
        LEFTUP = 11,
        RIGHTUP = 12
    }
}
