/*
 * Hands UI updates to a thread-pool thread: StartThread stores the state and signals the event,
 * and the wait registered by Activate passes that state to UIManager.UpdateUI.
 */
using System.IO.Ports;
using System.Threading;
using System.Drawing.Imaging;

namespace GalroRia
{
    public static class UIManagement
    {

        public static System.Threading.AutoResetEvent autoResetEvent = new AutoResetEvent(false);
        public static System.Threading.RegisteredWaitHandle registeredWaitHandle = null;

        public static Application_State currentApplicationState;

        public static void Activate()
        {
            // Timeout -1 never expires and executeOnlyOnce false keeps the wait registered, so the
            // callback runs after every signal.
            registeredWaitHandle = System.Threading.ThreadPool.RegisterWaitForSingleObject(autoResetEvent,
                                                                                          new System.Threading.WaitOrTimerCallback(UpdateUI),
                                                                                          "SomeState", -1, false);
        }


        public static void UpdateUI(object state, bool timeout)
        {
            UIManager.UpdateUI(currentApplicationState);
        }


        public static void StartThread(Application_State applicationState)
        {
            currentApplicationState = applicationState;
            // Sets made before the callback wakes merge into one run, which reads the latest
            // state.
            autoResetEvent.Set();
        }
    }
}
