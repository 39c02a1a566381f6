/*
 * Holds a game's numeric id and name, both assigned by the constructor.
 */
namespace BraveRix
{
    public class GameInfoVO
    {
        public int gameID;

        public string gameName;

        public GameInfoVO(int gameID, string gameName)
        {
            this.gameID = gameID;
            this.gameName = gameName;
        }
    }
}
