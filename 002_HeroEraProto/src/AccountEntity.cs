/*
 * Holds one account's login data: an id, a long time key, a server IP and port, and a user name,
 * each behind a plain get/set property with no checks.
 */
using UnityEngine;

public class AccountEntity {
    private int id;
    private long timeKey;
    private int serverPort;
    private string serverIp;
    private string userName;

    public AccountEntity()
    {
    }
    
	public int Id
	{
		set { id = value; }
		get { return id; }
	}
	
	public long TimeKey
	{
		set { timeKey = value; }
		get { return timeKey; }
	}
	
	public int ServerPort
	{
		set { serverPort = value; }
		get { return serverPort; }
	}
	
	public string ServerIp
	{
		set { serverIp = value; }
		get { return serverIp; }
	}
	
	public string UserName
	{
		set { userName = value; }
		get { return userName; }
	}
}
