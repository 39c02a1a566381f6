/*
 * Holds static hooks: a shared map regenerator reference and an on/off switch for EasyTouch input.
 */
namespace BraveRix.Electric
{
    public static class Helper
    {
        public static MapRegenaration mapRegenaration;

        public static void EnableEasyTouch(bool enable)
        {
            HedgehogTeam.EasyTouch.EasyTouch.SetEnabled(enable);
        }
    }
}
