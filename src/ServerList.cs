/*
 * Keeps the server list decoded from a login reply, the announcement, and which server counts as
 * last used. GetServerInfoFromMsg rebuilds the array and picks the last server by id.
 * SaveCurLoginServer instead picks it by matching the IP recorded when NetManager connected.
 */
using UnityEngine;

public class ServerList {
	private ServerInfo[] serverInfo;
	//公告
	private string strAnnouncement;
	
	//服务器id = -1表示没有服务器 用于关服后还能进入服务器选择页
	private int lastServerID;
	
	//上次登录的服务器
	private ServerInfo lastServer;
	
	//最后一次的登录IP
	private string strCurLoginIP;
	
	public ServerList()
	{
	}
	
	public void GetServerInfoFromMsg(Message msg,int lastID)
	{
		
		if(msg != null)
		{
			// lastServer is reassigned only when an entry matches lastID; otherwise it keeps its
			// earlier value.
			lastServerID = lastID;
			// The count is a short, and each entry is read in the order id, name, ip, port,
			// status, type.
			int count = msg.GetShort();
			serverInfo = null;
			serverInfo = new ServerInfo[count];
			for(int i = 0; i< count; i++)
			{
				serverInfo[i] = new ServerInfo();
				serverInfo[i].id = msg.GetInt();
				serverInfo[i].name = msg.GetString();
				serverInfo[i].ip = msg.GetString();
				serverInfo[i].port = msg.GetShort();
				serverInfo[i].status = msg.GetByte();
				serverInfo[i].type = msg.GetByte();
				
				//配置为最近登录的服务器
				if(lastServerID != -1 && lastServerID == serverInfo[i].id)
				{
					lastServer = serverInfo[i];
				}
				
			}
		}
	}
	public ServerInfo GetServer(int index)
	{	
		// Returns null only when no list has been decoded yet.
		if(serverInfo != null)
			return serverInfo[index];
		
		return null;
	}
	
	public ServerInfo[] GetAllServer()
	{
		return serverInfo;
	}
	
	public ServerInfo GetServerByID(int server_id)
	{
		// Linear search by id that returns null when nothing matches.
		foreach(ServerInfo si in serverInfo){
			if (si.id == server_id) {
				return si;
			}
		}

		return null;
	}
	
	public int LastServerID(){
		return lastServerID;
	}
	
	public string ServerAnnouncement{
		set{strAnnouncement = value;}
		get{return strAnnouncement;}
	}
	
	public void SetCurLoginIP(string strCurLoginIP)
	{
		this.strCurLoginIP = strCurLoginIP;
	}
	
	public void SaveCurLoginServer()
	{
		if(strCurLoginIP != null && serverInfo != null)
		{
			for(int i = 0; i< serverInfo.Length; i ++)
			{
				//配置为最近登录的服务器
				if(serverInfo[i].ip == strCurLoginIP)
				{
					this.lastServerID = serverInfo[i].id;
					this.lastServer = serverInfo[i];
					break;
				}
			}
		}
	}
	public ServerInfo GetCurLoginSever()
	{
		return lastServer;
	}
}

public class ServerInfo
{
	public int id;
	public string name;
	public string ip;
	public short port;
	public byte status;
	public byte type;
}
