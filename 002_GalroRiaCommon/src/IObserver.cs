/*
 * Observer notified with a configuration's components and program files, with a single component,
 * or with no arguments.
 */
using System.Collections.Generic;

namespace GalroRia.Common
{
    public interface IObserver
    {
        void Update(string systemConfigurationName ,List<IComponent> lstComponents, List<string> progrmaFiles);
        void UpdateData();
        void Update(IComponent component);
    }
}
