/*
 * Protobuf enum of fee types; it declares one member, 0.
 */
namespace FishNetMsgProtocol {
    [global::ProtoBuf.ProtoContract(Name=@"FeeType")]
    public enum FeeType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"FeeType_NLL")]
        FeeType_NLL = 0
    }
}
