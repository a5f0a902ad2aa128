/*
 *网络通讯类
 */
using System;
using System.Net;

using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;

using UnityEngine;
using System.IO;

public class TcpGameClient
{
    /// <summary>
    /// Connected TCP socket used by both SendPacket and the receive thread; CloseSocket sets it to
    /// null, so SendPacket must not be called after closing.
    /// </summary>
    private Socket m_socket;
    /*****网络客户端
     * ************************************/



    public static TcpGameClient Instance;
    /// <summary>
    /// Public static slot holding the current client; CreateInstance closes whatever it holds
    /// before storing a new one.
    /// </summary>
    public BinarySerializer State = new BinarySerializer();

    private string mIP;
    private int mPort;
    private bool mRunning;
    private Thread mThread;
    private const int MSG_BUFFER = 64 * 1024;
    public const int LengthFieldSize = 4;
    public const int MsgIdFieldSize = 4;
    public const int HeaderSize = 8;

    public byte[] ReadChunk = new byte[10 * 1024];
    /// <summary>
    /// Accumulates received bytes that have not yet formed a complete packet; only the receive
    /// thread touches it.
    /// </summary>
    private MemoryStream msgBuffer;
    /// <summary>
    /// Reused for each packet body; SetLength in TryReadPacket trims leftovers from a longer
    /// earlier body.
    /// </summary>
    private MemoryStream tmpBuffer;

    //构造一个网络对象
    private TcpGameClient(string ip, int port)
    {
        mIP = ip;
        mPort = port;
        msgBuffer = new MemoryStream();
        tmpBuffer = new MemoryStream();

        m_socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

        IPEndPoint iep = new IPEndPoint(IPAddress.Parse(mIP), mPort);

        // The connect is started asynchronously but waited on synchronously, so the constructor
        // blocks the caller for up to 5000 ms.
        var working = m_socket.BeginConnect(iep, this.OnConnected, m_socket);
        bool success = working.AsyncWaitHandle.WaitOne(5000, true);

        if (!success)
        {
            Debug.Log("建立连接超时");
            // On timeout the object is still returned by CreateInstance, but with no socket and no
            // receive thread running.
            this.CloseSocket();
            return;
        }
        try
        {
            // EndConnect rethrows any error from the connect attempt, such as a refused
            // connection, which lands in the catch below.
            m_socket.EndConnect(working);
        }
        catch (Exception ex)
        {
            Debug.Log("建立连接失败" + ex.ToString());
            this.CloseSocket();
            return;
        }
        Debug.Log("与socket建立连接成功");
        mThread = new Thread(this.ReceiveLoop);
        // A background thread does not keep the process alive after the foreground threads exit.
        mThread.IsBackground = true;
        // mRunning must be set before Start, or ReceiveLoop would see false and exit at once.
        mRunning = true;
        mThread.Start();
    }


    public static TcpGameClient CreateInstance(string ip, int port)
    {
        Debug.Log("_instance:" + Instance);
        if (Instance != null)
        {
            if (Instance.mThread != null)
            {
                // Thread.Abort throws on .NET 5 and later; clearing mRunning and closing the
                // socket below ends ReceiveLoop instead.
                Instance.mRunning = false;
            }
            // Closing the old socket also unblocks a Receive call in the old thread; that call
            // then throws, and the loop breaks.
            Instance.CloseSocket();
            Instance = null;
        }


        Instance = new TcpGameClient(ip, port);

        return Instance;

    }

