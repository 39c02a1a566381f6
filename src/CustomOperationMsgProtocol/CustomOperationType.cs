/*
 * Protobuf enum of the custom operation kinds, numbered 0 through 4 with no gaps; each member's
 * ProtoEnum name equals its identifier, so code and schema names line up.
 */
namespace CustomOperationMsgProtocol {
    [global::ProtoBuf.ProtoContract(Name=@"CustomOperationType")]
    public enum CustomOperationType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"TurretFire")]
        TurretFire = 0,
        [global::ProtoBuf.ProtoEnum(Name=@"SwitchBetStep")]
        SwitchBetStep = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"SyncClientMatchSocre")]
        SyncClientMatchSocre = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"SyncSkillState")]
        SyncSkillState = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"SyncBulletNum")]
        SyncBulletNum = 4
    }
}
