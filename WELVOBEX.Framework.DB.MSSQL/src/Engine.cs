/*
 * Wraps one SqlConnection to a SQL Server database behind a single lock, offering non-query
 * commands, table queries, single-value reads and bulk copies, plus a reconnect loop that runs on
 * the thread pool. Open connects synchronously with a millisecond timeout and optional retries,
 * and the data methods then need an open connection and otherwise fail at once. When a data call
 * finds the connection down, or a SqlException message looks like a dropped connection, only the
 * caller that moves IsConnecting from 0 to 1 closes the connection and queues OpenThreadAsync,
 * which retries until it connects, alternating Address between Address1 and Address2. Close
 * cancels mCtx, which stops a running Bulk, and the next DBOpen replaces that source.
 */
using System;
using System.Data;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

using System.Data.SqlClient;

namespace WELVOBEX.Framework.DB.MSSQL
{
    /// <summary>
    /// Keeps the same SqlConnection for its whole lifetime; DBOpen rebuilds its connection string
    /// from Address, UserID, Password and DBName when DBName is non-empty, so property changes take
    /// effect on the next open.
    /// </summary>
    public class Engine : IDisposable
    {
        /// <summary>
        /// Receives status and error text from the background reconnect and from data methods when
        /// they start one; handlers can run on a thread-pool thread.
        /// </summary>
        public event Log OnLog;
        /// <summary>
        /// Raised after each successful open, whether by Open or by the background reconnect, with
        /// the address that was used.
        /// </summary>
        public event DBOpened OnDBOpened;
        /// <summary>
        /// Raised once at the start of each background reconnect, before any attempt, with the
        /// address that had been in use.
        /// </summary>
        public event DBClosed OnDBClosed;

        public bool IsOpen
        {
            get
            {
                // Also false when mConnection is null; it reads only the connection state and
                // ignores IsConnecting, which the data methods also check.
                return mConnection?.State == ConnectionState.Open;
            }
        }

        /// <summary>
        /// Server put into the connection string; the reconnect loop overwrites it with Address1 or
        /// Address2.
        /// </summary>
        public string Address { get; set; } = "127.0.0.1";

        /// <summary>
        /// Address1 and Address2 are read only by the reconnect loop, which switches Address
        /// between them.
        /// </summary>
        public string Address1 { get; set; } = "127.0.0.1";

        public string Address2 { get; set; } = "127.0.0.1";

        public string UserID { get; set; } = "sa";

        public string Password { get; set; } = "";

        public string DBName { get; set; } = "iros";

        /// <summary>
        /// When false, no reconnect is ever queued, and the caller has to call Open again to
        /// recover.
        /// </summary>
        public bool AutoConnecting { get; set; } = true;

        /// <summary>
        /// Serializes Bulk, the Execute overloads, GetData and GetValue on the shared connection;
        /// Open, Close and the reconnect loop do not take it.
        /// </summary>
        private object thisLock = new();
        private SqlConnection mConnection;
        /// <summary>
        /// Cancelled by Close; Bulk watches it, and DBOpen swaps in a fresh source once it has been
        /// cancelled.
        /// </summary>
        private CancellationTokenSource mCtx = new();
        /// <summary>
        /// 0 when idle and 1 while Open or a background reconnect is in progress; a successful open
        /// sets it back to 0, and the data methods refuse to run while it is 1.
        /// </summary>
        private long IsConnecting;

        public Engine()
        {
            // The connection starts without a connection string; DBOpen supplies one before
            // opening.
            mConnection = new SqlConnection();
        }

