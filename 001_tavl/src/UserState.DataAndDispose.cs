namespace tavl
{
    public sealed partial class UserState
    {
        private readonly UserStateData _data = new UserStateData();

        /// <summary>How the operation ended, for the main window's list of operations.</summary>
        public UserStateData Data
        {
            get { return _data; }
        }

        /// <summary>Ends the operation: the main window no longer lists it as running.</summary>
        public void Dispose()
        {
            _stopwatch.Stop();
            if (MainForm.Instance != null)
            {
                MainForm.Instance.RemoveAsyncOperation(this);
            }
        }
    }

    /// <summary>The outcome of an asynchronous operation.</summary>
    public sealed class UserStateData
    {
        public object Tag { get; set; }

        public string ErrorMessage { get; set; }
    }
}
