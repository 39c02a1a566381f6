/// <summary>
/// Named states numbered from zero; STATE_LEN's value, nine, equals the count of members before it.
/// </summary>
public enum GameStates
{
    STATE_NONE,
    STATE_INIT,
    STATE_CHECKFORUPDATES,
    STATE_FIRSTRUN,
    STATE_ONLINESTATUS,
    STATE_READLOGININFO,
    STATE_LOGINWINDOW,
    STATE_MAINWINDOW,
    STATE_END,
    STATE_LEN
}
