/*
 * Holds the skill data attached to a UI object.
 */
using Race;

public class UISkillUserData : UnityEngine.MonoBehaviour
{
	public BeSkillData skillData;
}
