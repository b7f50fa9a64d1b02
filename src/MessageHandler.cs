/*
 * Routes traffic between game code and the server. Request methods build binary Message packets
 * sent over UDP or the connected socket, or JSON requests sent over HTTP. Replies come back
 * through ProcessMessage or RunHttpMessage and reach the IMessageEvent callbacks. One static
 * pending-request slot (isSending, startTime and either reqMessageProtocol or currentHttpReq)
 * tracks a single outstanding request, which is how isHaveReq can report waiting or timeout. Login
 * replies from both transports are decoded into the shared static ServerList before the event
 * layer is told. SetNetManager must be called before a network error or logout reply arrives,
 * because those paths use netManager.
 */
using UnityEngine;
using Sys = System;
using LitJson;
using System.Collections.Generic;

public class MessageHandler {

	//消息执行情况
	private static float startTime;
	/// <summary>
	/// True while a request awaits its reply. It is cleared by a matching reply or by isHaveReq on
	/// timeout. Both EnableSendingStatus overloads share it, so only one request is tracked at a
	/// time.
	/// </summary>
	private static bool isSending = false;
	/// <summary>
	/// Reply type expected for the pending binary request. ProcessMessage compares it with incoming
	/// types, so callers pass the S2C code, not the C2S code.
	/// </summary>
	private static int reqMessageProtocol;
	//服务器列表
	public static ServerList serverList;
	
	private IMessageEvent messageEvent;
	
	private NetManager netManager;
	
	public MessageHandler (IMessageEvent messageEvent)
	{
		this.messageEvent = messageEvent;
		// The list is static, so constructing another handler discards servers decoded earlier.
		serverList = new ServerList();
	}
	public void SetNetManager(NetManager netManager)
	{
		this.netManager = netManager;
	}

	public static byte CLIENT_VERSION = 1;

	/// <summary>
	/// Client-to-server codes; each reply code is the request code plus 10000, for example
	/// C2S_LOGIN 101 pairs with S2C_LOGIN 10101.
	/// </summary>
	public static short C2S_HEARD_PACKET = 1;
	public static short C2S_LOGOUT = 4;

	public static short C2S_REGISTER = 100;
	public static short C2S_LOGIN = 101;
	public static short C2S_VERCHECK = 102;
	public static short C2S_FIND_PASSWORD = 103;
	public static short C2S_MODIFY_PASSWORD = 104;
	public static short C2S_BINDING_ACCOUNT = 105;
	public static short C2S_QUICK_LONGIN = 106;
	public static short C2S_MODIFY_QUICK_ACCOUNT = 107;
	public static short C2S_CHANNEL_LOGIN = 108;
	public static short C2S_ACTIVE_CODE = 109;
	public static short C2S_CHANNEL_LOGIN_EX = 110;

	public static short C2S_SELECT_SERVER = 500;
	public static short C2S_TIME_SYN = 501;
	public static short C2S_DATA_FILE_CHECK = 502;
	public static short C2S_DATA_FILE_SYN = 503;
	public static short C2S_CLIENT_DATA_VERSION_CHECK = 504;
	public static short C2S_CLIENT_DATA_VERSION_SYN = 505;
	public static short C2S_ERROR_REPORT = 506;
	public static short C2S_CHANNEL_SERVER = 508;
	public static short C2S_INIT_SYN = 605;


	/// <summary>
	/// ProcessMessage handles codes below 10600 in RunMessage and forwards the rest, so
	/// S2C_INIT_SYN (10605) goes to messageEvent.OnMessage instead.
	/// </summary>
	public static short S2C_LOGOUT = 10004;

	public static short S2C_REGISTER = 10100;
	public static short S2C_LOGIN = 10101;
	public static short S2C_VERCHECK = 10102;
	public static short S2C_FIND_PASSWORD = 10103;
	public static short S2C_MODIFY_PASSWORD = 10104;
	public static short S2C_BINDING_ACCOUNT = 10105;
	public static short S2C_QUICK_LONGIN = 10106;
	public static short S2C_MODIFY_QUICK_ACCOUNT = 10107;

