using UnityEngine;

/// <summary>
/// The loading of a scene or of the battle's resources (on JL_SceneManager): IsLoad while it runs;
/// the battle counts its loaded resources in NowDataNum up to MaxDataNum.
/// </summary>
public class ElfGameLoad : MonoBehaviour
{
    public static bool IsLoad = false;
    public static int MaxDataNum = 0;
    public static int NowDataNum = 0;

    /// <summary>Ends the loading and forgets its counts.</summary>
    public void ClearBundle()
    {
        IsLoad = false;
        MaxDataNum = 0;
        NowDataNum = 0;
    }
}
