/*
 * Protocol Buffers enum contracts that map each member to the wire name and number given in its
 * attributes; for every member, the attribute Value equals the C# value.
 */
namespace HeroEraProto
{
	[ProtoBuf.ProtoContract(Name = "ActivitySign")]
	public enum ActivitySign
	{
		[ProtoBuf.ProtoEnum(Name = "ACTIVITY_NO_SIGN", Value = 0)]
		ACTIVITY_NO_SIGN = 0,
		[ProtoBuf.ProtoEnum(Name = "ACTIVITY_ALREADY_SIGN", Value = 1)]
		ACTIVITY_ALREADY_SIGN = 1,
		[ProtoBuf.ProtoEnum(Name = "ACTIVITY_ALREADY_SIGN_OVER", Value = 2)]
		ACTIVITY_ALREADY_SIGN_OVER = 2,
	}

	[ProtoBuf.ProtoContract(Name = "AraneChestType")]
	public enum AraneChestType
	{
		[ProtoBuf.ProtoEnum(Name = "arane_chest_type_Win_1", Value = 1)]
		arane_chest_type_Win_1 = 1,
		[ProtoBuf.ProtoEnum(Name = "arane_chest_type_Win_2", Value = 2)]
		arane_chest_type_Win_2 = 2,
	}

	/// <summary>
	/// This enum has a single member valued 99 and, like AraneChestType, no zero member.
	/// </summary>
	[ProtoBuf.ProtoContract(Name = "BeautyGird")]
	public enum BeautyGird
	{
		[ProtoBuf.ProtoEnum(Name = "beauty_gird_99", Value = 99)]
		beauty_gird_99 = 99,
	}
}
