/*
 * Downloads LINE friends' avatar images with coroutines and frees cached ones. The IsDownImage
 * flag on each LineFriendData marks a download in progress, so a second request for the same
 * friend waits on that flag instead of starting another download. Callbacks are delivered only
 * while the FriendImage row still shows the same player ID, because list rows are reused for other
 * friends while downloads run.
 */
using System;
using System.Collections;
using UnityEngine;

public class DownLoadDataManage : MonoSingleton<DownLoadDataManage>
{
	public void DeleteData()
	{
		// Counts friends that hold a texture and are not mid-download. With 35 such friends, the
		// first 30 in list order keep their images and the last 5 are destroyed and set to null,
		// so they download again when shown.
		int num = 0;
		for (int i = 0; i < MonoSingleton<LineManage>.instance.NoGameFriendList.Count; i++)
		{
			if (MonoSingleton<LineManage>.instance.NoGameFriendList[i].LinePlayerImage != null)
			{
				if (!MonoSingleton<LineManage>.instance.NoGameFriendList[i].IsDownImage)
				{
					num++;
					if (num > 30)
					{
						UnityEngine.Object.DestroyImmediate(MonoSingleton<LineManage>.instance.NoGameFriendList[i].LinePlayerImage);
						MonoSingleton<LineManage>.instance.NoGameFriendList[i].LinePlayerImage = null;
					}
				}
			}
		}
	}

	public void DownLoadPlayerImage(LineFriendData kData, FriendImage kFriendImage, Action<Texture2D> finishBack)
	{
		if (kData.IsDownImage)
		{
			Debug.Log("Image is down doing ....");
			base.StartCoroutine(this.WaitDownImage(kData, kFriendImage, finishBack));
			return;
		}
		kData.IsDownImage = true;
		base.StartCoroutine(this._DownloadPlayerImage(kData, kFriendImage, finishBack));
	}

	private IEnumerator WaitDownImage(LineFriendData kData, FriendImage kFriendImage, Action<Texture2D> finishBack)
	{
		while (kData.IsDownImage)
		{
			yield return null;
		}
		// While waiting, the row may have been reused for another friend, so the callback is
		// skipped unless the IDs still match. If the other download failed, the image is still
		// null and no callback is made.
		if (kFriendImage.PlayerID == kData.LinePlayerID)
		{
			if (finishBack != null)
			{
				if (kData.LinePlayerImage != null)
				{
					finishBack(kData.LinePlayerImage);
				}
			}
		}
		yield break;
	}

	private IEnumerator _DownloadPlayerImage(LineFriendData kData, FriendImage kFriendImage, Action<Texture2D> finishBack)
	{
		// An empty URL clears IsDownImage so any later request for this friend does not wait
		// forever.
		if (string.IsNullOrEmpty(kData.LinePlayerURL))
		{
			kData.IsDownImage = false;
			yield break;
		}
		WWW www = new WWW(kData.LinePlayerURL);
		yield return www;
		if (string.IsNullOrEmpty(www.error))
		{
			Texture2D tex2d = www.texture;
			kData.LinePlayerImage = tex2d;
			Debug.Log("Image is down sucess ....");
			if (kFriendImage.PlayerID == kData.LinePlayerID)
			{
				if (finishBack != null)
				{
					finishBack(tex2d);
				}
			}
		}
		else
		{
			Debug.LogError("Image down has error:...." + www.error);
		}
		// Cleared on both success and error, so any WaitDownImage loops for this friend end.
		kData.IsDownImage = false;
		www.Dispose();
		yield break;
	}
}
