/*
 * Owns the connection lifecycle: it creates the static SocketManager and connects to a game
 * server. On success it sends the first message and starts a time sync through MessageHandler. A
 * timer retries lost connections every three seconds and reports the outcome through OnReconnect.
 * The user, role, session and time fields are static and shared with MessageHandler.
 */
using UnityEngine;
using System.Timers;

public class NetManager {
	
	public static SocketManager socketManager = null;
	
	//OnSocketError的服务器类型
	public const int LOGIN_SERVER = 0;
	public const int GAME_SERVER = 1;
	
	public MessageHandler messageHandler;
	
	public static long userid = 0;
	public static long roleid = 0;
	public static int session = 0;
	
	public static long serverTime = 0;
	public static long offsetTime = 0;
	
	/// <summary>
	/// Defaults to the configured game server until ConnectServer(ip, port) replaces it.
	/// </summary>
	private string ip = NetworkConfig.GAME_SERVER_IP;
	private int port = NetworkConfig.GAME_SERVER_PORT;
	
	public NetManager(MessageHandler messageHandler, MessageQueue msgQueue)
	{
		this.messageHandler = messageHandler;
		
		socketManager = new SocketManager(this, msgQueue);
		
		InitReconnect();
	}
	
	//设置服务器IP、端口
	public void ConnectServer(string ip, int port)
	{
		// The IP is also recorded on the shared server list so SaveCurLoginServer can match it
		// later.
		MessageHandler.serverList.SetCurLoginIP(ip);
		this.ip = ip;
		this.port = port;
		ConnectServer();
	}
	
	//连接服务器
	public bool ConnectServer()
	{
		socketManager.ConnectSocket(ip, port);
		if (socketManager.IsSocketReady()) {
			// Once the socket is ready, the UDP link used for account requests is closed.
			socketManager.CloseUDP();
			
			messageHandler.SendFirstMsg(ip, port);
				
			messageHandler.RTT(false);
		
			return true;
		}
		
		messageHandler.OnConnectFailed();
		
		return false;
	}

	private void InitReconnect() {
		// Fires every 3000 ms once started; it is created stopped.
		reconnectTimer = new Timer(3000);
		reconnectTimer.Elapsed += new ElapsedEventHandler(Reconnect);
		reconnectTimer.Stop();
		reConnectCount = 0;
	}
	
	private int reConnectCount = 0;
	
	public void StartReconnect() {
		// StopReconnect and a finished retry null the timer, so it is rebuilt here, which also
		// resets the attempt count.
		if (reconnectTimer == null) {
			InitReconnect();
		}
		reconnectTimer.Start();
	}
	
	public void StopReconnect() {
		if (reconnectTimer != null) {
			reconnectTimer.Stop();
			reconnectTimer = null;
		}
	}
	
	public static Timer reconnectTimer = null;
	
	private void Reconnect(object source, ElapsedEventArgs e) {
		// Runs on a System.Timers thread. The third tick gives up before trying, so at most two
		// connection attempts precede OnReconnect(false).
		reConnectCount ++;
		if (reConnectCount >= 3) {
			((Timer)source).Stop();
			reconnectTimer = null;
			messageHandler.OnReconnect(false);
			return;
		}
		
		if (socketManager.ConnectSocket(ip, port)) {
			((Timer)source).Stop();
			reconnectTimer = null;
			messageHandler.OnReconnect(true);
		}
	}
	
	public bool GetConnectStatus()
	{
		return socketManager.IsSocketConnected();
	}
	
	public void HandlerMessage(Message msg)
	{
		messageHandler.ProcessMessage(msg);
	}
	
	public void HandlerHttpMessage(string msg)
	{
		messageHandler.RunHttpMessage(msg);
	}

	public void CloseConnect()
	{
		socketManager.CloseSocket();
	}
}