        /// <summary>
        /// Copies every row of pSource into the server table named by its TableName, on whatever
        /// connection is open at the time.
        /// </summary>
        public void Bulk(DataTable pSource)
        {
            // TableLock holds a bulk-update lock on the destination for the whole copy. The
            // connection has to be open already, and thisLock keeps the other calls off it meanwhile.
            lock (thisLock)
            using (SqlBulkCopy BulkClass = new SqlBulkCopy(mConnection, SqlBulkCopyOptions.TableLock, null))
            {
                BulkClass.DestinationTableName = pSource.TableName;
                // Zero removes the time limit, so only cancellation or a failure ends a long copy
                // early.
                BulkClass.BulkCopyTimeout = 0;

                // The copy runs asynchronously under mCtx's token while this thread polls it every
                // 100 ms, still holding the lock.
                Task BulkTask = BulkClass.WriteToServerAsync(pSource, mCtx.Token);

                while (!BulkTask.IsCompleted)
                {
                    if (mCtx.IsCancellationRequested)
                    {
                        // A Close during the copy cancels mCtx; the method then returns without
                        // throwing and without waiting for the copy task to finish.
                        return;
                    }

                    Thread.Sleep(100);
                }

                // A failed copy reaches the caller as its own exception, out of however many
                // AggregateExceptions the copy wrapped it in.
                if (BulkTask.IsFaulted)
                {
                    System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(BulkTask.Exception.Flatten().InnerException).Throw();
                }
            }
        }

