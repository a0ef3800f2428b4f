using System.Runtime.CompilerServices;

namespace ProtoBuf.Meta {
	// Token: 0x02000097 RID: 151
	// (Invoke) Token: 0x06000576 RID: 1398
	public delegate void LockContentedEventHandler(object sender, LockContentedEventArgs args);
}
