// Stand-in for the SHDocVw interop assembly, which no package registry serves: a COM import of the
// browser's own IWebBrowser2 dispatch interface, so the cast of QueryService's answer works on
// Windows, with the one method and the enum values the print preview uses.
using System.Runtime.InteropServices;

namespace SHDocVw {
    public enum OLECMDID {
        OLECMDID_PRINTPREVIEW = 7
    }

    public enum OLECMDEXECOPT {
        OLECMDEXECOPT_DONTPROMPTUSER = 2
    }

    [ComImport, Guid("D30C1661-CDAF-11D0-8A3E-00C04FC9E26E"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IWebBrowser2 {
        [DispId(502)]
        void ExecWB(OLECMDID cmdID, OLECMDEXECOPT cmdexecopt, ref object pvaIn, ref object pvaOut);
    }
}