	public static short S2C_SELECT_SERVER = 10500;
	public static short S2C_TIME_SYN = 10501;
	public static short S2C_DATA_FILE_CHECK = 10502;
	public static short S2C_DATA_FILE_SYN = 10503;
	public static short S2C_CLIENT_DATA_VERSION_CHECK = 10504;
	public static short S2C_CLIENT_DATA_VERSION_SYN = 10505;
	public static short S2C_CHANNEL_SERVER = 10508;
	public static short S2C_INIT_SYN = 10605;
	
	/// <summary>
	/// Marks a binary request as pending and restarts the clock, overwriting any earlier pending
	/// request.
	/// </summary>
	public static void EnableSendingStatus(int protocol) {
		reqMessageProtocol = protocol;
		isSending = true;
		startTime = Time.realtimeSinceStartup;
	}
	
	/// <summary>
	/// HTTP variant that records the JSON method name instead; reqMessageProtocol keeps whatever
	/// value it had.
	/// </summary>
	public static void EnableSendingStatus(string protocol) {
		currentHttpReq = protocol;
		isSending = true;
		startTime = Time.realtimeSinceStartup;
	}
	
	private static bool isReqDelay() {
		// Elapsed seconds are truncated to int first, so with MSG_DELAY_TIME 20 a timeout is
		// reported only once a full 20 seconds have passed, not at 19.9.
		int offset = (int)(Time.realtimeSinceStartup - startTime);
		return offset >= NetworkConfig.MSG_DELAY_TIME;
	}
	public static int GetReqProtocol()
	{
		return reqMessageProtocol;
	}
	
	//1 有请求且未回包 0 没有请求 -1 超时
	public static int isHaveReq()
	{
		// A timeout is reported as -1 only once: isSending is cleared here, so the next call
		// returns 0.
		if(isSending)	
		{
			if(isReqDelay())
			{
				isSending = false;
				return -1;
			}else
			{
				return 1;
			}
		}
		else
		{
			return  0;
		}
	}
	
	//获取服务器列表
	public ServerList GetServerList()
	{
		return serverList;
	}
	public void SetRoleID(long id)
	{
		NetManager.roleid = id;
	}

	public void OnConnected()
	{
		messageEvent.OnConnected(true);
	}
	
	public void OnConnectFailed()
	{
		messageEvent.OnConnected(false);
	}
	
	public void OnSocketError(int type)
	{
		messageEvent.OnSocketError(type);
	}
	
	public void OnNetworkError()
	{
		// When the event layer returns true it has handled the error itself; only when it returns
		// false does the reconnect timer start.
		if(!messageEvent.OnNetworkError()){
			netManager.StartReconnect();
		}
	}
	
	public void OnReconnect(bool ok)
	{
		messageEvent.OnReconnect(ok);
	}

	public void ProcessMessage(Message msg)
	{
		if(msg != null)
		{
			short type = msg.GetTypes();
			//停止超时队列
			if(isSending && reqMessageProtocol == type)
			{
				// Only a reply whose type equals the expected S2C code ends the pending state;
				// other messages leave the clock running.
				isSending = false;
			}
			// Codes below 10600 are the account and connection protocol handled here; higher codes
			// go to the event layer.
			if(type < 10600)//执行内部处理
			{
				RunMessage(type,msg);
			}else{
				//执行消息抛出外围
				messageEvent.OnMessage(type,msg);
			}
		}
	}
	
