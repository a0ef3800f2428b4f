/*
 * Declares protobuf-net contracts for hero messages: a hero id with an optional count, a feed-item
 * request, and a full hero list with experience and position slots. Each class keeps field numbers
 * fixed by ProtoMember, and the wire format depends on those numbers, not on property names. Each
 * also holds an extension object so that fields unknown to this contract survive a read and write.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Meta;
using Sellelio.Unity.Net.Client;
using cmd;

namespace HeroEraProto {
	/// <summary>
	/// ProtoContract Name sets the message name protobuf-net uses, e.g. when it generates a schema;
	/// field numbers alone drive the binary encoding.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CsHeroUid")]
	public class CsHeroUid : IExtensible
	{
		private int _uid;
		/// <summary>
		/// IsRequired makes protobuf-net write uid even when it is 0. TwosComplement is plain
		/// varint encoding, so a negative id costs ten bytes on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int uid
		{
			get { return _uid; }
			set { _uid = value; }
		}

		/// <summary>
		/// With DefaultValue(0), protobuf-net skips writing up_num when it is 0, and a reader that
		/// finds it missing leaves the 0 initializer in place.
		/// </summary>
		private int _up_num = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"up_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int up_num
		{
			get { return _up_num; }
			set { _up_num = value; }
		}
		/// <summary>
		/// Holds unrecognized fields met during deserialization so they are written back out.
		/// GetExtensionObject creates it lazily only when createIfMissing is true.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UseFoodHeroCs")]
	public class UseFoodHeroCs : IExtensible
	{
		private int _uid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int uid
		{
			get { return _uid; }
			set { _uid = value; }
		}

		private int _foodid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"foodid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int foodid
		{
			get { return _foodid; }
			set { _foodid = value; }
		}

		private int _foodnum = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"foodnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int foodnum
		{
			get { return _foodnum; }
			set { _foodnum = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ScHeroAll")]
	public class ScHeroAll : IExtensible
	{
		private int _hero_exp;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"hero_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int hero_exp
		{
			get { return _hero_exp; }
			set { _hero_exp = value; }
		}

		/// <summary>
		/// The readonly list with a getter only is filled in place by protobuf-net, one
		/// ScSingleHero per field-2 entry. A freshly deserialized object starts from an empty list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<HeroEraProto.ScSingleHero> _hero_array = new global::System.Collections.Generic.List<HeroEraProto.ScSingleHero>();
		[global::ProtoBuf.ProtoMember(2, Name=@"hero_array", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<HeroEraProto.ScSingleHero> hero_array
		{
			get { return _hero_array; }
		}

		/// <summary>
		/// Not marked packed, so each position is written as its own field-3 varint; three
		/// positions mean three tagged entries rather than one length-prefixed block.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _hero_pos = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(3, Name=@"hero_pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> hero_pos
		{
			get { return _hero_pos; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