        /// <summary>
        /// Makes one attempt to open the connection, failing if it is not Closed; pTimeout is in
        /// milliseconds, and the callers handle retries and the IsConnecting flag.
        /// </summary>
        private void DBOpen(int pTimeout = 3000)
        {
            try
            {
                if (mConnection.State != ConnectionState.Closed)
                {
                    // Open, Connecting or Broken states all end here, so the connection must be
                    // Closed before each new attempt; Open's general Exception catch receives
                    // this.
                    throw new Exception("Is already open.");
                }

                // Close cancels mCtx for good, so a fresh one is made for the Bulk calls after
                // this open.
                if (mCtx.IsCancellationRequested)
                {
                    mCtx = new();
                }

                if (DBName.Length > 0)
                {
                    // With an empty DBName the connection string is left as it was.
                    mConnection.ConnectionString = $"server={Address};uid={UserID};pwd={Password};Database={DBName};";
                }

                using (CancellationTokenSource ConSource = new CancellationTokenSource())
                {
                    // CancelAfter counts milliseconds, so the default 3000 gives the open three
                    // seconds.
                    ConSource.CancelAfter(pTimeout);

                    // Wait blocks this thread and rethrows any failure, token cancellation
                    // included, wrapped in an AggregateException.
                    mConnection.OpenAsync(ConSource.Token).Wait();
                }
            }
            catch (InvalidOperationException)
            {
                // Each catch only rethrows, so callers see the exception unchanged.
                throw;
            }
            catch (TaskCanceledException)
            {
                throw;
            }
            catch (AggregateException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Opens synchronously, making up to retryCnt attempts in all, 100 ms apart; the default 0,
        /// or 1, gives one attempt. With retryCnt 3 the first call decrements to 2 and retries with
        /// 2, which decrements to 1 and retries with 1, which decrements to 0 and throws: three
        /// attempts.
        /// </summary>
        public void Open(int pTimeout = 3000, int retryCnt = 0)
        {
            long IS_NORMAL = 0;
            long IS_CONNECTING = 1;
            
            // Marks an attempt in progress; if the flag is already 1 it stays 1, and success below
            // clears it no matter who set it.
            _ = Interlocked.CompareExchange(ref IsConnecting, IS_CONNECTING, IS_NORMAL);

            retryCnt--;

            // A pTimeout of zero or less takes the second branch, which uses 3000 ms.
            if (pTimeout > 0)
            {
                try
                {
                    DBOpen(pTimeout);

                    Interlocked.CompareExchange(ref IsConnecting, IS_NORMAL, IS_CONNECTING);

                    OnDBOpened?.Invoke(this, this.Address);
                }
                catch (AggregateException)
                {
                    // Closing first returns the connection to Closed, which the next DBOpen
                    // requires.
                    this.Close();

                    if (retryCnt > 0)
                    {
                        Thread.Sleep(100);
                        // Each retry is a recursive call with the already decremented count; a
                        // failing retry throws straight through this call to the caller.
                        this.Open(pTimeout, retryCnt);
                        return;
                    }

                    // OpenAsync(...).Wait() wraps failures, including the token timeout, in
                    // AggregateException. Such a failure ends here as a TimeoutException once
                    // no retries are left, and the flag is cleared so a later call can reopen.
                    Interlocked.CompareExchange(ref IsConnecting, IS_NORMAL, IS_CONNECTING);
                    throw new TimeoutException();
                }
                catch (InvalidOperationException)
                {
                    this.Close();

                    if (retryCnt > 0)
                    {
                        Thread.Sleep(100);
                        this.Open(pTimeout, retryCnt);
                        return;
                    }

                    Interlocked.CompareExchange(ref IsConnecting, IS_NORMAL, IS_CONNECTING);
                    throw;
                }
                catch (TaskCanceledException)
                {
                    this.Close();

                    if (retryCnt > 0)
                    {
                        Thread.Sleep(100);
                        this.Open(pTimeout, retryCnt);
                        return;
                    }

                    Interlocked.CompareExchange(ref IsConnecting, IS_NORMAL, IS_CONNECTING);
                    throw;
                }
                catch (OperationCanceledException)
                {
                    this.Close();

                    if (retryCnt > 0)
                    {
                        Thread.Sleep(100);
                        this.Open(pTimeout, retryCnt);
                        return;
                    }

                    Interlocked.CompareExchange(ref IsConnecting, IS_NORMAL, IS_CONNECTING);
                    throw;
                }
                catch (SqlException)
                {
                    this.Close();

                    if (retryCnt > 0)
                    {
                        Thread.Sleep(100);
                        this.Open(pTimeout, retryCnt);
                        return;
                    }

                    Interlocked.CompareExchange(ref IsConnecting, IS_NORMAL, IS_CONNECTING);
                    throw;
                }
                catch (Exception)
                {
                    // Also catches the plain Exception DBOpen throws when the connection is not
                    // Closed, and retries it the same way as the other failures.
                    this.Close();

                    if (retryCnt > 0)
                    {
                        Thread.Sleep(100);
                        this.Open(pTimeout, retryCnt);
                        return;
                    }

                    Interlocked.CompareExchange(ref IsConnecting, IS_NORMAL, IS_CONNECTING);
                    throw;
                }
            }
            else
            {
                try
                {
                    // Unlike the branch above, a failure here is retried without a Close first.
                    DBOpen(3000);

                    Interlocked.CompareExchange(ref IsConnecting, IS_NORMAL, IS_CONNECTING);

                    OnDBOpened?.Invoke(this, Address);
                }
                catch (Exception)
                {
                    if (retryCnt > 0)
                    {
                        Thread.Sleep(100);
                        this.Open(pTimeout, retryCnt);
                        return;
                    }

                    // Cleared before rethrowing so the data methods are not refused from then on.
                    Interlocked.CompareExchange(ref IsConnecting, IS_NORMAL, IS_CONNECTING);
                    throw;
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread queued by a data method after Close; it loops until the
        /// connection opens, with no attempt limit, and clears IsConnecting only on success.
        /// </summary>
        private async void OpenThreadAsync(object param)
        {
            OnDBClosed?.Invoke(this, Address);

            // On the first two attempts cnt goes to 2 and then 1 against the current Address;
            // before the third it reaches 0, which switches Address and resets it to 3. From then
            // on each address gets three attempts (cnt 3, 2, 1) before the next switch.
            int cnt = 3;

            while (mConnection.State != ConnectionState.Open)
            {
                if (--cnt <= 0)
                {
                    // Any Address other than Address1 switches to Address1; if Address1 and
                    // Address2 are equal, as with their defaults, the switch keeps the same
                    // server.
                    if (this.Address == this.Address1)
                    {
                        this.Address = this.Address2;
                    }
                    else
                    {
                        this.Address = this.Address1;
                    }

                    cnt = 3;
                }

                try
                {
                    DBOpen(3000);

                    // Clears the flag set by the caller that queued this loop, which lets the data
                    // methods through again.
                    Interlocked.CompareExchange(ref IsConnecting, 0, 1);

                    OnLog?.Invoke(this, $"[INFO] Success DB Reopen.({Address})");
                    OnDBOpened?.Invoke(this, Address);

                    return;
                }
                catch (TaskCanceledException ex)
                {
                    OnLog?.Invoke(this, $"[{DBName}] [ERROR] {ex.Message}");

                    // Close before the next try returns the connection to Closed for DBOpen's
                    // state check and cancels mCtx again.
                    Close();
                }
                catch (OperationCanceledException ex)
                {
                    OnLog?.Invoke(this, $"[{DBName}] [ERROR] {ex.Message}");

                    Close();
                }
                catch (SqlException ex)
                {
                    OnLog?.Invoke(this, $"[{DBName}] [ERROR] {ex.Message}");

                    Close();
                }
                catch (Exception ex)
                {
                    OnLog?.Invoke(this, $"[{DBName}] [ERROR] {ex.Message}");

                    this.Close();
                }
                // Failed attempts are spaced 200 ms apart, on top of up to 3000 ms spent in each
                // open.
                Thread.Sleep(200);
            }

            Console.WriteLine("Open");
        }

        /// <summary>
        /// Cancels mCtx first, so a running Bulk stops, then closes the connection unless it is
        /// already Closed; any exception is discarded, so Close itself never throws.
        /// </summary>
        public virtual void Close()
        {
            try
            {
                mCtx.Cancel();

                if (mConnection != null && mConnection.State != ConnectionState.Closed)
                {
                    mConnection.Close();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs a non-query and returns ExecuteNonQuery's count of affected rows; pTimeout is the
        /// command timeout in seconds, 1 by default.
        /// </summary>
        public int Execute(string pSql, int pTimeout = 1, params SqlParameter[] pParameters)
        {
            int ret = 0;

            lock (thisLock)
            {
                try
                {
                    // Guard shared by every data method: proceed only with an open connection and
                    // no open or reconnect in progress.
                    if (mConnection == null
                        || mConnection.State != ConnectionState.Open
                        || Interlocked.Read(ref IsConnecting) != 0)
                    {
                        // The CompareExchange runs before AutoConnecting is tested, so with
                        // AutoConnecting false it still sets the flag to 1, and only a successful
                        // Open clears it; until then later calls throw 'db closed'.
                        if (Interlocked.CompareExchange(ref IsConnecting, 1, 0) == 0 && AutoConnecting)
                        {
                            Close();
                            ThreadPool.QueueUserWorkItem(OpenThreadAsync);

                            // The caller gets an exception either way; its command is not run
                            // after the reconnect.
                            throw new Exception($"[{DBName}] db closed and reopening");
                        }

                        throw new Exception($"[{DBName}] db closed");
                    }

                    using (SqlCommand COMM = new SqlCommand(pSql, mConnection))
                    {
                        try
                        {
                            COMM.CommandTimeout = pTimeout;
                            COMM.Parameters.Clear();

                            if (pParameters != null)
                            {
                                for (int i = 0; i < pParameters.Length; i++)
                                {
                                    // AddWithValue takes only the name and value, so the server
                                    // type is inferred from the value's .NET type, any SqlDbType,
                                    // Size or Direction set by the caller is dropped, and the
                                    // passed objects are not attached to this command.
                                    COMM.Parameters.AddWithValue(pParameters[i].ParameterName, pParameters[i].Value);
                                }
                            }

                            COMM.CommandText = pSql;
                            ret = COMM.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            throw;
                        }
                    }
                }
                catch (SqlException ex)
                {
                    // Only a message containing " connection" with " broken" or " close" (compared
                    // in lower case, each with a leading space), or both Korean fragments, counts
                    // as a dropped connection. For example "The connection is broken and recovery
                    // is not possible." matches, while a syntax error does not and is rethrown
                    // without a reconnect.
                    if ((ex.Message.ToLower().Contains(" connection") && (ex.Message.ToLower().Contains(" broken") || ex.Message.ToLower().Contains(" close")))
                        || (ex.Message.Contains(" 연결") && ex.Message.Contains(" 끊")))
                    {
                        // Only the caller that moves the flag from 0 to 1 acts, so simultaneous
                        // failures start one loop; Close still runs here when AutoConnecting is
                        // false.
                        if (Interlocked.CompareExchange(ref IsConnecting, 1, 0) == 0)
                        {
                            if (AutoConnecting)
                            {
                                OnLog?.Invoke(this, $"[{DBName}] [ERROR] {ex.Message}\r\nStart DB Reopen");
                            }

                            Close();

                            if (AutoConnecting)
                            {
                                ThreadPool.QueueUserWorkItem(OpenThreadAsync);
                            }
                        }
                    }

                    // The original exception always reaches the caller, after any reconnect has
                    // been queued.
                    throw;
                }
                catch (Exception ex)
                {
                    throw;
                }

                return ret;
            }
        }


        /// <summary>
        /// DB 파일에 저장하기
        /// </summary>
        public int Execute(string pSql, int pTimeout = 3, string pFileName = "", string pFileNameFied = "", string pFileSizeField = "")
        {
            // Reads a file and binds it by text substitution: every occurrence of pFileNameFied in
            // pSql becomes @file_data, and of pFileSizeField becomes @file_size. With pSql "INSERT
            // INTO t VALUES(#D#, #S#)", pFileNameFied "#D#" and pFileSizeField "#S#", the command
            // runs as "INSERT INTO t VALUES(@file_data, @file_size)" with the file bytes and their
            // count.
            int ret = 0;

            lock (thisLock)
            {
                try
                {
                    if (mConnection == null
                        || mConnection.State != ConnectionState.Open
                        || Interlocked.Read(ref IsConnecting) != 0)
                    {
                        if (Interlocked.CompareExchange(ref IsConnecting, 1, 0) == 0 && AutoConnecting)
                        {
                            Close();

                            ThreadPool.QueueUserWorkItem(OpenThreadAsync);

                            throw new Exception($"[{DBName}] db closed and reopening");
                        }

                        throw new Exception($"[{DBName}] db closed");
                    }

                    using (SqlCommand COMM = new SqlCommand(pSql, mConnection))
                    {
                        COMM.CommandTimeout = pTimeout;
                        COMM.Parameters.Clear();
                        COMM.CommandText = pSql;

                        // If either name is empty or the file does not exist, the SQL runs as
                        // given, placeholders included, with no parameters.
                        if (pFileNameFied.Length > 0
                            && pFileName.Length > 0
                            && File.Exists(pFileName) == true)
                        {
                            using (FileStream FS = new FileStream(pFileName, FileMode.Open, FileAccess.Read))
                            {
                                using (BinaryReader BR = new BinaryReader(FS))
                                {
                                    // Loads the whole file into memory at once; its length is cast
                                    // to int.
                                    byte[] FileData = BR.ReadBytes((int)FS.Length);

                                    BR.Close();
                                    FS.Close();

                                    SqlParameter sqlParameter = new SqlParameter();

                                    sqlParameter.Direction = ParameterDirection.Input;
                                    sqlParameter.SqlDbType = SqlDbType.VarBinary;
                                    sqlParameter.ParameterName = "@file_data";
                                    sqlParameter.Value = FileData;

                                    COMM.Parameters.Add(sqlParameter);

                                    // Replace is plain and case-sensitive, so the placeholder text
                                    // must not appear anywhere else in the SQL, such as inside a
                                    // column name.
                                    COMM.CommandText = COMM.CommandText.Replace(pFileNameFied, "@file_data");

                                    if (pFileSizeField.Length > 0)
                                    {
                                        sqlParameter = new SqlParameter();
                                        sqlParameter.Direction = ParameterDirection.Input;
                                        sqlParameter.SqlDbType = SqlDbType.Int;
                                        sqlParameter.ParameterName = "@file_size";
                                        // The size is the count of bytes actually read, not a
                                        // value from the caller.
                                        sqlParameter.Value = FileData.Length;

                                        COMM.Parameters.Add(sqlParameter);

                                        COMM.CommandText = COMM.CommandText.Replace(pFileSizeField, "@file_size");
                                    }

                                    FileData = null;
                                }
                            }
                        }

                        // The file is already closed here, so it is not held open while the
                        // command runs.
                        ret = COMM.ExecuteNonQuery();

                        COMM.Dispose();
                    }
                }
                catch (SqlException ex)
                {
                    if ((ex.Message.ToLower().Contains(" connection") && (ex.Message.ToLower().Contains(" broken") || ex.Message.ToLower().Contains(" close")))
                        || (ex.Message.Contains(" 연결") && ex.Message.Contains(" 끊")))
                    {
                        if (Interlocked.CompareExchange(ref IsConnecting, 1, 0) == 0)
                        {
                            if (AutoConnecting)
                            {
                                OnLog?.Invoke(this, $"[{DBName}] {ex.Message}\r\nStart Reopen");
                            }

                            Close();

                            if (AutoConnecting)
                            {
                                ThreadPool.QueueUserWorkItem(OpenThreadAsync);
                            }
                        }
                    }

                    throw;
                }
                catch (Exception ex)
                {
                    throw;
                }

                return ret;
            }
        }

        public int Execute(string pSql, int pTimeout = 1, params byte[] pData)
        {
            int ret = 0;

            lock (thisLock)
            {
                try
                {
                    if (mConnection == null
                        || mConnection.State != ConnectionState.Open
                        || Interlocked.Read(ref IsConnecting) != 0)
                    {
                        if (Interlocked.CompareExchange(ref IsConnecting, 1, 0) == 0 && AutoConnecting)
                        {
                            Close();

                            ThreadPool.QueueUserWorkItem(OpenThreadAsync);

                            throw new Exception($"[{DBName}] db closed and reopening");
                        }

                        throw new Exception($"[{DBName}] db closed");
                    }

                    using (SqlCommand COMM = new SqlCommand(pSql, mConnection))
                    {
                        COMM.CommandTimeout = pTimeout;
                        COMM.Parameters.Clear();

                        COMM.CommandText = pSql;

                        SqlParameter sqlParameter = new SqlParameter();

                        sqlParameter.Direction = ParameterDirection.Input;
                        sqlParameter.SqlDbType = SqlDbType.VarBinary;
                        sqlParameter.ParameterName = "@file_data";
                        sqlParameter.Value = pData;

                        COMM.Parameters.Add(sqlParameter);

                        ret = COMM.ExecuteNonQuery();

                        COMM.Dispose();
                    }
                }
                catch (SqlException ex)
                {
                    if ((ex.Message.ToLower().Contains(" connection") && (ex.Message.ToLower().Contains(" broken") || ex.Message.ToLower().Contains(" close")))
                        || (ex.Message.Contains(" 연결") && ex.Message.Contains(" 끊")))
                    {
                        if (Interlocked.CompareExchange(ref IsConnecting, 1, 0) == 0)
                        {
                            if (AutoConnecting)
                            {
                                OnLog?.Invoke(this, $"[{DBName}] {ex.Message}\r\nStart Reopen");
                            }

                            Close();

                            if (AutoConnecting)
                            {
                                ThreadPool.QueueUserWorkItem(OpenThreadAsync);
                            }
                        }
                    }

                    throw;
                }
                catch (Exception ex)
                {
                    throw;
                }

                return ret;
            }
        }

        /// <summary>
        /// Fills a new DataTable with every row pSql returns on the shared connection; a query
        /// without rows gives a table with columns and zero rows.
        /// </summary>
        public DataTable GetData(string pSql, int pTimeout = 0)
        {
            DataTable dt = null;
            lock (thisLock)
            {
                try
                {
                    if (mConnection == null
                        || mConnection.State != ConnectionState.Open
                        || Interlocked.Read(ref IsConnecting) != 0)
                    {
                        if (Interlocked.CompareExchange(ref IsConnecting, 1, 0) == 0 && AutoConnecting)
                        {
                            Close();

                            ThreadPool.QueueUserWorkItem(OpenThreadAsync);

                            throw new Exception($"[{DBName}] db closed and reopening");
                        }

                        throw new Exception($"[{DBName}] db closed");
                    }

                    using (SqlDataAdapter adt = new SqlDataAdapter(pSql, mConnection))
                    {
                        // pTimeout is in seconds; zero or less keeps the command's default
                        // timeout.
                        if (pTimeout > 0)
                        {
                            adt.SelectCommand.CommandTimeout = pTimeout;
                        }

                        using (SqlCommandBuilder cb = new SqlCommandBuilder(adt))
                        {
                            dt = new DataTable();
                            // Fill leaves an already open connection open, so the shared
                            // connection stays usable.
                            adt.Fill(dt);

                            cb.Dispose();
                        }

                        adt.Dispose();
                    }
                }
                catch (SqlException ex)
                {
                    if ((ex.Message.ToLower().Contains(" connection") && (ex.Message.ToLower().Contains(" broken") || ex.Message.ToLower().Contains(" close")))
                        || (ex.Message.Contains(" 연결") && ex.Message.Contains(" 끊")))
                    {
                        if (Interlocked.CompareExchange(ref IsConnecting, 1, 0) == 0)
                        {
                            if (AutoConnecting)
                            {
                                OnLog?.Invoke(this, $"[{DBName}] {ex.Message} \r\nStart Reopen");
                            }

                            Close();

                            if (AutoConnecting)
                            {
                                ThreadPool.QueueUserWorkItem(OpenThreadAsync);
                            }
                        }
                    }

                    throw;
                }
                catch (Exception ex)
                {
                    throw;
                }

                return dt;
            }
        }

        /// <summary>
        /// Same query path with parameters; a null or empty array adds none.
        /// </summary>
        public DataTable GetData(string pSql, int pTimeout = 0, params SqlParameter[] pParameters)
        {
            DataTable dt = null;
            lock (thisLock)
            {
                try
                {
                    if (mConnection == null
                        || mConnection.State != ConnectionState.Open
                        || Interlocked.Read(ref IsConnecting) != 0)
                    {
                        if (Interlocked.CompareExchange(ref IsConnecting, 1, 0) == 0 && AutoConnecting)
                        {
                            Close();

                            ThreadPool.QueueUserWorkItem(OpenThreadAsync);

                            throw new Exception($"[{DBName}] db closed and reopening");
                        }

                        throw new Exception($"[{DBName}] db closed");
                    }

                    using (SqlDataAdapter adt = new SqlDataAdapter(pSql, mConnection))
                    {
                        if (pTimeout > 0)
                        {
                            adt.SelectCommand.CommandTimeout = pTimeout;
                        }

                        if (pParameters != null && pParameters.Length > 0)
                        {
                            adt.SelectCommand.Parameters.Clear();
                            // Unlike Execute, this keeps the declared types, but adds copies: a
                            // SqlParameter can belong to only one collection at a time, and the
                            // caller may pass the same objects again.
                            adt.SelectCommand.Parameters.AddRange(Array.ConvertAll(pParameters, _p => (SqlParameter)((ICloneable)_p).Clone()));
                        }

                        using (SqlCommandBuilder cb = new SqlCommandBuilder(adt))
                        {
                            dt = new DataTable();
                            adt.Fill(dt);

                            cb.Dispose();
                        }

                        adt.Dispose();
                    }
                }
                catch (SqlException ex)
                {
                    if ((ex.Message.ToLower().Contains(" connection") && (ex.Message.ToLower().Contains(" broken") || ex.Message.ToLower().Contains(" close")))
                        || (ex.Message.Contains(" 연결") && ex.Message.Contains(" 끊")))
                    {
                        if (Interlocked.CompareExchange(ref IsConnecting, 1, 0) == 0)
                        {
                            if (AutoConnecting)
                            {
                                OnLog?.Invoke(this, $"[{DBName}] {ex.Message}\r\nStart Reopen");
                            }

                            Close();

                            if (AutoConnecting)
                            {
                                ThreadPool.QueueUserWorkItem(OpenThreadAsync);
                            }
                        }
                    }

                    throw;
                }
                catch (Exception ex)
                {
                    throw;
                }

                return dt;
            }
        }

        /// <summary>
        /// Returns the first column of the first row as text, or an empty string when there are no
        /// rows; a NULL value also gives an empty string, since DBNull.ToString returns one.
        /// </summary>
        public string GetValue(string pSql, int pTimeout = 0, params SqlParameter[] pPara)
        {
            string val = string.Empty;
            lock (thisLock)
            {
                try
                {
                    if (mConnection == null
                        || mConnection.State != ConnectionState.Open
                        || Interlocked.Read(ref IsConnecting) != 0)
                    {
                        if (Interlocked.CompareExchange(ref IsConnecting, 1, 0) == 0 && AutoConnecting)
                        {
                            Close();

                            ThreadPool.QueueUserWorkItem(OpenThreadAsync);

                            throw new Exception($"[{DBName}] db closed and reopening");
                        }

                        throw new Exception($"[{DBName}] db closed");
                    }

                    // GetData takes thisLock again on the same thread, which Monitor allows. A
                    // connection error there already ran its own reconnect check and left the flag
                    // at 1, so the check in this catch fails its CompareExchange and does not
                    // start a second loop.
                    using (DataTable dt = GetData(pSql, pTimeout, pPara))
                    {
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            val = dt.Rows[0][0].ToString();
                        }
                    }
                }
                catch (SqlException ex)
                {
                    if ((ex.Message.ToLower().Contains(" connection") && (ex.Message.ToLower().Contains(" broken") || ex.Message.ToLower().Contains(" close")))
                        || (ex.Message.Contains(" 연결") && ex.Message.Contains(" 끊")))
                    {
                        if (Interlocked.CompareExchange(ref IsConnecting, 1, 0) == 0)
                        {
                            if (AutoConnecting)
                            {
                                OnLog?.Invoke(this, $"[{DBName}] {ex.Message}\r\nStart Reopen");
                            }

                            Close();

                            if (AutoConnecting)
                            {
                                ThreadPool.QueueUserWorkItem(OpenThreadAsync);
                            }
                        }
                    }

                    throw;
                }
                catch (Exception ex)
                {
                    throw;
                }

                return val;
            }
        }

        #region IDisposable
        private bool disposedValue;

        /// <summary>
        /// Runs once, as disposedValue makes later calls do nothing; only the connection is
        /// disposed, while mCtx and IsConnecting are left as they are.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                disposedValue = true;

                if (mConnection != null)
                {
                    mConnection.Dispose();
                }
            }
        }

        public void Dispose()
        {
            // 이 코드를 변경하지 마세요. Dispose(bool disposing)에 정리 코드를 입력합니다.
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }
        #endregion

        /// <summary>
        /// Event signatures: the engine plus either the address in use or one line of log text.
        /// </summary>
        public delegate void DBClosed(Engine sender, string pAddress);
        public delegate void DBOpened(Engine sender, string pAddress);
        public delegate void Log(Engine sender, string pLog);
    }
}
