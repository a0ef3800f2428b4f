namespace ProtoBuf.Serializers {
	// Token: 0x0200011D RID: 285
	internal interface ISerializerProxy {
		// Token: 0x17000235 RID: 565
		// (get) Token: 0x06000ABE RID: 2750
		IProtoSerializer Serializer { get; }
	}
}
