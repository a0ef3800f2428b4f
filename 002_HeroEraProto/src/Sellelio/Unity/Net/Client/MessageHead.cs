/*
 * Holds the module and command ids that DoDecode reads from the first four bytes of a body and
 * passes to the protobuf transform.
 */
namespace Sellelio.Unity.Net.Client
{
    public class MessageHead
    {
        private ushort moduleID;
        public ushort ModuleID
        {
            get { return this.moduleID; }
            set { moduleID = value; }
        }
        private ushort commandID;
        public ushort CommandId
        {
            get { return this.commandID; }
            set { commandID = value; }
        }

        public MessageHead(ushort module, ushort command)
        {
            this.moduleID = module;
            this.commandID = command;
        }
    }
}
