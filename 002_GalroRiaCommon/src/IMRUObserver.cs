/*
 * Observer handed the recent-items list as a non-generic Stack.
 */
using System.Collections;

namespace GalroRia.Common
{
    public interface IMRUObserver
    {
        void UpdateMRUMenu(Stack lstMRU);
    }
}