    private void ReceiveLoop()
    {

        while (mRunning)
        {
            try
            {
                byte[] data = new byte[10 * 1024];	
                // Receive blocks until data arrives; a return of 0 means the peer closed the
                // connection.
                int start = m_socket.Receive(data);
                if (start <= 0)
                {
                    Debug.Log("数据长度有问题");break;
                }
                // New bytes are appended after the leftover bytes from earlier reads, then parsing
                // restarts from offset 0.
                msgBuffer.Position = msgBuffer.Length;
                msgBuffer.Write(data, 0, start);
                msgBuffer.Position = 0;
                int ptrlen = (int)msgBuffer.Length;
                int avalidLen = ptrlen;
                if (avalidLen < HeaderSize)
                {
                    continue;
                }

                bool fullPacket = false;
                long cur = 0;
                while (!fullPacket)
                {
                
                    cur = msgBuffer.Position;
                    // Each successful call consumes one packet and advances Position past it. On
                    // false, Position is rolled back so the partial packet is kept.
                    if (this.TryReadPacket(msgBuffer) == false)
                    {
                        msgBuffer.Position = cur;
                        fullPacket = true;
                        break;
                    }
                    else
                    {
                        avalidLen = (int)(ptrlen - msgBuffer.Position);
                        if (avalidLen < HeaderSize)
                            fullPacket = true;
                    }
                
                }
                if (fullPacket)
                {
                    // Leftover bytes are moved to the front. Example: 23 bytes holding an 18-byte
                    // packet and 5 extra bytes leave Position at 18, so 5 bytes are copied to
                    // offset 0 and the length becomes 5.
                    avalidLen = (int)(ptrlen - msgBuffer.Position);
                    if (avalidLen > 0)
                    {
                        byte[] zero = msgBuffer.GetBuffer();
                        Array.Copy(zero, msgBuffer.Position, zero, 0, avalidLen);
                    }
                    msgBuffer.Position = 0;
                    msgBuffer.SetLength(avalidLen);
                }
            }
            catch (Exception ex)
            {
                // Any exception, including the invalid-length exception from TryReadPacket or a
                // Receive on a closed socket, ends the loop for good.
                Debug.Log("异常" + ex.ToString());
                break;

            }
        }
    }

    public void AbortAndClose()
    {
        if (mThread != null)
        {
            // Thread.Abort throws on .NET 5 and later; clearing mRunning and closing the socket
            // below ends ReceiveLoop instead.
            mRunning = false;
        }
        this.CloseSocket();
    }



    public void CloseSocket()
    {
        if (m_socket != null)
        {
            Debug.Log("close.................");
            m_socket.Close();
            // Close has already been called and m_socket is still non-null here, so this branch
            // runs only if Connected still reports true.
            if (m_socket != null && m_socket.Connected)
            {
                m_socket.Shutdown(SocketShutdown.Both);
                m_socket.Close();
            }
            // Clearing mRunning ends ReceiveLoop at its next check.
            mRunning = false;
            m_socket = null;
        }
    }

    public void ForwardToNetReceive(byte[] data, int msgId)
    {
        // This runs on the receive thread, not on Unity's main thread.
        MineNix.ManagerBase<MineNix.NetManager>.Instance()
               .NetReceive(data, msgId);
    }


    /// <summary>
    ///结构体转byte数组
    /// </summary>
    /// <param name="structObj">要转换的结构体</param>
    /// <returns>转换后的byte数组</returns>
    //此函数可以被传入的任意结构体(模板)
    public byte[] StructureToBytes(System.Object structObj)
    {
        //得到结构体的大小
        int buffLength = Marshal.SizeOf(structObj);
        //分配结构体大小的内存空间
        IntPtr structPtr = Marshal.AllocHGlobal(buffLength);
        try
        {
            //将结构体拷到分配好的内存空间
            Marshal.StructureToPtr(structObj, structPtr, false);
            //创建byte数组
            byte[] bytes = new byte[buffLength];
            //从内存空间拷到byte数组
            Marshal.Copy(structPtr, bytes, 0, buffLength);
            //返回byte数组
            return bytes;
        }
        finally
        {
            //释放内存空间
            Marshal.FreeHGlobal(structPtr);
        }
    }

    /// <summary> 
    /// byte数组转结构体 
    /// </summary> 
    /// <param name="bytes">byte数组</param> 
    /// <param name="type">结构体类型</param> 
    /// <returns>转换后的结构体</returns> 
    //此函数可以被传入的任意结构体(模板)
    public object BytesToStructure(byte[] bytes, Type type)
    {
        //得到结构体的大小
        int size = Marshal.SizeOf(type);
        //分配结构体大小的内存空间
        IntPtr buffer = Marshal.AllocHGlobal(size);
        // bytes must hold at least Marshal.SizeOf(type) bytes, or Marshal.Copy throws.
        try
        {
            //将byte数组拷到分配好的内存空间
            Marshal.Copy(bytes, 0, buffer, size);
            //将内存空间转换为目标结构体
            return Marshal.PtrToStructure(buffer, type);
        }
        finally
        {
            //释放内存空间
            Marshal.FreeHGlobal(buffer);
        }
    }
    /// <summary>
    /// Callback for BeginConnect that only logs. The constructor completes the connect itself with
    /// EndConnect.
    /// </summary>
    private void OnConnected(IAsyncResult result)
    {
        Debug.Log("连接建立成功。。。......");
    }


