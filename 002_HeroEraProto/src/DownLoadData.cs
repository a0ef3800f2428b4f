/*
 * Plain data holder for one downloadable texture: a path, a numeric ID, a finished flag, the
 * loaded texture and the callbacks waiting for it. Every member is a get/set property over a
 * private field, with no logic or checks, so any order of setting or reading is left to callers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class DownLoadData
{
	private string m_ResDownLoadPath = string.Empty;

	private bool m_DownLoadFinish;

	private int m_ResID;

	private Texture2D m_ResSprite;

	/// <summary>
	/// Starts as an empty list. The setter accepts any list, including null, so readers cannot
	/// assume it is non-null after outside code has assigned it.
	/// </summary>
	private List<Action<Texture2D>> m_ResDownLoadFinishBack = new List<Action<Texture2D>>();

	public bool DownLoadFinish
	{
		get
		{
			return this.m_DownLoadFinish;
		}
		set
		{
			this.m_DownLoadFinish = value;
		}
	}

	public int ResID
	{
		get
		{
			return this.m_ResID;
		}
		set
		{
			this.m_ResID = value;
		}
	}

	public string ResDownLoadPath
	{
		get
		{
			return this.m_ResDownLoadPath;
		}
		set
		{
			this.m_ResDownLoadPath = value;
		}
	}

	public Texture2D ResSprite
	{
		get
		{
			return this.m_ResSprite;
		}
		set
		{
			this.m_ResSprite = value;
		}
	}

	public List<Action<Texture2D>> ResDownLoadFinishBack
	{
		get
		{
			return this.m_ResDownLoadFinishBack;
		}
		set
		{
			this.m_ResDownLoadFinishBack = value;
		}
	}
}
