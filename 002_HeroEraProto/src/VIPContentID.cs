/********************************************************************
	created:	2014/9/13 11:28:20
	file base:	VIPContentID.cs
	
	purpose:	VIP显示、属性加成等ID列表
*********************************************************************/

using UnityEngine;

public class VIPContentID
{
    /// <summary>
    /// Nineteen consecutive IDs, 38368 through 38386, looked up by array position.
    /// </summary>
    public static readonly int[] VIPContent_ID = { 38368,38369,38370,38371,38372,38373,38374,38375,38376,38377,38378,38379,38380,38381,38382,38383,38384,38385,38386 };
}
