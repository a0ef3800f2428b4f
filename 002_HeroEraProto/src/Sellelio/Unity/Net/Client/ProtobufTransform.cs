using System.IO;
using ProtoBuf;

namespace Sellelio.Unity.Net.Client {
	// Token: 0x0200042F RID: 1071
	public interface ProtobufTransform {
		// Token: 0x06001F8A RID: 8074
		ICommand Transform(MessageHead head, Stream stream);
	}
}
