/*
 * Declares a protobuf-net contract with five int fields at tags 1 to 5. Only ncount is required;
 * nlubcky, nbuynum, nzhuannum and nawardindex are optional and default to 0. Only the required
 * field is sure to appear on the wire, so a message whose other four fields are all 0 encodes as
 * just the ncount key and value.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace HeroEraProto
{
    [ProtoContract(Name="Update_LuckyZhuanPan_Num")]
    [Serializable]
    public class Update_LuckyZhuanPan_Num : IExtensible
    {
        private int _ncount;
        private int _nlubcky;
        private int _nbuynum;
        private int _nzhuannum;
        private int _nawardindex;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Required, so an ncount of 0 is still written as 0x08 0x00.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="ncount", DataFormat=DataFormat.TwosComplement)]
        public int ncount
        {
            get
            {
                return this._ncount;
            }
            set
            {
                this._ncount = value;
            }
        }

        /// <summary>
        /// Omitted when 0 and read back as 0 when absent, so a receiver cannot tell an explicit 0
        /// from an unset field. The same holds for the next three fields.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="nlubcky", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int nlubcky
        {
            get
            {
                return this._nlubcky;
            }
            set
            {
                this._nlubcky = value;
            }
        }

        [DefaultValue(0), ProtoMember(3, IsRequired=false, Name="nbuynum", DataFormat=DataFormat.TwosComplement)]
        public int nbuynum
        {
            get
            {
                return this._nbuynum;
            }
            set
            {
                this._nbuynum = value;
            }
        }

        [ProtoMember(4, IsRequired=false, Name="nzhuannum", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int nzhuannum
        {
            get
            {
                return this._nzhuannum;
            }
            set
            {
                this._nzhuannum = value;
            }
        }

        /// <summary>
        /// Tag 5 uses key byte 0x28, so an nawardindex of 3 encodes as 0x28 0x03.
        /// </summary>
        [ProtoMember(5, IsRequired=false, Name="nawardindex", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int nawardindex
        {
            get
            {
                return this._nawardindex;
            }
            set
            {
                this._nawardindex = value;
            }
        }
    }
}
