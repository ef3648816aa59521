/*
 * HRESULT status codes as signed ints for COM interop returns.
 */
namespace LogViewer {
    public class NativeMethods {
        public const int S_OK = 0x00000000;
        public const int S_FALSE = 0x00000001;
        public const int E_NOTIMPL = unchecked((int)0x80004001);
    }
}
