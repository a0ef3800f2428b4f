using System.Collections.Generic;

namespace Sellelio.Unity.Net.Client {
	internal interface NetPackageHandler {
		List<ICommand> Put(byte[] data, int offset, int count);

		List<ICommand> Decode();
	}
}
