/*
 * Pairs a caught fish with the server's bullet collision reply for it.
 */
using FishNetMsgProtocol;

namespace BraveRix.Fishing3D
{
    public class CatchedFishVO
    {
        public Fish fish;
        public SRspBulletCollision bulletCollisionResult;

        public CatchedFishVO(Fish fish, SRspBulletCollision bulletCollisionResult)
        {
            this.fish = fish;
            this.bulletCollisionResult = bulletCollisionResult;
        }
    }
}