	//内部处理消息
	private void RunMessage(int type,Message msg)
	{
		// Each branch reads its fields sequentially in the order the server wrote them, so a
		// reordered read misdecodes everything after it.
		if(type == S2C_REGISTER)
		{
			messageEvent.OnRegister(msg);
		}else if(type == S2C_LOGIN)
		{
			short result = msg.GetShort();
			// OnLoginActive sees the result first. When it returns true, the rest of the reply is
			// not read and OnLogin is not called.
			bool logActive = messageEvent.OnLoginActive(result);
			if(!logActive)
			{
				//得到服务器列表
				int last_server = msg.GetInt();
				serverList.GetServerInfoFromMsg(msg,last_server);
				serverList.ServerAnnouncement = msg.GetString();
				string bind_email = msg.GetString();
				string bind_phone = msg.GetString();
				iLimitLoginTime = msg.GetInt();
				messageEvent.OnLogin(result);
				// Negative results mean failure, so the server list is only announced for results
				// of zero or more. Note that bind_phone is passed before bind_email.
				if(result >= 0)
					messageEvent.OnServerList(serverList.GetAllServer(), last_server, bind_phone, bind_email);
			}
		}else if(type == S2C_LOGOUT){
			short result = msg.GetShort();
			// Result 2 stops any running reconnect timer before the event layer hears of the
			// logout.
			if(result == 2 )// 断线
			{
				//停止重连
				netManager.StopReconnect();
			}
			messageEvent.OnLoginOut(result);
		}else if(type == S2C_VERCHECK)//版本验证
		{
			
		}else if(type == S2C_FIND_PASSWORD)
		{
			messageEvent.OnFindPassword(msg);
		}else if(type == S2C_MODIFY_PASSWORD)
		{
			messageEvent.OnModifyPassword(msg);
		}else if(type == S2C_BINDING_ACCOUNT)
		{
			messageEvent.OnBindingAccount(msg);
		}else if(type == S2C_QUICK_LONGIN)
		{
			messageEvent.OnQuickLogin(msg);
		}else if(type == S2C_MODIFY_QUICK_ACCOUNT)
		{
			messageEvent.OnModifyQuickAccount(msg);
		}else if(type == S2C_SELECT_SERVER)
		{
			messageEvent.OnSelectServer(msg);
		}else if(type == S2C_TIME_SYN)
		{
			int result = msg.GetShort();
			NetManager.serverTime = msg.GetLong();
			// Round trip in milliseconds, with stime set by RTT. For example, stime 1000 and etime
			// 1200 give offsetTime 100, half the round trip, and clientTime becomes serverTime
			// minus 1100.
			etime = (long)(Time.realtimeSinceStartup*1000);
			NetManager.offsetTime = (etime - stime) / 2;
			clientTime = NetManager.serverTime - (stime+NetManager.offsetTime);
			// The first sync after a connect, sent as RTT(false) from NetManager.ConnectServer,
			// reports the connection as ready. A resync with isfixed true only clears the flag.
			if(!isFixedSynTime)
			{
				messageEvent.OnConnected(true);
			}else
			{
				isFixedSynTime = false;
			}
		}else if(type == S2C_CHANNEL_SERVER)
		{
			// The result short is read only to get past it to the host string.
			int result = msg.GetShort();
			string host = msg.GetString();
			messageEvent.OnChannelServer(host);
		}else if(type == S2C_DATA_FILE_CHECK)
		{
			// Only the result is read, and nothing further happens for this reply or the next one.
			int result = msg.GetShort();
		}else if(type == S2C_DATA_FILE_SYN)
		{
			int result = msg.GetShort();
		}else if(type == S2C_CLIENT_DATA_VERSION_CHECK)
		{
			Control.versionManager.CheckResourceFilesVersion(msg);
		}else if(type == S2C_CLIENT_DATA_VERSION_SYN)
		{
			Control.versionManager.ModifyResourcesDataInDat(msg);
		}else if(type == 10507)
		{
			Control.playerManager.HandleCheckNetwrok(false, msg);
		}
	}
	
	/// <summary>
	/// Limit value taken from the last login reply; both the binary and the HTTP login paths write
	/// it.
	/// </summary>
	public static int iLimitLoginTime = 0;
	
