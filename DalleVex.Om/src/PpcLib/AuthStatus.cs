namespace DalleVex.Om.PpcLib
{
    /// <summary>The licence status that completing the connection found: valid or not, and what to tell the user.</summary>
    public class AuthStatus
    {
        public AuthStatus(string message, bool isLicenseValid)
        {
            Message = message ?? string.Empty;
            IsLicenseValid = isLicenseValid;
        }

        public string Message { get; }
        public bool IsLicenseValid { get; }
    }
}