    //发送protobuf协议数据(已经序列化的数据)
    public void SendPacket(byte[] data, int msgId)
    {
        // The stream wraps this fixed 64 KB array and cannot grow, so data longer than MSG_BUFFER
        // - HeaderSize cannot be written.
        byte[] buffer = new byte[MSG_BUFFER];
        byte[] tempHead = new byte[HeaderSize]; //包头

        System.IO.MemoryStream stream = new System.IO.MemoryStream(buffer); //定义一个字节流
        stream.Seek(0, 0); //定位到流的开始位置
        stream.Position = 0;

        //将data的长度和协议id写进去
        int len = System.Net.IPAddress.HostToNetworkOrder(data.Length + 4);
        int id = System.Net.IPAddress.HostToNetworkOrder(msgId);//转大端


        int index = 0;
        // len and id are already big-endian before they are handed to BinaryCodec, which matches
        // the NetworkToHostOrder calls in TryReadPacket.
        index = BinaryCodec.WriteInt32ToBufferFull(tempHead, len, index);
        index = BinaryCodec.WriteInt32ToBufferFull(tempHead, id, index);

        stream.Seek(0, System.IO.SeekOrigin.Begin);
        stream.Write(tempHead, 0, HeaderSize);
        stream.Write(data, 0, data.Length);

        // ToArray on a stream over a fixed array returns all 64 KB, so the count limits the send
        // to the header plus the body.
        m_socket.Send(stream.ToArray(), data.Length + HeaderSize, System.Net.Sockets.SocketFlags.None);

    }

    /// <summary>
    /// Packet layout: a 4-byte big-endian length, then a 4-byte big-endian id, then the body. The
    /// length counts the id plus the body, so the whole packet is length + 4 bytes. For a 10-byte
    /// body, the length is 14 and the packet is 18 bytes. The caller must ensure 8 bytes are
    /// available from Position before calling.
    /// </summary>
    public bool TryReadPacket(System.IO.MemoryStream stream)
    {
        // ToArray copies the whole stream, so offsets below are absolute, starting from the
        // current Position.
        byte[] sockData = stream.ToArray();
        int Start = (int)(stream.Position);
        int packetLen = System.Net.IPAddress.NetworkToHostOrder(BinaryCodec.ReadInt32FromBuffer(sockData, Start));
        int msgId = System.Net.IPAddress.NetworkToHostOrder(BinaryCodec.ReadInt32FromBuffer(sockData, Start + LengthFieldSize));
        // A length below 4 cannot even cover the id. The exception escapes to ReceiveLoop, which
        // stops receiving.
        if (packetLen < MsgIdFieldSize)
        {
            throw new InvalidDataException("包长度无效:" + packetLen);
        }
        int len = packetLen - MsgIdFieldSize;
        stream.Seek(Start + HeaderSize, SeekOrigin.Begin);
        // The whole packet needs packetLen + 4 bytes from Start. The long cast keeps a huge
        // packetLen from overflowing the sum.
        if (sockData == null || sockData.Length < (long)Start + packetLen + LengthFieldSize)
        {
            return false;
        }
        try
        {
            tmpBuffer.Position = 0;
            tmpBuffer.Write(sockData, (Start + HeaderSize), len);
            tmpBuffer.SetLength(len);
            tmpBuffer.Position = 0;

            // Position moves past the packet before the handler runs, so the next call starts at
            // the next packet.
            stream.Seek(Start + packetLen + LengthFieldSize, SeekOrigin.Begin);
            ForwardToNetReceive(tmpBuffer.ToArray(), msgId);

        }
        catch (Exception ex)
        {
            // Errors from copying or from the handler are only logged, and the packet still counts
            // as consumed.
            Debug.Log(ex);
        }

        return true;
    }

}
