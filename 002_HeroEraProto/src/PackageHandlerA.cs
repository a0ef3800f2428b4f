/*
 * Keeps one static table from a module-and-command key, built by NetworkManager.GetPackageKey, to
 * a single callback. NetworkManagerA adds and removes entries through it, and its receive loop
 * calls Do for each incoming message.
 */
using System.Collections.Generic;
using Sellelio.Unity.Net.Client;

public class PackageHandlerA
{
	private MsgHandle cb;

	private cmd.CmdMainType msgID;

	private cmd.CmdRootType msgType;

	private static Dictionary<int, PackageHandlerA> handles = new Dictionary<int, PackageHandlerA>();

	public PackageHandlerA(cmd.CmdRootType MsgType, cmd.CmdMainType MsgID, MsgHandle Callback)
	{
		msgType = MsgType;
		msgID = MsgID;
		cb = Callback;
	}

	public static void AddHandle(cmd.CmdRootType msgType, cmd.CmdMainType msgID, MsgHandle handle)
	{
		// Non-positive ids are ignored; an existing key only has its callback replaced.
		if (msgType <= (cmd.CmdRootType)0 || msgID <= (cmd.CmdMainType)0)
		{
			return;
		}
		int packageKey = NetworkManager.GetPackageKey(msgType, msgID);
		PackageHandlerA value;
		if (handles.TryGetValue(packageKey, out value))
		{
			value.cb = handle;
		}
		else
		{
			handles[packageKey] = new PackageHandlerA(msgType, msgID, handle);
		}
	}

	public static void Clear()
	{
		handles.Clear();
	}

	public static void RemoveHandle(cmd.CmdRootType msgType, cmd.CmdMainType msgID)
	{
		int packageKey = NetworkManager.GetPackageKey(msgType, msgID);
		handles.Remove(packageKey);
	}

	public static void Do(cmd.CmdRootType msgType, cmd.CmdMainType msgID, ProtobufCommand data)
	{
		int packageKey = NetworkManager.GetPackageKey(msgType, msgID);
		PackageHandlerA value;
		// An unknown key is logged as an error; a known key with a null callback is skipped
		// silently.
		if (handles.TryGetValue(packageKey, out value))
		{
			if (value.cb != null)
			{
				value.cb(data);
			}
		}
		else
		{
			Logger.LogError("{0}", packageKey);
			Logger.LogError("msg:{0} - {1} has no hander!", msgType, msgID);
		}
	}
}
