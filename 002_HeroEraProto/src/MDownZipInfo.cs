/*
 * Describes downloadable content: DownZipInfo holds a file's name, hash and size. BundleInfo
 * tracks one asset bundle's version, cache or load state, progress and loaded AssetBundle, and
 * reads or writes itself as one semicolon-separated line. ConfigInfo holds an md5 string.
 */
using UnityEngine;
using System;

public class DownZipInfo
{
	public string name = string.Empty;
	public string md5_hash = string.Empty;
	public int size=0;
}
[Serializable]
public class BundleInfo
{
	public enum State
	{
		NoCacthe=0,
		Catched=1,
		Older=2,
		Downloading=3,
		Loading=4,
		Loaded=5
	}
	public string name;
	public int version;
	public int lastVersion;
	public int size;
	public bool isInApk = true;
	public string md5_hash = string.Empty;
	public float progress;
	public BundleInfo.State state;
	public AssetBundle bundle;
	
	/// <summary>
	/// Fields come in the order flag, version, name, state, hash. For example, "1;3;ui;1;h" sets
	/// isInApk true, version and lastVersion to 3, and state to Catched, while missing trailing
	/// fields keep their values. ToString writes lastVersion, so a round trip sets version to it.
	/// </summary>
	public void FromString(string strValue)
	{
		string[] list = strValue.Split(new char[]{';'});
		if(list ==null || list.Length==0)
			return;
		if(list.Length > 0)
			isInApk = list[0]== "1";
		if(list.Length > 1)
			version = lastVersion = int.Parse(list[1]);
		if(list.Length > 2)
			name = list[2];
		if(list.Length > 3)
			state = (BundleInfo.State)int.Parse(list[3]);
		if(list.Length > 4)
			md5_hash = list[4];
	}
	
	public override string ToString ()
	{
		return string.Format("{0};{1};{2};{3};{4}",isInApk ? 1 : 0, lastVersion, name,(int)state, md5_hash);
	}
}
[Serializable]
public class ConfigInfo
{
	public string md5 = string.Empty;
}
