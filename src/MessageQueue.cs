/*
 * Moves network data between the socket layer and the game loop. Raw byte chunks wait in a receive
 * queue, are reassembled into whole length-prefixed packets, become Messages and are dispatched
 * through NetManager. Outgoing byte arrays are passed to the socket. All three queues are
 * synchronized, so other threads can enqueue while FixedUpdate drains them. Start must run before
 * data is stored, because enqueuing into a null queue is skipped.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using System;
using System.Collections.Generic;

public class MessageQueue : MonoBehaviour {
	private Queue messageQueue;
	private static Queue receiveQueue;
	private static Queue sendQueue;
	
	private MemoryStream packetBuffers;
	
	private NetManager netManager;
	
	void Awake()
	{
		// The object is kept across scene loads so queued traffic survives.
		DontDestroyOnLoad(this);
	}
	
	void Start () {
		messageQueue = Queue.Synchronized(new Queue());
		sendQueue    = Queue.Synchronized(new Queue());
		receiveQueue = Queue.Synchronized(new Queue());
	}
	
	void FixedUpdate () {
		// During a scene load everything stays queued and is handled afterwards.
		if (Control.sceneManager == null || Control.sceneManager.isLoadingScene()) {
			return;
		}
	
		//处理接收DoReceiveData后返回的Packet
		while(receiveQueue != null && receiveQueue.Count > 0) {
			byte[] data =(byte[])receiveQueue.Dequeue();
			ProcessPacket(data);
		}
		
		while(messageQueue != null && messageQueue.Count > 0) {
			Message	msg = (Message)messageQueue.Dequeue();
			netManager.HandlerMessage(msg);
		}
		
		while(sendQueue != null && sendQueue.Count > 0) {
			byte[] data = (byte[]) sendQueue.Dequeue();
			NetManager.socketManager.Send(data);
		}
	}
	
	public void SetNetManager(NetManager netManager)
	{
		this.netManager = netManager;
	}
	
	public void PutToMessageQueue(Message msg)
	{
		messageQueue?.Enqueue(msg);
	}
	
	public static void PutToSendQueue(byte[] data)
	{
		sendQueue?.Enqueue(data);
	}
	
	public void PutToReceiveQueue(byte[] data)
	{
		receiveQueue?.Enqueue(data);
	}
	
	public void Close()
	{
		// After Close the Put methods do nothing until Start creates the queues again.
		messageQueue.Clear();	
		messageQueue = null;
		
		sendQueue.Clear();
		sendQueue = null;
		
		receiveQueue.Clear();
		receiveQueue = null;
	}
	
	//探测数据包是否已经收全，整合
	private void ProcessPacket(byte[] data)
	{
		// A partial packet saved by an earlier call is joined with the new chunk before parsing.
		if (packetBuffers != null)
		{
			packetBuffers.Write(data, 0, data.Length);
			
			data = packetBuffers.ToArray();
			packetBuffers.Dispose();
			packetBuffers = null;
		}
		
		int len = 0;
		
		// With fewer than four bytes the length header cannot be read yet, so Int32.MaxValue
		// forces the buffering branch.
		if (data.Length < 4)
		{
			len = Int32.MaxValue;
		}
		else
		{
			// The first four bytes hold the total packet length, read in machine byte order by
			// BitConverter. A value below 6 drops the whole chunk.
			len = BitConverter.ToInt32(data, 0);
			//包头长度不合法 丢弃该数据
			if (len < 6)
			{
				return;
			}
		}
		
		//包已收全
		if (len == data.Length)
		{
			Message msg = new Message(data);
			PutToMessageQueue(msg);
		}
		//此数据包大于循环需要的长度 分离Message
		else if (len < data.Length)
		{
			// Example: len 10 with 25 bytes gives one 10-byte Message, and the other 15 bytes are
			// parsed again recursively.
			byte[] rdata = new byte[len];
			Array.Copy(data,rdata,len);
			Message msg = new Message(rdata);
			PutToMessageQueue(msg);
			
			int rest = data.Length - len;
			byte[] rdata2 = new byte[rest];
			Array.ConstrainedCopy(data, len, rdata2, 0, rest);
			ProcessPacket(rdata2);
		}
		//此数据包没有收全 缓存在下一个包里
		else
		{
			// An incomplete packet is kept until the next chunk arrives.
			packetBuffers = new MemoryStream();
			packetBuffers.Write(data, 0, data.Length);
		}
	}
}
