namespace DalleVex.Core.Services
{
    /// <summary>
    /// Whether the program has met a fatal error: once set, the idle work and the add-ins' closing
    /// notice stop, so nothing runs on a state that can no longer be trusted while the error is shown.
    /// </summary>
    public static class ErrorState
    {
        private static volatile bool _inErrorState;

        public static bool InErrorState
        {
            get { return _inErrorState; }
        }

        public static void SetErrorState()
        {
            _inErrorState = true;
        }
    }
}
