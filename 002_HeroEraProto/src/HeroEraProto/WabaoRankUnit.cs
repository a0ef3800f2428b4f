/*
 * Declares a protobuf-net contract for one entry of the rank_list used by WabaoGetInfoMsg and
 * ShootGetInfoMsg. It holds a required actor_id at tag 1, actor_name at tag 2 and score at tag 3.
 */
using ProtoBuf;
using System;

namespace HeroEraProto
{
    [ProtoContract(Name="WabaoRankUnit")]
    [Serializable]
    public class WabaoRankUnit : IExtensible
    {
        private int _actor_id;
        private string _actor_name;
        private int _score;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired=true, Name="actor_id", DataFormat=DataFormat.TwosComplement)]
        public int actor_id
        {
            get
            {
                return this._actor_id;
            }
            set
            {
                this._actor_id = value;
            }
        }

        /// <summary>
        /// A length-delimited UTF-8 string under key byte 0x12. The length prefix counts bytes, not
        /// characters, so a non-ASCII name takes more bytes than it has characters.
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name="actor_name", DataFormat=DataFormat.Default)]
        public string actor_name
        {
            get
            {
                return this._actor_name;
            }
            set
            {
                this._actor_name = value;
            }
        }

        /// <summary>
        /// A plain varint, so a score of 200 takes two bytes after the key 0x18.
        /// </summary>
        [ProtoMember(3, IsRequired=true, Name="score", DataFormat=DataFormat.TwosComplement)]
        public int score
        {
            get
            {
                return this._score;
            }
            set
            {
                this._score = value;
            }
        }
    }
}