	/// <summary>
	/// Method name of the pending HTTP request, set by the string overload of EnableSendingStatus.
	/// </summary>
	private static string currentHttpReq;
	
	public void RunHttpMessage(string json) {
		// A null body is ignored; otherwise the text is parsed with LitJson and must carry a
		// method field.
		if (json == null) {
			return;
		}
		
		JsonData http = JsonMapper.ToObject(json);
		string method = (string)http["method"];
		
		// A response without a method cannot be matched to any request and is dropped.
		if (method == null) {
			http = null;
			return;
		}
		
		// The pending state is cleared only when this method names the request that set it.
		if (isSending && currentHttpReq != null && currentHttpReq.Equals(method)) {
			isSending = false;
		}
		
		if (method.Equals("register")) {
			Message rsp = new Message();
			
			// The result is wrapped in a Message so OnRegister gets the same shape as a binary
			// register reply.
			rsp.PutShort((short)(int) http["result"]); // 0成功 其他失败	
			
			Message tmp = rsp.Clone();
			
			messageEvent.OnRegister(tmp);
		}
		
		else if (method.Equals("login") || method.Equals("login_channel")) {
			// User id and session are stored statically before the result is checked, even for
			// failed logins.
			NetManager.userid = (int) http["user_id"];
			NetManager.session = (int) http["session"];
			
			// Re-encodes the JSON in the layout of a binary S2C_LOGIN reply: result, last server,
			// server count and entries, announcement, email, phone and limit time. This lets the
			// decoding below mirror RunMessage and ServerList.GetServerInfoFromMsg.
			Message rsp = new Message();
			int result = (int) http["result"];
			rsp.PutShort((short)result); // 0成功 其他失败
			
			int last_server = (int) http["last_server"];
			
			rsp.PutInt(last_server);
			
			// The count is narrowed to short because GetServerInfoFromMsg reads it with GetShort.
			// Each server is a six-item JSON array in the order id, name, ip, port, status, type.
			short length = (short) http["servers"].Count;
			rsp.PutShort(length);
			for (int i = 0; i < length; i ++) {
				rsp.PutInt((int) http["servers"][i][0]);
				rsp.PutString((string) http["servers"][i][1]);
				rsp.PutString((string) http["servers"][i][2]);
				// The port is narrowed to short, so a port of 40000 ends up as -25536 in
				// ServerInfo.port.
				rsp.PutShort((short)(int) http["servers"][i][3]); // 服务器端口
				rsp.PutByte((byte)(int) http["servers"][i][4]); // 服务器状态
				rsp.PutByte((byte)(int) http["servers"][i][5]); // 服务器类型
			}
			
			rsp.PutString((string) http["gong_gao"]);// 公告
			rsp.PutString((string) http["binding_email"]);// 绑定的邮箱
			rsp.PutString((string) http["binding_phone"]);// 绑定的手机
			rsp.PutInt((int) http["dongjie_shijian"]); // 冻结时间

			Message tmp = rsp.Clone();
			
			// From here the logic mirrors the login branch of RunMessage: status first, then the
			// rest only when OnLoginActive returns false.
			short status = tmp.GetShort();// 0成功 其他失败
			
			bool logActive = messageEvent.OnLoginActive(status);
			if (!logActive) {
				int last_server_id = tmp.GetInt();
				serverList.GetServerInfoFromMsg(tmp, last_server_id);
				
				//公告
				serverList.ServerAnnouncement = tmp.GetString();
				string bind_email = tmp.GetString();
				string bind_phone = tmp.GetString();
				
				iLimitLoginTime = tmp.GetInt();
				
				messageEvent.OnLogin(status);
				
				if(status >= 0)
					messageEvent.OnServerList(serverList.GetAllServer(), last_server_id, bind_phone, bind_email);
			}
		}

		http = null;
	}
	
	//===========================================封包
	//UDP

