// Stand-in for the XF network library, written from the program's callers (Main.cs, Config.TestAndBlackBoxFiles.cs):
// asynchronous TCP over System.Net.Sockets with only the members the program uses.
// Every callback comes on a worker thread; the program marshals to the UI itself.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace XF
{
    public delegate void ConnectCompleteDelegate(IConnection connection);
    public delegate void ConnectFailureDelegate(int error);
    public delegate void AcceptCompleteDelegate(IConnection connection);
    public delegate void CloseDelegate(IConnection connection);
    public delegate void OperationCompleteDelegate(int bytes, object state);
    public delegate void OperationFailureDelegate(int error, object state);

    public interface IListener : IDisposable
    {
    }

    public interface IConnection
    {
        /// <summary>Reads once into buffer; 0 bytes means the peer closed (the connection is then closed too).</summary>
        void ReadAsync(byte[] buffer, OperationCompleteDelegate complete, OperationFailureDelegate failure, object state);
        void WriteAsync(byte[] data);
        void WriteAsync(byte[] data, OperationCompleteDelegate complete, OperationFailureDelegate failure, object state);
        void CloseAsync();
        event CloseDelegate OnClose;
    }

    public class Network
    {
        /// <summary>Listens on endPoint and hands each accepted connection to accepted. Dispose the result to stop.</summary>
        public IListener AcceptAsync(IPEndPoint endPoint, AcceptCompleteDelegate accepted)
        {
            Socket socket = new Socket(endPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
            socket.Bind(endPoint);
            socket.Listen(16);
            Listener listener = new Listener(socket, accepted);
            listener.AcceptNext();
            return listener;
        }

        public void ConnectAsync(IPEndPoint endPoint, ConnectCompleteDelegate complete, ConnectFailureDelegate failure)
        {
            Socket socket = new Socket(endPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
            Task.Run(() =>
            {
                try
                {
                    socket.Connect(endPoint);
                }
                catch (Exception ex)
                {
                    socket.Close();
                    failure(Connection.ErrorOf(ex));
                    return;
                }
                complete(new Connection(socket));
            });
        }
    }

    class Listener : IListener
    {
        readonly Socket socket;
        readonly AcceptCompleteDelegate accepted;

        public Listener(Socket socket, AcceptCompleteDelegate accepted)
        {
            this.socket = socket;
            this.accepted = accepted;
        }

        public void AcceptNext()
        {
            socket.BeginAccept(ar =>
            {
                Socket client;
                try
                {
                    client = socket.EndAccept(ar);
                }
                catch (ObjectDisposedException)
                {
                    return; // disposed: stop listening
                }
                catch (SocketException)
                {
                    AcceptNext();
                    return;
                }
                AcceptNext();
                accepted(new Connection(client));
            }, null);
        }

        public void Dispose()
        {
            socket.Close();
        }
    }

    class Connection : IConnection
    {
        readonly Socket socket;
        readonly object sync = new object();
        Task lastWrite = Task.FromResult(0);   // writes go out one after another, in call order
        int closed;

        public event CloseDelegate OnClose;

        public Connection(Socket socket)
        {
            this.socket = socket;
        }

        internal static int ErrorOf(Exception ex)
        {
            SocketException se = ex as SocketException;
            return se != null ? se.ErrorCode : (int)SocketError.NotConnected;
        }

        public void ReadAsync(byte[] buffer, OperationCompleteDelegate complete, OperationFailureDelegate failure, object state)
        {
            try
            {
                socket.BeginReceive(buffer, 0, buffer.Length, SocketFlags.None, ar =>
                {
                    int bytes;
                    try
                    {
                        bytes = socket.EndReceive(ar);
                    }
                    catch (Exception ex)
                    {
                        Close();
                        failure(ErrorOf(ex), state);
                        return;
                    }
                    if (bytes == 0)
                        Close();
                    complete(bytes, state);
                }, null);
            }
            catch (Exception ex)
            {
                ThreadPool.QueueUserWorkItem(s => failure(ErrorOf(ex), state));
            }
        }

        public void WriteAsync(byte[] data)
        {
            WriteAsync(data, null, null, null);
        }

        public void WriteAsync(byte[] data, OperationCompleteDelegate complete, OperationFailureDelegate failure, object state)
        {
            lock (sync)
            {
                lastWrite = lastWrite.ContinueWith(t =>
                {
                    int bytes;
                    try
                    {
                        bytes = socket.Send(data);
                    }
                    catch (Exception ex)
                    {
                        Close();
                        if (failure != null)
                            failure(ErrorOf(ex), state);
                        return;
                    }
                    if (complete != null)
                        complete(bytes, state);
                }, TaskScheduler.Default);
            }
        }

        public void CloseAsync()
        {
            ThreadPool.QueueUserWorkItem(s => Close());
        }

        void Close()
        {
            if (Interlocked.Exchange(ref closed, 1) != 0)
                return;
            try
            {
                socket.Shutdown(SocketShutdown.Both);
            }
            catch (SocketException)
            {
            }
            socket.Close();
            CloseDelegate handler = OnClose;
            if (handler != null)
                handler(this);
        }
    }
}
