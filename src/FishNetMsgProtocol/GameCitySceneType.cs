namespace FishNetMsgProtocol {
    /// <summary>
    /// Room types as SRspRoomSetting.roomtype carries them: 2 the coin room, 3 the match room.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GameCitySceneType")]
    public enum GameCitySceneType
    {
        GameCitySceneType_PvECoin = 2,
        GameCitySceneType_GroundFish = 3
    }
}
