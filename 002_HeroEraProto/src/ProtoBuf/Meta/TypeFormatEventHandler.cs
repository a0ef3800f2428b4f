using System.Runtime.CompilerServices;

namespace ProtoBuf.Meta {
	// Token: 0x0200009E RID: 158
	// (Invoke) Token: 0x060005AE RID: 1454
	public delegate void TypeFormatEventHandler(object sender, TypeFormatEventArgs args);
}
