using System.Collections.Generic;

namespace Sellelio.Unity.Net.Client {
	// Token: 0x0200042D RID: 1069
	internal interface NetPackageHandler {
		// Token: 0x06001F86 RID: 8070
		List<ICommand> Put(byte[] data, int offset, int count);

		// Token: 0x06001F87 RID: 8071
		List<ICommand> Decode();
	}
}
