/*
 * Holds one TCP socket to the game server and one UDP socket to the login server, each read by its
 * own background thread that copies every chunk it receives into msgQueue. HTTP login requests run
 * on the thread pool. Errors, closes and HTTP replies are queued as actions in frameEvents and
 * reach netManager only when Update runs them. Closing a socket clears its field first, so a
 * receive thread that stops later sees that its socket is no longer current and reports nothing.
 */
using System;
using System.Collections.Concurrent;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// The connections: TCP to the game server, UDP and HTTP to the login server. What arrives goes
/// to the receive queue; errors and HTTP replies are handed on inside the frame loop (Update).
/// </summary>
public class SocketManager
{
	private NetManager netManager;
	private MessageQueue msgQueue;

	private Socket socket;
	private Socket udpSocket;

	private static readonly HttpClient httpClient = new HttpClient();

	//在帧循环内执行的事件
	private readonly ConcurrentQueue<Action> frameEvents = new ConcurrentQueue<Action>();

	public SocketManager(NetManager netManager, MessageQueue msgQueue)
	{
		this.netManager = netManager;
		this.msgQueue = msgQueue;
	}

	//连接游戏服务器
	public bool ConnectSocket(string ip, int port)
	{
		// The previous connection is closed first; its receive thread then ends, sees s != socket
		// and stays silent.
		CloseSocket();
		Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
		try
		{
			// Connect blocks the caller until it succeeds or fails.
			s.Connect(ip, port);
		}
		catch (SocketException)
		{
			s.Close();
			return false;
		}
		socket = s;
		StartThread(() => Receive(s));
		return true;
	}

	public bool IsSocketReady()
	{
		return IsSocketConnected();
	}

	public bool IsSocketConnected()
	{
		// The field is read once into a local because a receive thread can set it to null between
		// two reads.
		Socket s = socket;
		return s != null && s.Connected;
	}

	public void Send(byte[] data)
	{
		Socket s = socket;
		if (s == null)
		{
			return;
		}
		try
		{
			s.Send(data);
		}
		catch (SocketException)
		{
			//断线由接收线程报告
		}
	}

	public void CloseSocket()
	{
		Socket s = socket;
		socket = null;
		Close(s);
	}

	private void Receive(Socket s)
	{
		// TCP is a byte stream, so one read can hold part of a message or several messages;
		// msgQueue receives raw chunks.
		byte[] buffer = new byte[8192];
		try
		{
			while (true)
			{
				int n = s.Receive(buffer);
				if (n == 0)
				{
					//服务器关闭了连接
					if (s == socket)
					{
						// Only the current socket reports; a socket that ConnectSocket replaced or
						// CloseSocket closed ends quietly.
						socket = null;
						Post(() => netManager.messageHandler.OnSocketError(NetManager.GAME_SERVER));
					}
					break;
				}
				// Copy keeps just the n bytes read, because buffer is reused by the next Receive.
				msgQueue.PutToReceiveQueue(Copy(buffer, n));
			}
		}
		catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
		{
			//网络断开
			if (s == socket)
			{
				socket = null;
				Post(() => netManager.messageHandler.OnNetworkError());
			}
		}
		Close(s);
	}

	//连接登录服务器
	public void ConnectServerUDP()
	{
		// Only one UDP socket is kept, and later calls reuse it.
		if (udpSocket != null)
		{
			return;
		}
		Socket u = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
		// Connect on a datagram socket only fixes the default peer and sends nothing, so it does
		// not show whether the login server is reachable.
		u.Connect(NetworkConfig.LOGIN_SERVER_IP, NetworkConfig.LOGIN_SERVER_PORT);
		udpSocket = u;
		StartThread(() => ReceiveUDP(u));
	}

	public void SendUDP(byte[] data)
	{
		// The socket is opened on first use.
		ConnectServerUDP();
		try
		{
			udpSocket.Send(data);
		}
		catch (SocketException)
		{
			LoginServerClosed(udpSocket);
		}
	}

	public void CloseUDP()
	{
		Socket u = udpSocket;
		udpSocket = null;
		Close(u);
	}

	private void ReceiveUDP(Socket u)
	{
		byte[] buffer = new byte[65536];
		try
		{
			while (true)
			{
				// A 65536-byte buffer holds any UDP datagram whole, so each read is one datagram.
				int n = u.Receive(buffer);
				msgQueue.PutToReceiveQueue(Copy(buffer, n));
			}
		}
		catch (SocketException e)
		{
			//登录服务器端口拒绝了数据包
			if (e.SocketErrorCode == SocketError.ConnectionRefused)
			{
				LoginServerClosed(u);
			}
		}
		catch (ObjectDisposedException)
		{
		}
	}

	private void LoginServerClosed(Socket u)
	{
		// Checking u == udpSocket means a failed send and the receive thread cannot both report
		// the same socket, because the first of them clears udpSocket through CloseUDP.
		if (u != null && u == udpSocket)
		{
			CloseUDP();
			Post(() => netManager.messageHandler.OnSocketError(NetManager.LOGIN_SERVER));
		}
	}

	//HTTP登录
	public void HttpRequest(string json)
	{
		// Runs on the thread pool so the caller is not blocked; the reply text is posted whatever
		// the HTTP status.
		Task.Run(async () =>
		{
			try
			{
				HttpResponseMessage response = await httpClient.PostAsync(NetworkConfig.LOGIN_SERVER_HTTP, new StringContent(json, Encoding.UTF8, "application/json"));
				string reply = await response.Content.ReadAsStringAsync();
				Post(() => netManager.HandlerHttpMessage(reply));
			}
			catch (HttpRequestException)
			{
				Post(() => netManager.messageHandler.OnSocketError(NetManager.LOGIN_SERVER));
			}
		});
	}

	//帧循环调用
	public void Update()
	{
		Action action;
		// Actions queued while the queue is being drained also run in this call, because
		// TryDequeue continues until the queue is empty.
		while (frameEvents.TryDequeue(out action))
		{
			action();
		}
	}

	private void Post(Action action)
	{
		frameEvents.Enqueue(action);
	}

	private static void StartThread(ThreadStart start)
	{
		Thread thread = new Thread(start);
		// Background threads do not keep the process alive at exit.
		thread.IsBackground = true;
		thread.Start();
	}

	private static byte[] Copy(byte[] buffer, int n)
	{
		byte[] data = new byte[n];
		Array.Copy(buffer, data, n);
		return data;
	}

	private static void Close(Socket s)
	{
		if (s == null)
		{
			return;
		}
		try
		{
			// Shutdown throws on a socket that is unconnected or already disposed; that is ignored
			// so Close still runs.
			s.Shutdown(SocketShutdown.Both);
		}
		catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
		{
		}
		s.Close();
	}
}
