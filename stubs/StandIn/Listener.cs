// Stand-in for SQL Server and the ROS host, used because neither can be had here.
// Listener: the TCP plumbing both stand-ins share: 127.0.0.1, one thread per client.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace StandIn
{
    public abstract class Listener : IDisposable
    {
        protected readonly Store Store;
        private readonly int mRequestedPort;
        private TcpListener mListener;
        private readonly List<TcpClient> mClients = new List<TcpClient>();

        /// <summary>The port listened on; after Start it is the real one (also when 0 asked for a free port).</summary>
        public int Port { get; private set; }

        protected Listener(Store store, int port)
        {
            Store = store;
            Port = mRequestedPort = port;
        }

        public void Start()
        {
            mListener = new TcpListener(IPAddress.Loopback, mRequestedPort);
            mListener.Start();
            Port = ((IPEndPoint)mListener.LocalEndpoint).Port;
            new Thread(AcceptLoop) { IsBackground = true, Name = GetType().Name + " accept" }.Start();
        }

        private void AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try { client = mListener.AcceptTcpClient(); }
                catch (Exception) { return; } // stopped
                client.NoDelay = true;
                lock (mClients) mClients.Add(client);
                new Thread(() =>
                {
                    try { Serve(client.GetStream()); }
                    catch (Exception ex) when (ex is System.IO.IOException || ex is ObjectDisposedException || ex is SocketException) { }
                    catch (Exception ex) { Console.Error.WriteLine($"[{GetType().Name}] {ex}"); }
                    finally
                    {
                        client.Close();
                        lock (mClients) mClients.Remove(client);
                    }
                }) { IsBackground = true, Name = GetType().Name + " client" }.Start();
            }
        }

        /// <summary>Talks to one client until it goes away.</summary>
        protected abstract void Serve(NetworkStream stream);

        public void Dispose()
        {
            try { mListener?.Stop(); } catch (Exception) { }
            lock (mClients)
            {
                foreach (var c in mClients) c.Close();
                mClients.Clear();
            }
        }
    }
}
