using ProtoBuf.Meta;

namespace ProtoBuf.Serializers {
	// Token: 0x0200011F RID: 287
	internal interface IProtoTypeSerializer : IProtoSerializer {
		// Token: 0x06000AC4 RID: 2756
		bool HasCallbacks(TypeModel.CallbackType callbackType);

		// Token: 0x06000AC5 RID: 2757
		bool CanCreateInstance();

		// Token: 0x06000AC6 RID: 2758
		object CreateInstance(ProtoReader source);

		// Token: 0x06000AC7 RID: 2759
		void Callback(object value, TypeModel.CallbackType callbackType, SerializationContext context);
	}
}
