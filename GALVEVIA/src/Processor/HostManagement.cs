/*
 * Keeps one TCP connection to the host address and port from Memory, sends one-line requests and
 * matches replies to waiting callbacks. Start launches a background thread on Run, which connects
 * within three seconds and hands the stream to Receive until the host closes it. Run then calls
 * Disconnected and waits on mWake before it retries, and Stop closes the client and sets mWake to
 * cut that wait short. Request, Receive, Disconnected and the timer's ExpirePendings share
 * mPendings, mClient, mWriter and mConnected under mLock. A waiting callback runs at most once,
 * after its entry has left mPendings under the lock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace GALVEVIA.Processor
{
    /// <summary>
    /// The TCP client of the ROS host. Each message is one UTF-8 line: a request is "CODE body"
    /// and its reply "CODE_R body". The connection is kept up in the background until SystemExit.
    /// </summary>
    public class HostManagement
    {
        private static readonly HostManagement mInstance = new HostManagement();

        public static HostManagement Instance
        {
            get
            {
                return mInstance;
            }
        }

        /// <summary>
        /// A request that waits for its reply until Deadline.
        /// </summary>
        private class Pending
        {
            public string Code;
            public string Line;
            public Action<string> OnReply;
            /// <summary>
            /// DateTime.MaxValue when no timeout was asked, so ExpirePendings never takes it; such
            /// an entry leaves only through a reply or a disconnect.
            /// </summary>
            public DateTime Deadline;
        }

        private const int RECONNECT_INTERVAL_MS = 3000;

        private readonly object mLock = new object();
        private readonly AutoResetEvent mWake = new AutoResetEvent(false);
        private readonly List<Pending> mPendings = new List<Pending>();
        private TcpClient mClient;
        private StreamWriter mWriter;
        private Thread mThread;
        private Timer mTimeoutTimer;
        /// <summary>
        /// Volatile, so Run's checks made outside the lock see the value that Request and
        /// Disconnected set under mLock.
        /// </summary>
        private volatile bool mConnected;

        public bool Connected
        {
            get
            {
                return mConnected;
            }
        }

        /// <summary>
        /// Once true, the background loop stops reconnecting.
        /// </summary>
        public bool SystemExit { get; set; }

        /// <summary>
        /// Starts the background connect loop, once.
        /// </summary>
        public void Start()
        {
            lock (mLock)
            {
                if (mThread != null)
                {
                    return;
                }
                SystemExit = false;
                // Deadlines are checked every 200 ms, so a timeout can fire up to about 200 ms
                // late; Run disposes the timer when the loop ends.
                mTimeoutTimer = new Timer(_ => ExpirePendings(), null, 200, 200);
                mThread = new Thread(Run) { IsBackground = true, Name = "HostManagement" };
                mThread.Start();
            }
        }

        /// <summary>
        /// Closes the connection; with pWait, also waits for the background loop to end.
        /// </summary>
        public void Stop(bool pWait)
        {
            Thread tThread;
            lock (mLock)
            {
                tThread = mThread;
                mClient?.Close();
            }
            mWake.Set();
            // Joins only while shutting down, and never from the loop's own thread, which would
            // wait on itself. The limit covers one full connect attempt of 3000 ms plus 1000 ms.
            if (pWait && SystemExit && tThread != null && tThread != Thread.CurrentThread)
            {
                tThread.Join(RECONNECT_INTERVAL_MS + 1000);
            }
        }

        /// <summary>
        /// Sends "pCode pBody". pOnReply gets the reply's body, or the request line itself when no
        /// reply comes within pTimeoutSec or the host is not connected. With no callback the
        /// request is only sent.
        /// </summary>
        public void Request(string pCode, string pBody, Action<string> pOnReply, int pTimeoutSec)
        {
            string tLine = $"{pCode} {pBody}";
            var tPending = new Pending
            {
                Code = pCode,
                Line = tLine,
                OnReply = pOnReply,
                Deadline = pTimeoutSec > 0 ? DateTime.Now.AddSeconds(pTimeoutSec) : DateTime.MaxValue
            };

            bool tSent = false;
            lock (mLock)
            {
                if (mConnected)
                {
                    try
                    {
                        // Only a request with a callback waits for a reply; one without is written
                        // and forgotten.
                        if (pOnReply != null)
                        {
                            mPendings.Add(tPending);
                        }
                        mWriter.Write(tLine + "\n");
                        mWriter.Flush();
                        tSent = true;
                    }
                    catch (Exception e)
                    {
                        // Remove does nothing for a request that was never added.
                        mPendings.Remove(tPending);
                        LogManagement.Instance?.ERROR($"[HOST] send failed - {e.Message}");
                    }
                }
            }

            if (tSent)
            {
                LogManagement.Instance?.INFO($"[HOST] >> {tLine}");
            }
            else
            {
                LogManagement.Instance?.WARN($"[HOST] not connected, not sent: {tLine}");
                // Here the callback runs on the caller's thread. Replies, timeouts and disconnects
                // call it on the receive, timer or loop thread instead.
                pOnReply?.Invoke(tLine);
            }
        }

        private void Run()
        {
            while (!SystemExit)
            {
                try
                {
                    var tClient = new TcpClient();
                    // Wait returns false when the connect takes over 3000 ms; that client is
                    // closed and the loop waits before the next try. A failed connect throws
                    // through Wait into the catch.
                    if (!tClient.ConnectAsync(Memory.Instance.HostAddress, Memory.Instance.HostPort).Wait(RECONNECT_INTERVAL_MS) || !tClient.Connected)
                    {
                        tClient.Close();
                    }
                    else
                    {
                        var tStream = tClient.GetStream();
                        lock (mLock)
                        {
                            mClient = tClient;
                            mWriter = new StreamWriter(tStream, new UTF8Encoding(false));
                            mConnected = true;
                        }
                        SetState(true);
                        Receive(new StreamReader(tStream, Encoding.UTF8));
                    }
                }
                catch (Exception e)
                {
                    // A failed connect leaves mConnected false and so is not logged; only the loss
                    // of a live connection is.
                    if (mConnected)
                    {
                        LogManagement.Instance?.WARN($"[HOST] {e.GetBaseException().Message}");
                    }
                }

                // Reached after Receive returns at end of stream, or after a read error, with
                // mConnected still true.
                if (mConnected)
                {
                    Disconnected();
                }
                if (!SystemExit)
                {
                    // Stop's mWake.Set ends this wait early. An AutoResetEvent stays set until a
                    // wait takes it, so a Stop during a connect attempt also skips the next wait.
                    mWake.WaitOne(RECONNECT_INTERVAL_MS);
                }
            }
            mTimeoutTimer?.Dispose();
            lock (mLock)
            {
                mThread = null;
            }
        }

        /// <summary>
        /// Hands each reply line to the oldest request waiting for that code, until the host
        /// closes the connection.
        /// </summary>
        private void Receive(StreamReader pReader)
        {
            string tLine;
            while ((tLine = pReader.ReadLine()) != null)
            {
                tLine = tLine.TrimEnd('\r');
                LogManagement.Instance?.INFO($"[HOST] << {tLine}");

                int tSpace = tLine.IndexOf(' ');
                string tCode = tSpace < 0 ? tLine : tLine.Substring(0, tSpace);
                string tBody = tSpace < 0 ? string.Empty : tLine.Substring(tSpace + 1);
                // A line whose code does not end in _R is logged and otherwise dropped.
                if (!tCode.EndsWith("_R"))
                {
                    continue;
                }

                Pending tPending;
                lock (mLock)
                {
                    // Oldest first, since Request appends: two waiting "ABC" requests get the
                    // first and second "ABC_R" lines in that order. A reply with no waiter gives
                    // null, and Remove(null) changes nothing.
                    tPending = mPendings.FirstOrDefault(_p => _p.Code + "_R" == tCode);
                    mPendings.Remove(tPending);
                }
                tPending?.OnReply(tBody);
            }
        }

        private void Disconnected()
        {
            List<Pending> tLeft;
            lock (mLock)
            {
                mConnected = false;
                mClient?.Close();
                mClient = null;
                mWriter = null;
                // The entries are copied and cleared under the lock, and their callbacks run after
                // it is released, so a slow callback does not hold up Request or the receive
                // thread.
                tLeft = mPendings.ToList();
                mPendings.Clear();
            }
            SetState(false);
            // Nothing can answer them any more.
            tLeft.ForEach(_p => _p.OnReply(_p.Line));
        }

        private void ExpirePendings()
        {
            List<Pending> tExpired;
            lock (mLock)
            {
                // The same lock-then-call order as Disconnected: an expired entry leaves mPendings
                // first, so a late reply can no longer reach it.
                tExpired = mPendings.Where(_p => _p.Deadline <= DateTime.Now).ToList();
                tExpired.ForEach(_p => mPendings.Remove(_p));
            }
            foreach (Pending tPending in tExpired)
            {
                LogManagement.Instance?.WARN($"[HOST] no reply: {tPending.Line}");
                tPending.OnReply(tPending.Line);
            }
        }

        private void SetState(bool pConnected)
        {
            string tAddress = $"{Memory.Instance.HostAddress}:{Memory.Instance.HostPort}";
            if (pConnected)
            {
                LogManagement.Instance?.INFO($"[HOST] connected to {tAddress}");
            }
            else
            {
                LogManagement.Instance?.WARN($"[HOST] disconnected from {tAddress}");
            }
            // Reported as "ROS:Y" or "ROS:N", next to the database's "DB:" state.
            LogicManagement.Instance.UpdateConnectState($"ROS:{(pConnected ? "Y" : "N")}");
        }
    }
}
