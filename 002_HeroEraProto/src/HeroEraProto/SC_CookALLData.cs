/*
 * Bundles two repeated lists: CookFood of SC_CookStepFood at field 1 and CookMenu of
 * SC_CookFooDStatu at field 2. Each element is written as its own length-prefixed nested message
 * under its list's field number.
 */
namespace HeroEraProto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SC_CookALLData")]
    public class SC_CookALLData : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list is created with the object and has no setter, so protobuf-net adds decoded
        /// items into it. Deserializing into a reused instance appends rather than replaces.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::HeroEraProto.SC_CookStepFood> _CookFood = new global::System.Collections.Generic.List<global::HeroEraProto.SC_CookStepFood>();
        [global::ProtoBuf.ProtoMember(1, Name = @"CookFood", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::HeroEraProto.SC_CookStepFood> CookFood
        {
            get { return _CookFood; }
        }

        private readonly global::System.Collections.Generic.List<global::HeroEraProto.SC_CookFooDStatu> _CookMenu = new global::System.Collections.Generic.List<global::HeroEraProto.SC_CookFooDStatu>();
        /// <summary>
        /// An empty list writes nothing for field 2, and a message without field 2 leaves CookMenu
        /// empty, not null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"CookMenu", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::HeroEraProto.SC_CookFooDStatu> CookMenu
        {
            get { return _CookMenu; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