	public void HeardPacket()
	{
		// Sent over the connected channel with Send and sets no pending state, so no timeout is
		// tracked for it.
		Message msg = new Message(C2S_HEARD_PACKET);
		msg.Send();
		msg = null;
	}
	
	//注册请求
	public void Register(string username,string password){
		// Config.loginType picks the transport. With "udp" the UDP link is opened and a binary
		// packet sent; any other value posts JSON of the form method plus params over HTTP.
		if (Config.loginType.Equals("udp")) {
			NetManager.socketManager.ConnectServerUDP();
			Message msg = new Message(C2S_REGISTER,true);
			msg.PutString(username);
			msg.PutString(password);
			msg.PutString(Config.CHANNEL_PAY.ToString());
			
			msg.SendUDP();
			EnableSendingStatus(S2C_REGISTER);
		}else {
			Dictionary<string,object> dict = new Dictionary<string, object>();
			string protocal = "register";
			dict ["method"] = protocal;
			
			List<string> l = new List<string>();
			l.Add(username);
			l.Add(password);
			l.Add(Config.CHANNEL_PAY.ToString());
			
			dict ["params"] = l;
			
			string jsonReq = JsonMapper.ToJson(dict);
			
			// RunHttpMessage clears the pending state when a response carries this same method
			// string.
			NetManager.socketManager.HttpRequest(jsonReq);
			
			EnableSendingStatus(protocal);
			dict = null;
			l = null;
			jsonReq = null;
		}
	}
	
	//登录请求
	public void Login(string username,string password,string ver, string ex1, string ex2){
		// Uses the same transport split as Register; the fields go in the order username,
		// password, ver, ex1, ex2.
		if (Config.loginType.Equals("udp")) {
			NetManager.socketManager.ConnectServerUDP();
			Message msg = new Message(C2S_LOGIN,true);
			msg.PutString(username);
			msg.PutString(password);
			msg.PutString(ver);
			msg.PutString(ex1);
			msg.PutString(ex2);
			msg.SendUDP();
			EnableSendingStatus(S2C_LOGIN);
		}
		
		else {
			Dictionary<string,object> dict = new Dictionary<string, object>();
			string protocal = "login";
			dict ["method"] = protocal;
			
			List<string> l = new List<string>();
			l.Add(username);
			l.Add(password);
			l.Add(ver);
			l.Add(ex1);
			l.Add(ex2);
			
			dict ["params"] = l;
			
			string jsonReq = JsonMapper.ToJson(dict);
			
			NetManager.socketManager.HttpRequest(jsonReq);
			
			EnableSendingStatus(protocal);
			dict = null;
			l = null;
			jsonReq = null;
		}
	}
	public void ChannelLogin(int channel,string session1,string session2,string session3,bool active)
	{
		// Always uses UDP whatever Config.loginType says, and the reply is tracked as S2C_LOGIN.
		NetManager.socketManager.ConnectServerUDP();
		Message msg = new Message(C2S_CHANNEL_LOGIN,true);
		msg.PutByte((byte)channel);
		msg.PutString(session1);
		msg.PutString(session2);
		// active is sent as a single byte, 1 or 0.
		byte act = (active)?(byte)1:(byte)0;
		msg.PutByte(act);
		msg.SendUDP();
		EnableSendingStatus(S2C_LOGIN);
	}

