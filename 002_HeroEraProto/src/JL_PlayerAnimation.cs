/*
 * Every call finds the Animator through GetAnimator and does nothing to it when none exists.
 * SetAnimationChange still records the state and speed in the public fields in that case.
 */
using UnityEngine;
using DataManage;

/// <summary>
/// Drives a unit model's animator: the fight's animation changes set its state and speed, and
/// named states can be opened directly.
/// </summary>
public class JL_PlayerAnimation : MonoBehaviour
{
    public PlayerAnimatorChange NowAnimation = PlayerAnimatorChange.Stand;
    public float AnimationSpeed = 1f;
    public int NextAnimator;
    private Animator m_kAnimator;

    private Animator GetAnimator()
    {
        // The search runs again on each call while no Animator is found. It also runs again after
        // the cached one is destroyed, because Unity's null check treats a destroyed object as
        // null.
        if (m_kAnimator == null)
        {
            m_kAnimator = GetComponentInChildren<Animator>();
        }
        return m_kAnimator;
    }

    public void SetAnimationChange(PlayerAnimatorChange nowAnimation, float animationSpeed = 1f)
    {
        NowAnimation = nowAnimation;
        AnimationSpeed = animationSpeed;
        NextAnimator = (int)nowAnimation;
        Animator animator = GetAnimator();
        if (animator != null)
        {
            animator.speed = animationSpeed;
            // State carries the enum's int value, so the animator controller's conditions must use
            // the same numbers as PlayerAnimatorChange.
            animator.SetInteger("State", (int)nowAnimation);
        }
    }

    public void ColseAllAnimator()
    {
        Animator animator = GetAnimator();
        if (animator != null)
        {
            // Sets State to 0 but leaves NowAnimation and NextAnimator naming the last state set.
            animator.SetInteger("State", 0);
        }
    }

    public void OpenAnimator(string stateName, float speed)
    {
        AnimationSpeed = speed;
        Animator animator = GetAnimator();
        if (animator != null)
        {
            animator.speed = speed;
            // Plays the named state directly, bypassing State. NowAnimation and NextAnimator stay
            // as they were; only the speed is recorded.
            animator.Play(stateName);
        }
    }
}
