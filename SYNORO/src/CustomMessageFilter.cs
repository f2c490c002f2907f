using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace SYNORO
{
    /*
     * This class helps to suppress click events for the beta popup.  Not actually 
     * used in the application since we have our own custom modal dialog none of the 
     * parent buttons are ever visible.
     * 
     * */
    class CustomMessageFilter : IMessageFilter
    {
        private Form _onlyReceiver;
        
        public CustomMessageFilter(Form onlyReceiver)
        {
            _onlyReceiver = onlyReceiver;
        }

        public bool PreFilterMessage(ref Message m)
        {
            // Returning true swallows a message. Timer messages are always swallowed, and paint is
            // always let through.
            if (m.Msg == 0x0113) // WM_TIMER
            {
                return true;
            }

            if (m.Msg == 0x000F) // WM_PAINT
            {
                return false;
            }
            
            Control c = Control.FromHandle(m.HWnd);
            // Messages for controls on the receiving form pass; everything else is swallowed.
            bool isForThisForm = c != null && c.FindForm() == _onlyReceiver;
            if (isForThisForm)
            {
                Trace.WriteLine(String.Format("Filter message 0x{0:X4} Hwnd {1}, {2}, {3}, {4}", m.Msg, m.HWnd, c.GetType(), _onlyReceiver.Handle, isForThisForm));
                return false;
            }
            
            // return true to filter all keyboard and oustide mouse events.
            return true;
        }
    }
}