	public void ChannelLoginEx(int channel,string session1,string session2,string session3,bool active, string ver, string ex1, string ex2, string ex3)
	{
		// On UDP, ex1 and ex2 go in the packet. Over HTTP, params carry ex1 and ex3, and ex2
		// travels as options.refresh_token.
		string refreshToken = ex2;
		
		if (Config.loginType.Equals("udp")) {
			NetManager.socketManager.ConnectServerUDP();
			Message msg = new Message(C2S_CHANNEL_LOGIN_EX,true);
			msg.PutByte((byte)channel);
			msg.PutString(session1);
			msg.PutString(session2);
			byte act = (active)?(byte)1:(byte)0;
			msg.PutByte(act);
			msg.PutString(ver);
			msg.PutString(ex1);
			msg.PutString(ex2);
			msg.SendUDP();
			EnableSendingStatus(S2C_LOGIN);
		}
		
		else {
			Dictionary<string,object> dict = new Dictionary<string, object>();
			string protocal = "login_channel";
			dict ["method"] = protocal;
			
			List<string> l = new List<string>();
			// Over HTTP, channel and the active byte are sent as decimal strings.
			l.Add(channel.ToString());
			l.Add(session1);
			l.Add(session2);
			
			byte act = (active)?(byte)1:(byte)0;
			l.Add(act.ToString());
			l.Add(ver);
			
			l.Add(ex1);
			l.Add(ex3);

			Dictionary<string, object> dict_options = new Dictionary<string, object>();
			dict_options["refresh_token"] = refreshToken;
			
			dict ["params"] = l;
			dict ["options"] = dict_options;
			
			dict ["params"] = l;
			
			string jsonReq = JsonMapper.ToJson(dict);
			
			NetManager.socketManager.HttpRequest(jsonReq);
			
			EnableSendingStatus(protocal);
			
			dict = null;
			l = null;
			jsonReq = null;
			dict_options = null;
		}
	}
	
	public void LoginActive(string code)
	{
		// The activation answer is tracked as S2C_LOGIN, so it passes through OnLoginActive like a
		// login reply.
		Message msg = new Message(C2S_ACTIVE_CODE,true);		
		
		msg.PutString(code);
		
		msg.SendUDP();
		
		msg = null;
		
		EnableSendingStatus(S2C_LOGIN);
	}

	//账号登出
	public void Logout(){
		// Sets no pending state; the S2C_LOGOUT reply is handled in RunMessage.
		Message msg = new Message(C2S_LOGOUT);
		msg.Send();
		msg = null;
	}
	
	//验证版本
	public void VerCherck(){
		
	}
	
	//找回密码
	public void FindPassword(string username,string email,string phonenum)
	{
		// This and the account calls below each open UDP, send their fields in parameter order and
		// wait for the matching S2C code.
		NetManager.socketManager.ConnectServerUDP();
		Message msg = new Message(C2S_FIND_PASSWORD,true);
		msg.PutString(username);
		msg.PutString(email);
		msg.PutString(phonenum);
		msg.SendUDP();
		EnableSendingStatus(S2C_FIND_PASSWORD);
	}
	//修改密码
	public void ModifyPassword(string username,string curpwd,string newpwd,string pwdconfirm)
	{
		NetManager.socketManager.ConnectServerUDP();
		Message msg = new Message(C2S_MODIFY_PASSWORD,true);
		msg.PutString(username);
		msg.PutString(curpwd);
		msg.PutString(newpwd);
		msg.PutString(pwdconfirm);
		msg.SendUDP();
		EnableSendingStatus(S2C_MODIFY_PASSWORD);
	}
	//绑定账号
	public void BindingAccount(string phonenum,string email)
	{
		NetManager.socketManager.ConnectServerUDP();
		Message msg = new Message(C2S_BINDING_ACCOUNT,true);
		msg.PutString(phonenum);
		msg.PutString(email);
		msg.SendUDP();
		EnableSendingStatus(S2C_BINDING_ACCOUNT);
	}
	
	//快速登陆
	public void QuickLogin(string username,string pwd)
	{
		NetManager.socketManager.ConnectServerUDP();
		Message msg = new Message(C2S_QUICK_LONGIN,true);
		msg.PutString(username);
		msg.PutString(pwd);
		msg.PutString(Config.CHANNEL);//渠道
		msg.SendUDP();
		EnableSendingStatus(S2C_QUICK_LONGIN);
	}
	//改快速账号
	public void ModifyQuickAccount(string newusername,string newpwd)
	{
		NetManager.socketManager.ConnectServerUDP();
		Message msg = new Message(C2S_MODIFY_QUICK_ACCOUNT,true);
		msg.PutString(newusername);
		msg.PutString(newpwd);
		msg.SendUDP();
		EnableSendingStatus(S2C_MODIFY_QUICK_ACCOUNT);
	}
	
