/*
 * Protobuf enum of match states; its single member is value 0.
 */
namespace CenterMsgProtocol {
    [global::ProtoBuf.ProtoContract(Name=@"MatchGameState")]
    public enum MatchGameState
    {
        [global::ProtoBuf.ProtoEnum(Name=@"MatchGameStep_WaitNextGame")]
        MatchGameStep_WaitNextGame = 0
    }
}
