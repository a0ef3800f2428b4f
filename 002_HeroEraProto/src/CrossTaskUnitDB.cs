using System;
using System.ComponentModel;
using ProtoBuf;

namespace HeroEraProto
{
    /// <summary>
    /// One country battle task and its state: 1 under way, 2 done and claimable, 3 claimed.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CrossTaskUnitDB")]
    public class CrossTaskUnitDB : IExtensible
    {
        private int _task_id;
        [ProtoMember(1, IsRequired = false, Name = @"task_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int task_id
        {
            get { return _task_id; }
            set { _task_id = value; }
        }

        private int _task_state;
        [ProtoMember(2, IsRequired = false, Name = @"task_state", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int task_state
        {
            get { return _task_state; }
            set { _task_state = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject,createIfMissing); }
    }
}
