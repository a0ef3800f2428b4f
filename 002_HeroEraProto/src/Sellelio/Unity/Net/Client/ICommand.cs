namespace Sellelio.Unity.Net.Client {
	// Token: 0x0200042E RID: 1070
	public interface ICommand {
		// Token: 0x06001F88 RID: 8072
		byte[] ToArray();

		// Token: 0x06001F89 RID: 8073
		MessageHead Head();
	}
}
