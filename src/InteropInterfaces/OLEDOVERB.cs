/*
 * Names OLE verb codes as ints, mostly zero or negative, to cast for the verb argument of
 * IOleObject.DoVerb.
 */
using ComTypes = System.Runtime.InteropServices.ComTypes;

namespace LogViewer.InteropInterfaces
{
    public enum OLEDOVERB
    {
        OLEIVERB_DISCARDUNDOSTATE = -6,
        OLEIVERB_HIDE = -3,
        OLEIVERB_INPLACEACTIVATE = -5,
        OLECLOSE_NOSAVE = 1,
        OLEIVERB_OPEN = -2,
        OLEIVERB_PRIMARY = 0,
        OLEIVERB_PROPERTIES = -7,
        OLEIVERB_SHOW = -1,
        OLEIVERB_UIACTIVATE = -4,
    }
}
