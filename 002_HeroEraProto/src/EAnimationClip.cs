/// <summary>
/// Clip names of a model's legacy animation; max ends the list.
/// </summary>
public enum EAnimationClip
{
    idle1,
    max
}
