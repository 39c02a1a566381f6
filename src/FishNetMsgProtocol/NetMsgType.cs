namespace FishNetMsgProtocol {
    /// <summary>
    /// Message ids of the fishing game server. The select-desk and bullet-collision replies are
    /// named twice for the same id.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"NetMsgType")]
    public enum NetMsgType
    {
        CReqHeartbeat = 1,
        SRspHeartbeat = 2,
        CReqLogin = 100,
        SRspLogin = 101,
        ID_GAME_MSG_RoomSetting = 102,
        CReqSelectDesk = 103,
        SRspSelectDesk = 104,
        ID_GAME_MSG_SelectDesk_Rst = 104,
        SRspBroadInOrOutDesk = 105,
        CReqHadInGame = 106,
        ID_GAME_MSG_LaunchFish_Rst = 107,
        ID_GAME_MSG_SyncFishes_Rst = 108,
        CReqBulletCollision = 109,
        SRspBulletCollision = 110,
        ID_GAME_MSG_BulletCollision_Rst = 110,
        CustomOperation = 111,
        SRspGameStep = 112,
        CReqPayInMatch = 113,
        SRspPayInMatch = 114,
        SRspMatchInfo = 116
    }
}
