using System.IO;
using ProtoBuf;

namespace Sellelio.Unity.Net.Client {
	public interface ProtobufTransform {
		ICommand Transform(MessageHead head, Stream stream);
	}
}