	//登录成功后--选择进入服务器
	/*
	 * severID 服务器ID
	 */ 
	public void SelectServer(int severID)
	{
		Message msg = new Message(C2S_SELECT_SERVER);
		// The server id is sent as one byte, so id 256 goes out as 0. A fixed int 1 follows it.
		msg.PutByte((byte)severID);
		msg.PutInt(1);
		string [] defaultInfo = new string[5];
		
		defaultInfo[0] = "2.3";
		defaultInfo[1] = "wifi";
		defaultInfo[2] = "wcdma";
		defaultInfo[3] = "cmcc";
		defaultInfo[4] = "cn";
		
		// deviceInfo must have at least five entries; a null entry falls back to defaultInfo at
		// the same index.
		string[] deviceInfo = DeviceInterface.GetDeveiceInfo();
		//硬件信息
		msg.PutString(SystemInfo.deviceName);
		msg.PutString(SystemInfo.operatingSystem);
		msg.PutString(SystemInfo.deviceType.ToString());
		msg.PutString("android os");
		msg.PutString(SystemInfo.deviceModel);
		if (deviceInfo[0] == null) deviceInfo[0] = defaultInfo[0];
		msg.PutString(deviceInfo[0]);//os版本
		// Resolution is sent as width*height, for example 1920*1080.
		msg.PutString(Screen.width+"*"+Screen.height);
		msg.PutString(DeviceInterface.IsJailbroken());
		if (deviceInfo[1] == null) deviceInfo[1] = defaultInfo[1];
		msg.PutString(deviceInfo[1]);//网络状态 填 wifi wcdma cmcc cn
		if (deviceInfo[2] == null) deviceInfo[2] = defaultInfo[2];
		msg.PutString(deviceInfo[2]);//网络提供商 填 cmcc  cucd  ctel
		if (deviceInfo[3] == null) deviceInfo[3] = defaultInfo[3];
		msg.PutString(deviceInfo[3]);//网络运营商 填 cmcc  cucd  ctel
		if (deviceInfo[4] == null) deviceInfo[4] = defaultInfo[4];
		msg.PutString(deviceInfo[4]);//国家填 cn
		
		msg.PutString(Config.CHANNEL);
		
		deviceInfo = null;
		defaultInfo = null;
		
		msg.Send();
		msg = null;
		EnableSendingStatus(S2C_SELECT_SERVER);
	}
	
	//时间同步
	/*
	 * isfixed 是否修正同步
	 */ 
	public void RTT(bool isfixed)
	{
		// stime is stamped in milliseconds right after sending, and the S2C_TIME_SYN branch pairs
		// it with the reply time. isfixed true marks a resync that does not raise OnConnected
		// again.
		Message msg = new Message(C2S_TIME_SYN);
		msg.Send();
		msg = null;
		isFixedSynTime = isfixed;
		stime = (long)(Time.realtimeSinceStartup*1000);
	}
	
	public void GetChannelServer()
	{
		Message msg = new Message(C2S_CHANNEL_SERVER);
		msg.Send();
		msg = null;
	}
	public void SendFirstMsg(string ip,int port)
	{
		// NetManager calls this right after its socket becomes ready; the call is only forwarded
		// to the event layer.
		messageEvent.OnSendFirstMsg(ip,port);
	}
	
	/// <summary>
	/// Set by RTT, then read and cleared by the time-sync reply.
	/// </summary>
	private static bool isFixedSynTime = false;
	private long stime = 0L;
	private long etime = 0L;
	/// <summary>
	/// Server clock minus the estimated local clock at the moment the server stamped its time, in
	/// milliseconds.
	/// </summary>
	public static long clientTime = 0L;
}
