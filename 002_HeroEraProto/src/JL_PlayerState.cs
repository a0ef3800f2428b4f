/// <summary>
/// Animator states of a model, numbered as the fight's animation changes.
/// </summary>
public enum JL_PlayerState
{
    Stand = 4
}
