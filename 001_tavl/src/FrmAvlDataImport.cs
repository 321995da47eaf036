/*
 * Reads a stream of AVL records, decodes each one and uploads them to the web service in batches,
 * with two progress bars. The input stream starts with a header holding a big-endian length and a
 * UTF-8 string. A reader thread parses records into a shared list under a lock. A sender thread
 * takes up to 1000 records at a time, waits for one of two semaphore slots, re-encodes the batch
 * and starts an asynchronous import call tagged with a UserState; the completion event frees the
 * slot and adds to the sent count. UI timers poll the shared flags, and closing is refused while
 * either thread is alive.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using Jalterex.Avl;
using Jalterex.Avl.Data.Encoding;
using Jalterex.IO;
using Jalterex.Logging;
using Jalterex.Windows.Forms;
using tavl.Properties;
using tavl.WebRef;

namespace tavl
{
    /// <summary>
    /// Modal progress form for one import; the worker threads and the service completion event talk
    /// to it only through the fields below.
    /// </summary>
    public class FrmAvlDataImport : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Debug timing in the reader and sender threads runs only when debug logging is enabled
        /// for this logger.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(typeof(FrmAvlDataImport));

        /// <summary>
        /// Most import calls that may be in flight at once; also the semaphore's initial count.
        /// </summary>
        private const Int32 ConcurrentSenders = 2;
        /// <summary>
        /// Also used as the semaphore wait timeout in milliseconds in DataSenderDoWork, so the
        /// sender rechecks cancel and error flags about once a second.
        /// </summary>
        private const Int32 PacketDataSize = 1000; // avl data records to send per packet

        /// <summary>
        /// Stamped on every UserState so DataSenderCallback can ignore completion events from calls
        /// that belong to other forms using the same service.
        /// </summary>
        private readonly Guid _sessionId = Guid.NewGuid();
        /// <summary>
        /// Started only when debug logging is on; its elapsed time is logged at the end of
        /// DataReaderThread.
        /// </summary>
        private readonly Stopwatch _dataReaderStopwatch;
        /// <summary>
        /// Started only when debug logging is on; read again in FrmAvlDataImport_FormClosed for the
        /// sending speed.
        /// </summary>
        private readonly Stopwatch _dataSenderStopwatch;
        private readonly Thread _dataReaderThread;
        private readonly Thread _dataSenderThread;
        /// <summary>
        /// Initial count 2, maximum 3; WaitOne in DataSenderDoWork takes a slot and Release in
        /// DataSenderCallback returns it.
        /// </summary>
        private readonly Semaphore _semaphore = new Semaphore(ConcurrentSenders, ConcurrentSenders + 1);
        /// <summary>
        /// Shared buffer: the reader appends under its lock and the sender removes from the front
        /// under the same lock, so record order is kept. Initial capacity is 2000.
        /// </summary>
        private readonly List<AvlData> _data = new List<AvlData>(PacketDataSize * ConcurrentSenders);
        /// <summary>
        /// Pending calls. Sender, callback and FormClosing all take this list's lock.
        /// </summary>
        private readonly List<UserState> _userStates = new List<UserState>(ConcurrentSenders);
        /// <summary>
        /// Captured in the constructor and used as the denominator for both progress estimates.
        /// </summary>
        private readonly Int64 _inputStreamLength;
        private readonly IBitReader _reader;
        private readonly String _imei;

        /// <summary>
        /// Starts true so Continue and DataSenderDoWork do not read an empty buffer as finished
        /// before the reader thread has started.
        /// </summary>
        private Boolean _isReadingData = true;
        private Boolean _isCanceled;
        private Exception _errorReading;
        private Exception _errorSending;
        /// <summary>
        /// True while any import call is pending; button_Click and UpdateSenderProgress read it.
        /// </summary>
        private Boolean _isSendingData;
        /// <summary>
        /// Written only by the reader thread.
        /// </summary>
        private Int32 _dataRead;
        /// <summary>
        /// Increased with Interlocked from completion callbacks.
        /// </summary>
        private Int32 _dataSent;

        private IContainer components;
        private ProgressBar readingProgressBar;
        private DevExpress.XtraEditors.SimpleButton button;
        private Label readingDataStatusLabel;
        private ProgressBar sendingProgressBar;
        private Label sendingDataStatusLabel;
        private System.Windows.Forms.Timer updateReaderProgressTimer;
        private System.Windows.Forms.Timer updateSenderProgressTimer;
        private System.Windows.Forms.Timer timer1;

        /// <summary>
        /// The header is read here, before any thread starts, so the reader thread begins at the
        /// first record.
        /// </summary>
        public FrmAvlDataImport(Stream stream)
        {
            InitializeComponent();

            _reader = new InternalBitReader(stream);
            // Example: header bytes 00 0F give a length of 15 after the big-endian swap, so the
            // next 15 bytes are decoded as UTF-8.
            _imei = System.Text.Encoding.UTF8.GetString(_reader.ReadBytes(_reader.ReadInt16()));
            // Reading Length requires a stream that supports seeking.
            _inputStreamLength = stream.Length;
            _dataReaderThread = new Thread(DataReaderThread);
            // Threads are only created here; Load starts them.
            _dataSenderThread = new Thread(DataSenderThread);
            _dataReaderStopwatch = new Stopwatch();
            _dataSenderStopwatch = new Stopwatch();
        }

        /// <summary>
        /// Subscribes before starting the threads so that no completion event can be raised before
        /// the handler is attached.
        /// </summary>
        private void FrmAvlDataImport_Load(Object sender, EventArgs e)
        {
            SessionData.Service.ImportAvlDataCompleted += DataSenderCallback;

            _dataReaderThread.Start();
            _dataSenderThread.Start();
        }

        /// <summary>
        /// Rejects every close while a worker thread is alive; the timers keep calling CloseForm,
        /// so the close is retried each tick until both threads have exited.
        /// </summary>
        void FrmAvlDataImport_FormClosing(Object sender, FormClosingEventArgs e)
        {
            if (_isCanceled)
            {
                UserState[] userStates;
                // Copies the list under the lock and cancels outside it, because
                // DataSenderCallback removes entries under the same lock.
                lock (_userStates)
                {
                    userStates = _userStates.ToArray();
                }
                foreach (var userState in userStates)
                {
                    try
                    {
                        if (Log.IsDebugEnabled) Log.DebugFormat("Canceling user state: {0}", userState.Id);
                        SessionData.Service.CancelAsync(userState);
                    }
                    catch (Exception ex)
                    {
                        // A failed cancel is only logged, so the remaining states are still
                        // cancelled.
                        if (Log.IsErrorEnabled) Log.Error("Error cancelling user state: " + userState.Id, ex);
                    }
                }
            }
            // Must stay after the cancel loop so pending calls get cancelled even on an attempt
            // that is refused.
            e.Cancel = _dataReaderThread.IsAlive || _dataSenderThread.IsAlive;
        }

        /// <summary>
        /// Shows at most one error box, preferring the reading error, and none after a user cancel;
        /// then detaches from the service and frees the semaphore.
        /// </summary>
        void FrmAvlDataImport_FormClosed(Object sender, FormClosedEventArgs e)
        {
            if (!_isCanceled)
            {
                if (_errorReading != null)
                {
                    RtlAwareMessageBox.Show(this, Resources.ImportAvlData_ErrorReadingDataFromFile, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if(_errorSending != null)
                {
                    RtlAwareMessageBox.Show(this, Resources.ImportAvlData_ErrorSendingDataToServer, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            if (Log.IsDebugEnabled)
            {
                Log.DebugFormat("Sent {0} in {1}", _dataSent, _dataSenderStopwatch.Elapsed);
                // If the sender stopwatch never ran, TotalSeconds is 0 and the floating-point
                // division gives infinity or NaN instead of throwing.
                Log.DebugFormat("Sending speed {0} records/second", _dataSent / _dataSenderStopwatch.Elapsed.TotalSeconds);
            }
            updateReaderProgressTimer.Stop();
            updateSenderProgressTimer.Stop();
            // Detached before the semaphore is closed, so later completion events no longer reach
            // DataSenderCallback, which releases it.
            SessionData.Service.ImportAvlDataCompleted -= DataSenderCallback;
            _semaphore.Close();
        }

        private void updateReaderProgressTimer_Tick(Object sender, EventArgs e)
        {
            UpdateReaderProgress();
        }

        private void updateSenderProgressTimer_Tick(Object sender, EventArgs e)
        {
            UpdateSenderProgress();
        }

        /// <summary>
        /// Loop condition of DataSenderDoWork: false after a cancel or any error, or once reading
        /// has ended and the buffer is empty. Example: reading has finished with 250 records still
        /// buffered, so it stays true until that last partial batch is taken.
        /// </summary>
        private Boolean Continue
        {
            get
            {
                if (_isCanceled) return false;
                if (_errorReading != null || _errorSending != null) return false;
            	if (!_isReadingData && _data.Count == 0) return false;
                return true;
            }
        }

        /// <summary>
        /// Runs on the sender thread. After this, button_Click sees neither reading nor sending, so
        /// the same button closes the form.
        /// </summary>
        private void OnCompleted()
        {
            _isSendingData = false;
            // ReSharper disable LocalizableElement
            this.Invoke(() => button.Text = Resources.btn_Ok_Text);
            // ReSharper restore LocalizableElement
        }

        /// <summary>
        /// Marshals Close to the UI thread so timers and worker code can call it alike.
        /// </summary>
        private void CloseForm()
        {
            this.Invoke(Close);
        }

        /// <summary>
        /// Null progress switches the bar to marquee. A value outside the bar's Minimum to Maximum
        /// range makes the Value setter throw.
        /// </summary>
        private void SetReadingText(String statusText, Int32? progress)
        {
            this.Invoke(() =>
            {
                readingDataStatusLabel.Text = statusText;
                if (progress != null)
                {
                    readingProgressBar.Style = ProgressBarStyle.Continuous;
                    readingProgressBar.Value = progress.Value;
                }
                else
                {
                    readingProgressBar.Style = ProgressBarStyle.Marquee;
                }
            });
        }

        /// <summary>
        /// Same rules as SetReadingText, for the sending bar and label.
        /// </summary>
        private void SetSendingText(String statusText, Int32? progress)
        {
            this.Invoke(() =>
            {
                sendingDataStatusLabel.Text = statusText;
                if (progress != null)
                {
                    sendingProgressBar.Style = ProgressBarStyle.Continuous;
                    sendingProgressBar.Value = progress.Value;
                }
                else
                {
                    sendingProgressBar.Style = ProgressBarStyle.Marquee;
                }
            });
        }

        /// <summary>
        /// Acts as both Cancel and OK. While work is in progress it only sets the flag polled by
        /// both threads and the timers, and disables itself so the flag is set once.
        /// </summary>
        void button_Click(Object sender, EventArgs e)
        {
            if (_isReadingData || _isSendingData)
            {
                button.Enabled = false;
                _isCanceled = true;
            }
            else
            {
                CloseForm();
            }
        }

        /// <summary>
        /// Any exception is kept in _errorReading, which Continue and the sender's semaphore wait
        /// check. The finally block clears _isReadingData even on error, so the sender loop can
        /// end.
        /// </summary>
        void DataReaderThread()
        {
            try
            {
                if (Log.IsDebugEnabled) _dataReaderStopwatch.Start();
                _isReadingData = true;
                DataReaderDoWork();
                if (Log.IsDebugEnabled)
                {
                    _dataReaderStopwatch.Stop();
                    Log.DebugFormat("Read {0} records in {1}", _dataRead, _dataReaderStopwatch.Elapsed);
                    Log.DebugFormat("Read speed {0} records/second", _dataRead / _dataReaderStopwatch.Elapsed.TotalSeconds);
                }
            }
            catch (Exception ex)
            {
                _errorReading = ex;
                if (Log.IsErrorEnabled) Log.Error("Error reading data", ex);
            }
            finally
            {
                _isReadingData = false;
            }
        }

        /// <summary>
        /// An IOException means the input ran out: ReadPacket throws it on short reads, and
        /// BinaryReader.ReadByte throws EndOfStreamException, which derives from IOException. Any
        /// other exception is a record that would not decode; it is skipped and its bytes stay
        /// consumed.
        /// </summary>
        void DataReaderDoWork()
        {
            while (!_isCanceled)
            {
                AvlData avlData;
                try
                {
                    avlData = GetPacket();
                }
                catch (IOException)
                {
                    break;
                }
                catch (Exception ex)
                {
                    if (Log.IsDebugEnabled) Log.DebugFormat("Inavlid packet reading AVL data. Error: {0}", ex.Message);
                    continue;
                }

                // Same lock that DataSenderDoWork takes before taking a batch.
                lock (_data)
                {
                    _data.Add(avlData);
                }

                // Incremented outside the lock; only this thread writes it.
                ++_dataRead;
            }
        }
        
        /// <summary>
        /// Copies one record's raw bytes into a new stream. The layout is 8 bytes timestamp, 1
        /// priority, 15 GPS, 1 event IO id and 1 total count (26 bytes), then four IO groups with
        /// 1-, 2-, 4- and 8-byte values. Each group is a count byte followed by count entries of
        /// one id byte plus the value.
        /// </summary>
        MemoryStream ReadPacket()
        {
            var stream = new MemoryStream();
            // 255 * (1 + 8) = 2295 bytes, reused for the fixed part and then for each IO group;
            // each group is written out before the next one overwrites the buffer.
            var buffer = new Byte[Byte.MaxValue * (sizeof(Byte) + sizeof(Int64))];

            /*timestamp*/
            if (_reader.Read(buffer, 0, 8) != 8) throw new IOException("Unable to read time stamp.");
            /*priority*/
            if (_reader.Read(buffer, 8, 1) != 1) throw new IOException("Unable to read priority.");
            /*GPS element*/
            if (_reader.Read(buffer, 9, 15) != 15) throw new IOException("Unable to read gps element.");
            /*event io*/
            if (_reader.Read(buffer, 24, 1) != 1) throw new IOException("Unable to read event io id.");
            /*total io count*/
            var temp = _reader.ReadByte();
            // The total IO count is copied as-is; the decoder, not this method, interprets it.
            buffer[25] = temp;

            /*write time stamp, priority, gps element, event io id, total io count*/
            stream.Write(buffer, 0, 8 + 1 + 15 + 1 + 1);
            /*One byte; two bytes; four bytes; eight bytes*/
            for (var z = 1; z <= 8; z *= 2)
            {
                /*io count*/
                var count = _reader.ReadByte();
                // The count goes to index 0 so the count and its entries leave in one Write.
                // Example: z = 2 and count = 3 give length 9, so 10 bytes are written.
                buffer[0] = count;

                /*read 'count' amount of io's, with a property of length 'z'*/
                var length = count * (1 + z);
                if (_reader.Read(buffer, 1, length) != length) throw new IOException("Unable to read IO properties with field encoding of " + z + " bytes.");

                /*write io count*/
                stream.Write(buffer, 0, length + 1);
            }

            // Rewound so the decoder starts at the timestamp.
            stream.Seek(0, SeekOrigin.Begin);
            return stream;
        }

        /// <summary>
        /// Decodes from the copied bytes rather than the file, so a record that fails to decode has
        /// already been fully consumed and the next call starts on the following record. Disposing
        /// the inner reader also disposes the MemoryStream.
        /// </summary>
        private AvlData GetPacket()
        {
            using (var stream = ReadPacket())
            using (var reader = new InternalBitReader(stream))
            {
                return DefaultAvlDataEncoding.Instance.Decode(reader);
            }
        }

        /// <summary>
        /// Runs on the UI thread from the timer, where Invoke runs the update directly. A reading
        /// error shows the error text and asks to close; cancel and done only update the text,
        /// because the close waits for the sender thread.
        /// </summary>
        void UpdateReaderProgress()
        {
            if (_errorReading != null)
            {
                SetReadingText(Resources.ImportAvlData_ErrorReading, 0);
                CloseForm();
                return;
            }
            if (_isCanceled)
            {
                SetReadingText(Resources.ImportAvlData_Cancelling, null);
                // we don't know state if form was canceled, we just close it when DataSenderThread is closed.
            	return;
            }
            if (!_isReadingData)
            {
                SetReadingText(Resources.ImportAvlData_DoneReading, 100);
                // if reading is done, we don't know state yet, 
                // we just close it when DataSenderThread is closed. Or error.
            	return;
            }
            SetReadingText(Resources.ImportAvlData_Reading, GetReaderProgress());
        }

        /// <summary>
        /// Bytes consumed over total length. Example: position 2500 of 10000 gives 25. Returns 0 if
        /// the position cannot be read.
        /// </summary>
        Int32 GetReaderProgress()
        {
            if (_isCanceled) return 0;
            if (!_isReadingData) return 100;
            try
            {
                var position = _reader.BaseStream.Position;
                return (int)((position / (Single)_inputStreamLength) * 100);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// After the batch loop ends, it polls every 100 ms until all pending calls have completed.
        /// OnCompleted runs only when nothing was cancelled or failed; exceptions go to
        /// OnErrorSending.
        /// </summary>
        void DataSenderThread()
        {
            try
            {
                if (Log.IsDebugEnabled) _dataSenderStopwatch.Start();
                DataSenderDoWork();
                while (_userStates.Count > 0)
                {
                    Thread.Sleep(100);
                }
                if (!_isCanceled && _errorReading == null && _errorSending == null)
                {
                    _dataSenderStopwatch.Stop();
                    OnCompleted();
                }
            }
            catch (Exception ex)
            {
                OnErrorSending(ex);
            }
        }

        /// <summary>
        /// Raised by the shared service for every import call, so other sessions are filtered out.
        /// The Contains check makes sure a completion releases a slot only for a state still
        /// pending.
        /// </summary>
        void DataSenderCallback(Object sender, AsyncCompletedEventArgs e)
        {
            var userState = (UserState)e.UserState;
            if (userState.SessionId != _sessionId) return;
            lock (_userStates)
            {
                if (_userStates.Contains(userState))
                {
                    _userStates.Remove(userState);
                    // Release returns the count before release, so adding 1 gives the number of
                    // free slots now.
                    var availableSlots = _semaphore.Release()+1;
                    if (Log.IsDebugEnabled) Log.DebugFormat("Available slots = {0}, pending user states = {1}", availableSlots, _userStates.Count);

                    if (e.Error == null && !e.Cancelled)
                    {
                        // Only successful, uncancelled batches count as sent.
                        Interlocked.Add(ref _dataSent, userState.DataCount);
                    }
                }
                // Recomputed under the lock so it matches the list after removal.
                _isSendingData = (_userStates.Count != 0);
            }
            if (e.Error != null) OnErrorSending(e.Error);
        }

        /// <summary>
        /// Waits until a full 1000-record batch is buffered, unless reading has ended, in which
        /// case it takes whatever remains. Example: 2345 records give batches of 1000, 1000 and
        /// 345.
        /// </summary>
        void DataSenderDoWork()
        {
            while (Continue)
            {
                if (_data.Count < PacketDataSize && _isReadingData) continue;
                AvlData[] data;
                lock (_data)
                {
                    // Rechecked under the lock because the reader may have changed the count since
                    // the unlocked test.
                    if (_data.Count < PacketDataSize && _isReadingData) continue;
                    data = _data.Take(PacketDataSize).ToArray();
                    _data.RemoveRange(0, data.Length);
                }
                // Times out each second to check the stop flags. Returning here drops the batch
                // already removed from the buffer.
                while (!_semaphore.WaitOne(PacketDataSize))
                {
                    if(_isCanceled)return;
                    if(_errorReading != null)return;
                    if(_errorSending != null)return;
                }

                // The state is added before the call starts, under the lock that
                // DataSenderCallback also takes, so the callback always finds it.
                lock (_userStates)
                {
                    var userState = new UserState(_sessionId, data.Length);
                    _userStates.Add(userState);
                    SessionData.Service.ImportAvlDataAsync(_imei, AvlDataToArray(data), userState);
                }

                _isSendingData = true;
            }
        }

    	/// <summary>
    	/// Encodes the records in order with the same encoding used for decoding, so each one is
    	/// written in the same big-endian form. Disposing the writer flushes it;
    	/// MemoryStream.ToArray still works after the stream is closed.
    	/// </summary>
    	static Byte[] AvlDataToArray(IEnumerable<AvlData> data) {
			var stream = new MemoryStream();
			using(var writer = new InternalBitWriter(stream))
			foreach (var avlData in data)
			{
				DefaultAvlDataEncoding.Instance.Encode(avlData, writer);
			}
			return stream.ToArray();
		}

        /// <summary>
        /// A sending error or a cancel asks to close on every tick; the close succeeds once both
        /// threads have exited. When no call is pending and the buffer is empty, it shows waiting
        /// while reading continues, otherwise done.
        /// </summary>
        void UpdateSenderProgress()
        {
            if (_errorSending != null)
            {
                SetSendingText(Resources.ImportAvlData_ErrorSending, 0);
                CloseForm();
                return;
            }
            if (_isCanceled)
            {
                SetSendingText(Resources.ImportAvlData_Cancelling, null);
                CloseForm();
                return;
            }
            if (!_isSendingData && _data.Count == 0)
            {
                if(_isReadingData)
                {
                    SetSendingText(Resources.ImportAvlData_WaitingForData, null);
                }
                else
                {
                    SetSendingText(Resources.ImportAvlData_DoneSending, 100);
                }
                return;
            }
            SetSendingText(Resources.ImportAvlData_Sending, GetSenderProgress());
        }

        /// <summary>
        /// After reading ends this is sent over read; for example, 1500 of 3000 gives 50. While
        /// reading, position over records read gives bytes per record, and file length over that
        /// gives an estimated record total. Example: 50000 bytes for 1000 records gives 50, and
        /// 200000 / 50 gives 4000, so 1000 sent gives 25.
        /// </summary>
        Int32 GetSenderProgress()
        {
            if (_isCanceled) return 0;
            if (!_isReadingData) return (int)(((Single)_dataSent / (Single)_dataRead)*100);
            try
            {
                var position = _reader.BaseStream.Position;
                var percent = ((Single)position / (Single)_dataRead);
                var totalLength = _inputStreamLength / percent;
                return (int)((_dataSent / totalLength) * 100);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Both callers pass a non-null exception, so _isSendingData becomes false. The sender
        /// timer then shows the error and closes the form.
        /// </summary>
        void OnErrorSending(Exception ex)
        {
            _isSendingData = ex == null;
            _errorSending = ex;
            if (Log.IsErrorEnabled) Log.Error("Error sending data.", ex);
        }

        /// <summary>
        /// Releases the designer container, which holds the form's components.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; ApplyResources takes sizes and texts from the form's resources. The
        /// timers are enabled here with the default interval, so ticks start once the message loop
        /// runs. ControlBox is off, so the button is the only way to close the form.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(FrmAvlDataImport));
            this.readingProgressBar = new ProgressBar();
            this.button = new DevExpress.XtraEditors.SimpleButton();
            this.readingDataStatusLabel = new Label();
            this.sendingProgressBar = new ProgressBar();
            this.sendingDataStatusLabel = new Label();
            this.updateReaderProgressTimer = new System.Windows.Forms.Timer();
            this.updateSenderProgressTimer = new System.Windows.Forms.Timer();
            this.timer1 = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // 
            // readingProgressBar
            // 
            resources.ApplyResources(this.readingProgressBar, "readingProgressBar");
            this.readingProgressBar.Name = "readingProgressBar";
            this.readingProgressBar.Style = ProgressBarStyle.Marquee;
            // 
            // button
            // 
            resources.ApplyResources(this.button, "button");
            this.button.Name = "button";
            this.button.Click += new EventHandler(this.button_Click);
            // 
            // readingDataStatusLabel
            // 
            resources.ApplyResources(this.readingDataStatusLabel, "readingDataStatusLabel");
            this.readingDataStatusLabel.Name = "readingDataStatusLabel";
            // 
            // sendingProgressBar
            // 
            resources.ApplyResources(this.sendingProgressBar, "sendingProgressBar");
            this.sendingProgressBar.Name = "sendingProgressBar";
            this.sendingProgressBar.Style = ProgressBarStyle.Continuous;
            // 
            // sendingDataStatusLabel
            // 
            resources.ApplyResources(this.sendingDataStatusLabel, "sendingDataStatusLabel");
            this.sendingDataStatusLabel.Name = "sendingDataStatusLabel";
            // 
            // updateReaderProgressTimer
            // 
            this.updateReaderProgressTimer.Enabled = true;
            this.updateReaderProgressTimer.Tick += new EventHandler(this.updateReaderProgressTimer_Tick);
            // 
            // updateSenderProgressTimer
            // 
            this.updateSenderProgressTimer.Enabled = true;
            this.updateSenderProgressTimer.Tick += new EventHandler(this.updateSenderProgressTimer_Tick);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            // 
            // FrmAvlDataImport
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.sendingDataStatusLabel);
            this.Controls.Add(this.sendingProgressBar);
            this.Controls.Add(this.readingDataStatusLabel);
            this.Controls.Add(this.button);
            this.Controls.Add(this.readingProgressBar);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.LookAndFeel.SkinName = "Blue";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "FrmAvlDataImport";
            this.FormClosing += new FormClosingEventHandler(this.FrmAvlDataImport_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.FrmAvlDataImport_FormClosed);
            this.Load += new EventHandler(this.FrmAvlDataImport_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Adapts BinaryReader to IBitReader, with multi-byte integers read big-endian through
        /// Bytes.Swap. Single, Double and Decimal are read without a swap. Bit-level, 7-bit and
        /// string reads throw NotSupportedException. Dispose closes the reader and disposes the
        /// stream.
        /// </summary>
        private sealed class InternalBitReader : IBitReader
        {
            private readonly Stream _stream;
            private readonly BinaryReader _reader;

            public InternalBitReader(Stream stream)
            {
                _stream = stream;
                _reader = new BinaryReader(stream);
            }

            public void Dispose()
            {
                _reader.Close();
                _stream.Dispose();
            }

            public Int32 ReadBit(out Boolean bit)
            {
                throw new NotSupportedException();
            }

            public Int32 ReadBits(out Int64 bits, Int32 count)
            {
                throw new NotSupportedException();
            }

            public Stream BaseStream
            {
                get { return _stream; }
            }

            public void Close()
            {
                _reader.Close();
            }

            public System.Text.Encoding Encoding
            {
                get { return System.Text.Encoding.Default; }
            }

            public Int32 Read()
            {
                return _reader.Read();
            }

            public Int32 Read(Byte[] buffer, Int32 index, Int32 count)
            {
                return _reader.Read(buffer, index, count);
            }

            public Int32 Read(Char[] data, Int32 index, Int32 count)
            {
                return _reader.Read(data, index, count);
            }

            public Int32 Read7BitEncodedInt()
            {
                throw new NotSupportedException();
            }

            public Int32 ReadBigEndian7BitEncodedInt()
            {
                throw new NotSupportedException();
            }

            public Byte ReadByte()
            {
                return _reader.ReadByte();
            }

            public Byte[] ReadBytes(Int32 count)
            {
                return _reader.ReadBytes(count);
            }

            /// <summary>
            /// Returns what BinaryReader.ReadBytes returns, which can be shorter than count at the
            /// end of the stream.
            /// </summary>
            public Byte[] ReadBytesOrThrow(Int32 count)
            {
                return _reader.ReadBytes(count);
            }

            public Boolean ReadBoolean()
            {
                return _reader.ReadBoolean();
            }

            public Decimal ReadDecimal()
            {
                return _reader.ReadDecimal();
            }

            public Double ReadDouble()
            {
                return _reader.ReadDouble();
            }

            /// <summary>
            /// Example: bytes 01 02 read as 0x0201 by BinaryReader; the swap gives 0x0102.
            /// </summary>
            public Int16 ReadInt16()
            {
                return Bytes.Swap(_reader.ReadInt16());
            }

            public Int32 ReadInt32()
            {
                return Bytes.Swap(_reader.ReadInt32());
            }

            public Int64 ReadInt64()
            {
                return Bytes.Swap(_reader.ReadInt64());
            }

            public SByte ReadSByte()
            {
                return _reader.ReadSByte();
            }

            public Single ReadSingle()
            {
                return _reader.ReadSingle();
            }

            public String ReadString()
            {
                throw new NotSupportedException();
            }

            public UInt16 ReadUInt16()
            {
                return Bytes.Swap(_reader.ReadUInt16());
            }

            public UInt32 ReadUInt32()
            {
                return Bytes.Swap(_reader.ReadUInt32());
            }

            public UInt64 ReadUInt64()
            {
                return Bytes.Swap(_reader.ReadUInt64());
            }

            /// <summary>
            /// Seeks the underlying stream directly, bypassing the reader.
            /// </summary>
            public void Seek(Int32 offset, SeekOrigin origin)
            {
                _reader.BaseStream.Seek(offset, origin);
            }
        }

        /// <summary>
        /// Write-side counterpart of InternalBitReader: integers are written big-endian through
        /// Bytes.Swap. Floating-point, char, decimal and string writes throw NotSupportedException.
        /// Dispose closes the writer and disposes the stream.
        /// </summary>
        private sealed class InternalBitWriter : IBitWriter
        {
            private readonly Stream _stream;
            private readonly BinaryWriter _writer;

            public InternalBitWriter(Stream stream)
            {
                _stream = stream;
                _writer = new BinaryWriter(_stream);
            }

            public void Dispose()
            {
                _writer.Close();
                _stream.Dispose();
            }

            public void WriteBit(Boolean bit)
            {
                throw new NotSupportedException();
            }

            public void WriteBits(Byte value, Int32 count)
            {
                throw new NotSupportedException();
            }

            public Stream BaseStream
            {
                get { return _stream; }
            }

            public void Close()
            {
                _writer.Close();
            }

            public System.Text.Encoding Encoding
            {
                get { throw new NotSupportedException(); }
            }

            public void Flush()
            {
                _writer.Flush();
            }

            public void Seek(Int32 offset, SeekOrigin origin)
            {
                _writer.Seek(offset, origin);
            }

            public void Write(Byte value)
            {
                _writer.Write(value);
            }

            public void Write(Byte[] value)
            {
                _writer.Write(value);
            }

            public void Write(Byte[] value, Int32 offset, Int32 count)
            {
                _writer.Write(value, offset, count);
            }

            public void Write(Boolean value)
            {
                _writer.Write(value);
            }

            public void Write(Char value)
            {
                throw new NotSupportedException();
            }

            public void Write(Char[] value)
            {
                throw new NotSupportedException();
            }

            public void Write(Decimal value)
            {
                throw new NotSupportedException();
            }

            public void Write(Double value)
            {
                throw new NotSupportedException();
            }

            public void Write(Int16 value)
            {
                _writer.Write(Bytes.Swap(value));
            }

            public void Write(Int32 value)
            {
                _writer.Write(Bytes.Swap(value));
            }

            public void Write(Int64 value)
            {
                _writer.Write(Bytes.Swap(value));
            }

            public void Write(SByte value)
            {
                _writer.Write(value);
            }

            public void Write(Single value)
            {
                throw new NotSupportedException();
            }

            public void Write(String value)
            {
                throw new NotSupportedException();
            }

            public void Write(UInt16 value)
            {
                _writer.Write(Bytes.Swap(value));
            }

            public void Write(UInt32 value)
            {
                _writer.Write(Bytes.Swap(value));
            }

            public void Write(UInt64 value)
            {
                _writer.Write(Bytes.Swap(value));
            }

            public void Write7BitEncodedInt(Int32 value)
            {
                throw new NotSupportedException();
            }
        }
        
        /// <summary>
        /// Reverses byte order by masking out each byte and shifting it to the mirrored position.
        /// The 0xff mask after each right shift drops the sign bits that an arithmetic shift adds
        /// to negative values.
        /// </summary>
        private static class Bytes
        {
            public static Int16 Swap(Int16 value)
            {
                return (Int16)((((value >> 8) & 0xffu)) | (((value & 0xffu)) << 8));
            }
            public static UInt16 Swap(UInt16 value)
            {
                return (UInt16)((((value >> 8) & 0xffu)) | (((value & 0xffu)) << 8));
            }
            /// <summary>
            /// Example: 0x11223344 becomes 0x44332211.
            /// </summary>
            public static Int32 Swap(Int32 value)
            {
                return (Int32)(
                   (((value >> 24) & 0xffu)) |
                   (((value >> 16) & 0xffu) << 8) |
                   (((value >> 8) & 0xffu) << 16) |
                   (((value & 0xffu)) << 24));
            }
            public static UInt32 Swap(UInt32 value)
            {
                return (UInt32)(
                   (((value >> 24) & 0xffu)) |
                   (((value >> 16) & 0xffu) << 8) |
                   (((value >> 8) & 0xffu) << 16) |
                   (((value & 0xffu)) << 24));
            }
            /// <summary>
            /// Same mirroring over eight bytes; byte 0 moves to byte 7 and so on.
            /// </summary>
            public static Int64 Swap(Int64 value)
            {
                return (Int64)
                (
                   (((value >> 56) & 0xffu)) |
                   (((value >> 48) & 0xffu) << 8) |
                   (((value >> 40) & 0xffu) << 16) |
                   (((value >> 32) & 0xffu) << 24) |
                   (((value >> 24) & 0xffu) << 32) |
                   (((value >> 16) & 0xffu) << 40) |
                   (((value >> 8) & 0xffu) << 48) |
                   (((value & 0xffu)) << 56)
                );
            }
            public static UInt64 Swap(UInt64 value)
            {
                return (UInt64)(
                   (((value >> 56) & 0xffu)) |
                   (((value >> 48) & 0xffu) << 8) |
                   (((value >> 40) & 0xffu) << 16) |
                   (((value >> 32) & 0xffu) << 24) |
                   (((value >> 24) & 0xffu) << 32) |
                   (((value >> 16) & 0xffu) << 40) |
                   (((value >> 8) & 0xffu) << 48) |
                   (((value & 0xffu)) << 56)
                );
            }
        }

        /// <summary>
        /// Token passed to each import call and returned in its completion args. Equality uses both
        /// ids while the hash uses only the id, which stays consistent because equal states share
        /// an id. List Contains and Remove rely on Equals.
        /// </summary>
        private sealed class UserState : IEquatable<UserState>
        {
            private readonly Guid _sessionId;
            private readonly Guid _id;
            private readonly Int32 _dataCount;

            /// <summary>
            /// Each batch gets a fresh id, so two batches of the same session never compare equal.
            /// </summary>
            public UserState(Guid sessionId, Int32 dataCount) : this(sessionId, Guid.NewGuid(), dataCount)
            {
            }

            private UserState(Guid sessionId, Guid id, Int32 dataCount)
            {
                _sessionId = sessionId;
                _id = id;
                _dataCount = dataCount;
            }

            public Guid SessionId
            {
                get { return _sessionId; }
            }

            public Guid Id
            {
                get { return _id; }
            }

            /// <summary>
            /// Size of the batch, added to the sent count when the call succeeds.
            /// </summary>
            public Int32 DataCount
            {
                get { return _dataCount; }
            }

            public override Int32 GetHashCode()
            {
                return _id.GetHashCode();
            }

            public override Boolean Equals(Object obj)
            {
                return obj is UserState && Equals((UserState) obj);
            }

            public Boolean Equals(UserState other)
            {
                if (ReferenceEquals(this, other))
                {
                    return true;
                }
                if (ReferenceEquals(other, null))
                {
                    return false;
                }
                return _id.Equals(other._id) && _sessionId.Equals(other._sessionId);
            }
        }
    }
}
