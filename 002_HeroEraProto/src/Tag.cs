/*
 * Holds tag names as string constants so code refers to tags by field instead of literal, plus a
 * helper that fetches a component from a tagged object. The values must match the project's tag
 * list exactly, including case.
 */
using UnityEngine;

/// <summary>
/// 标签引用变量，用于标签替换 ProjectSettings/TagManager.asset
/// </summary>
public class Tag {
	public static readonly string BackGround = "Background";
	/// <summary>
	/// Case matters: this tag is lowercase "ground", while BackGround is "Background".
	/// </summary>
	public static readonly string Ground = "ground";
	public static readonly string Guide = "guide";
	public static readonly string GuideRoot = "GuideRoot";
	public static readonly string Manager = "manager";
	public static readonly string NPC = "NPC";
	public static readonly string Obstacle = "Obstacle";
	public static readonly string SceneTip = "SceneTip";
	public static readonly string Seq1 = "Seq1";
	public static readonly string Seq2 = "Seq2";
	public static readonly string Seq3 = "Seq3";
	public static readonly string Seq4 = "Seq4";
	public static readonly string Tip = "Tip";
	public static readonly string UnTaged = "Untagged";
	public static readonly string Wall = "Wall";
	
	/// <summary>
	/// 获取指定tag游戏物体身上的指定组件
	/// </summary>
	/// <typeparam name="T">T.</typeparam>
	/// <param name="tag">Tag.</param>
	public static T FindComponent<T>(string tag) where T : Component {
		// FindGameObjectWithTag returns one active object with that tag or null; the method
		// returns null in that case, and also when the object lacks the component.
		GameObject go = GameObject.FindGameObjectWithTag (tag);
		if (go == null)		return null;
		return go.GetComponent<T>();
	}
}
