namespace Sellelio.Unity.Net.Client {
	public interface ICommand {
		byte[] ToArray();

		MessageHead Head();
	}
}
