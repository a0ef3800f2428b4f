/*
 * Component that records which player ID a list row currently shows.
 */
using UnityEngine;

public class FriendImage : MonoBehaviour
{
	public string PlayerID;
}
