/// <summary>
/// What MessageHandler hands on: connection events and the replies of the login layer.
/// </summary>
public interface IMessageEvent
{
	void OnConnected(bool ok);
	void OnSocketError(int type);
	bool OnNetworkError();
	void OnReconnect(bool ok);
	void OnMessage(int type, Message msg);
	void OnRegister(Message msg);
	bool OnLoginActive(int state);
	void OnLogin(int state);
	void OnServerList(ServerInfo[] serverInfo, int lastServer, string bindingphone, string bindingemail);
	void OnLoginOut(int result);
	void OnFindPassword(Message msg);
	void OnModifyPassword(Message msg);
	void OnBindingAccount(Message msg);
	void OnQuickLogin(Message msg);
	void OnModifyQuickAccount(Message msg);
	void OnSelectServer(Message msg);
	void OnChannelServer(string host);
	void OnSendFirstMsg(string ip, int port);
}
