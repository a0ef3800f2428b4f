/*
 * Maps socket error codes to fixed Chinese-language messages, so a caller can turn a SocketError
 * into readable text. The table is filled once in the static constructor before its first use, and
 * afterward it is only read through the public field.
 */
using System.Net.Sockets;
using System.Collections.Generic;

public static class NetErrorCode 
{
	/// <summary>
	/// The readonly modifier fixes only the reference, so entries can still be changed through this
	/// public field. Reading with the indexer for a code that was never added throws
	/// KeyNotFoundException, while TryGetValue returns false instead.
	/// </summary>
	public static readonly Dictionary<SocketError, string> ErrorStrTab;
	/// <summary>
	/// The runtime runs this once, before the first access to ErrorStrTab, so callers never see a
	/// partly filled table.
	/// </summary>
	static NetErrorCode() {
		// A capacity of 100 is more than the 47 entries added below, so filling the table never
		// resizes it.
		ErrorStrTab = new Dictionary<SocketError, string> (100);
		// The indexer setter overwrites an existing key instead of throwing, so if a code is
		// repeated, only the last message written is kept.
		ErrorStrTab [SocketError.AccessDenied] = "已试图通过被其访问权限禁止的方式访问 Socket。";
		ErrorStrTab [SocketError.AddressAlreadyInUse] = "通常，只允许使用地址一次。";
		ErrorStrTab [SocketError.AddressFamilyNotSupported] = "不支持指定的地址族。 如果指定了 IPv6 地址族而未在本地计算机上安装 IPv6 堆栈，则会返回此错误。 如果指定了 IPv4地址族而未在本地计算机上安装 IPv4 堆栈，则会返回此错误。";
		ErrorStrTab [SocketError.AddressNotAvailable] = "选定的 IP 地址在此上下文中无效。";
		ErrorStrTab [SocketError.AlreadyInProgress] = "非阻止性 Socket 已有一个操作正在进行中。";
		ErrorStrTab [SocketError.ConnectionAborted] = "此连接由 .NET Framework 或基础套接字提供程序中止。";
		ErrorStrTab [SocketError.ConnectionRefused] = "远程主机正在主动拒绝连接。";
		ErrorStrTab [SocketError.ConnectionReset] = "此连接由远程对等计算机重置。";
		ErrorStrTab [SocketError.DestinationAddressRequired] = "在对 Socket 的操作中省略了必需的地址。";
		ErrorStrTab [SocketError.Disconnecting] = "正常关机正在进行中。";
		ErrorStrTab [SocketError.Fault] = "基础套接字提供程序检测到无效的指针地址。";
		ErrorStrTab [SocketError.HostDown] = "由于远程主机被关闭，操作失败。";
		ErrorStrTab [SocketError.HostNotFound] = "无法识别这种主机。 该名称不是正式的主机名或别名。";
		ErrorStrTab [SocketError.HostUnreachable] = "没有到指定主机的网络路由。";
		ErrorStrTab [SocketError.InProgress] = "阻止操作正在进行中。";
		ErrorStrTab [SocketError.Interrupted] = "已取消阻止 Socket 调用的操作。";
		ErrorStrTab [SocketError.InvalidArgument] = "给 Socket 成员提供了一个无效参数。";
		ErrorStrTab [SocketError.IOPending] = "应用程序已启动一个无法立即完成的重叠操作。";
		ErrorStrTab [SocketError.IsConnected] = " Socket 已连接。";
		ErrorStrTab [SocketError.MessageSize] = "数据报太长。";
		ErrorStrTab [SocketError.NetworkDown] = "网络不可用。";
		ErrorStrTab [SocketError.NetworkReset] = "应用程序尝试在已超时的连接上设置 KeepAlive。";
		ErrorStrTab [SocketError.NetworkUnreachable] = "不存在到远程主机的路由。";
		ErrorStrTab [SocketError.NoBufferSpaceAvailable] = "没有可用于 Socket 操作的可用缓冲区空间。";
		ErrorStrTab [SocketError.NoData] = "在名称服务器上找不到请求的名称或 IP 地址。";
		ErrorStrTab [SocketError.NoRecovery] = "错误不可恢复或找不到请求的数据库。";
		ErrorStrTab [SocketError.NotConnected] = "应用程序试图发送或接收数据，但是 Socket 未连接。";
		ErrorStrTab [SocketError.NotInitialized] = "尚未初始化基础套接字提供程序。";
		ErrorStrTab [SocketError.NotSocket] = "对非套接字尝试 Socket 操作。";
		ErrorStrTab [SocketError.OperationAborted] = "由于 Socket 已关闭，重叠的操作被中止。";
		ErrorStrTab [SocketError.OperationNotSupported] = "协议族不支持地址族。";
		ErrorStrTab [SocketError.ProcessLimit] = "正在使用基础套接字提供程序的进程过多。";
		ErrorStrTab [SocketError.ProtocolFamilyNotSupported] = "未实现或未配置协议族。";
		ErrorStrTab [SocketError.ProtocolNotSupported] = "未实现或未配置协议。";
		ErrorStrTab [SocketError.ProtocolOption] = "对 Socket 使用了未知、无效或不受支持的选项或级别。";
		ErrorStrTab [SocketError.ProtocolType] = "此 Socket 的协议类型不正确。";
		ErrorStrTab [SocketError.Shutdown] = "发送或接收数据的请求未得到允许，因为 Socket 已被关闭。";
		ErrorStrTab [SocketError.SocketError] = "发生了未指定的 Socket 错误。";
		ErrorStrTab [SocketError.SocketNotSupported] = "在此地址族中不存在对指定的套接字类型的支持。";
		// Success is mapped too, so a finished operation also yields text rather than a missing
		// key.
		ErrorStrTab [SocketError.Success] = " Socket 操作成功。";
		ErrorStrTab [SocketError.SystemNotReady] = "网络子系统不可用。";
		ErrorStrTab [SocketError.TimedOut] = "连接尝试超时，或者连接的主机没有响应。";
		ErrorStrTab [SocketError.TooManyOpenSockets] = "基础套接字提供程序中打开的套接字太多。";
		ErrorStrTab [SocketError.TryAgain] = "无法解析主机名。 请稍后重试。";
		ErrorStrTab [SocketError.TypeNotFound] = "未找到指定的类。";
		ErrorStrTab [SocketError.VersionNotSupported] = "基础套接字提供程序的版本超出范围。";
		// Entries past 100 would still work, because the capacity is only a starting size and the
		// dictionary grows as needed.
		ErrorStrTab [SocketError.WouldBlock] = "对非阻止性套接字的操作不能立即完成。";
	}
}
