using UnityEngine;

/// <summary>
/// Keeps the touch lock on while its sequence object is shown: SequencerPlay adds it to a sequence
/// that must not be interrupted, and the lock goes when the sequence is put away.
/// </summary>
public class SeqLock : MonoBehaviour
{
    private void OnEnable()
    {
        if (Main.instance != null)
        {
            Main.instance.MsgWaitingCollider(GetInstanceID(), true);
        }
    }

    private void OnDisable()
    {
        if (Main.instance != null)
        {
            Main.instance.MsgWaitingCollider(GetInstanceID(), false);
        }
    }
}
