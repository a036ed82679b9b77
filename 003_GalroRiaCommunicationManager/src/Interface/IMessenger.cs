/*
 * Declares an internal contract for sending a window message by handle, message ID and two pointer
 * parameters.
 */
using System;

namespace GalroRia.CommunicationManager.Interface
{
    interface IMessenger
    {
        void SendMsg(IntPtr Hwnd, UInt32 MessageID, IntPtr wParam, IntPtr lParam);

        void SendMsgTimeOut(IntPtr Hwnd, UInt32 MessageID, IntPtr wParam, IntPtr lParam);
    }
}
