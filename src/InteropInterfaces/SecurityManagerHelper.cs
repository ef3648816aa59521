/*
 * Defines URL moniker failure codes as signed HRESULTs and URL policy values as unsigned flags,
 * both for comparing against or returning from the security manager's native calls.
 */
namespace LogViewer.InteropInterfaces
{
    /// <summary>
    /// Each entry casts a hex literal above int.MaxValue with unchecked, which reinterprets its
    /// bits as a negative int. For example, 0x800C0002 is 2148270082 as a uint and becomes
    /// -2146697214, which matches what a PreserveSig method returns.
    /// </summary>
    public enum URLMonikerErrorCodes : int
    {
        //These are error code values for the URLMoniker
        INET_E_INVALID_URL = unchecked((int)0x800C0002),
        INET_E_NO_SESSION = unchecked((int)0x800C0003),
        INET_E_CANNOT_CONNECT = unchecked((int)0x800C0004),
        INET_E_RESOURCE_NOT_FOUND = unchecked((int)0x800C0005),
        INET_E_OBJECT_NOT_FOUND = unchecked((int)0x800C0006),
        INET_E_DATA_NOT_AVAILABLE = unchecked((int)0x800C0007),
        INET_E_DOWNLOAD_FAILURE = unchecked((int)0x800C0008),
        INET_E_AUTHENTICATION_REQUIRED = unchecked((int)0x800C0009),
        INET_E_NO_VALID_MEDIA = unchecked((int)0x800C000A),
        INET_E_CONNECTION_TIMEOUT = unchecked((int)0x800C000B),
        /// <summary>
        /// A host security manager can return this code to have the URL moniker apply its own
        /// default handling for the request.
        /// </summary>
        INET_E_DEFAULT_ACTION = unchecked((int)0x800C0011),
        INET_E_INVALID_REQUEST = unchecked((int)0x800C000C),
        INET_E_UNKNOWN_PROTOCOL = unchecked((int)0x800C000D),
        INET_E_QUERYOPTION_UNKNOWN = unchecked((int)0x800C0013),
        INET_E_SECURITY_PROBLEM = unchecked((int)0x800C000E),
        INET_E_CANNOT_LOAD_DATA = unchecked((int)0x800C000F),
        INET_E_CANNOT_INSTANTIATE_OBJECT = unchecked((int)0x800C0010),
        INET_E_REDIRECT_FAILED = unchecked((int)0x800C0014),
        INET_E_REDIRECT_TO_DIR = unchecked((int)0x800C0015),

        INET_E_CANNOT_LOCK_REQUEST = unchecked((int)0x800C0016),
        INET_E_USE_EXTEND_BINDING = unchecked((int)0x800C0017),
        INET_E_TERMINATED_BIND = unchecked((int)0x800C0018),
        /// <summary>
        /// An alias with the same value as INET_E_INVALID_URL, so converting that value back to
        /// text may yield either name.
        /// </summary>
        INET_E_ERROR_FIRST = INET_E_INVALID_URL,
        INET_E_CODE_DOWNLOAD_DECLINED = unchecked((int)0x800C0100),
        INET_E_RESULT_DISPATCHED = unchecked((int)0x800C0200),
        INET_E_CANNOT_REPLACE_SFP_FILE = unchecked((int)0x800C0300),
    }

    /// <summary>
    /// Several groups share values: ALLOW, CREDENTIALS_SILENT_LOGON_OK, AUTHENTICATE_CLEARTEXT_OK
    /// and JAVA_PROHIBIT are all 0. A value therefore only has meaning when read against the action
    /// that produced it, and ToString cannot tell these names apart.
    /// </summary>
    public enum URLPOLICY : uint
    {
        ALLOW = 0x00000000,
        QUERY = 0x00000001,
        DISALLOW = 0x00000003,
        ACTIVEX_CHECK_LIST = 0x00010000,
        CREDENTIALS_SILENT_LOGON_OK = 0x00000000,
        CREDENTIALS_MUST_PROMPT_USER = 0x00010000,
        CREDENTIALS_CONDITIONAL_PROMPT = 0x00020000,
        CREDENTIALS_ANONYMOUS_ONLY = 0x00030000,
        AUTHENTICATE_CLEARTEXT_OK = 0x00000000,
        AUTHENTICATE_CHALLENGE_RESPONSE = 0x00010000,
        AUTHENTICATE_MUTUAL_ONLY = 0x00030000,
        JAVA_PROHIBIT = 0x00000000,
        JAVA_HIGH = 0x00010000,
        JAVA_MEDIUM = 0x00020000,
        JAVA_LOW = 0x00030000,
        JAVA_CUSTOM = 0x00800000,
        CHANNEL_SOFTDIST_PROHIBIT = 0x00010000,
        CHANNEL_SOFTDIST_PRECACHE = 0x00020000,
        CHANNEL_SOFTDIST_AUTOINSTALL = 0x00030000
    }
}
