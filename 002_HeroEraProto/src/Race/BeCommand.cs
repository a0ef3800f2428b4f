/*
 * Plain record of one command: its type, frame, data id and battle index.
 */
namespace Race
{
	public class BeCommand
    {
        public BeCommandType cmdType;
        public int FrameCount;
        public int DataId;
        public int BattleIndex;
        public BeCommand() { }
    }
}
