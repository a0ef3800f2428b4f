using UnityEngine;

namespace DataManage
{
    /// <summary>
    /// What the main scene hands its event panel for one event marker: the event (S_MessageType, an
    /// id of the event table), the object it floats over, the window it opens, and whether it shows
    /// its tip and adds a message.
    /// </summary>
    public class HUDDrawUI
    {
        public int S_MessageType;
        public bool ShowTips;
        public bool IsAddEventMessage;
        public Transform HUD_Target;
        public WinID _WinID;
    }
}
