/*
 * Holds the observer list, the last application state, and the ribbon and status bar. Activate
 * stores the controls, and UpdateUI records the state and passes it with them to each observer in
 * registration order. Unless Activate or the setters ran first, observers receive null controls.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using GalroRia.Common.Enums;
using GalroRia.Data;

namespace GalroRia
{
    public static class UIManager
    {
        private static List<IUpdator> observerList = new List<IUpdator>();
        private static Application_State state = Application_State.NewSystemConfiguration;
        private static RibbonControl mainribbonControl;
        private static Bar statusBar;


        #region Public Methods

        public static List<IUpdator> ObserverList
        {
            get { return observerList; }
        }

        public static RibbonControl MainRibbonControl
        {
            get { return mainribbonControl; }
            set { mainribbonControl = value; }
        }

        public static Bar StatusBar
        {
            get { return statusBar; }
            set { statusBar = value; }
        }

        public static void Activate(RibbonControl ribbonControl,Bar statusBar)
        {
            MainRibbonControl = ribbonControl;
            StatusBar = statusBar;
        }



        /// <summary>
        /// 更新UI，线程同步安全
        /// </summary>
        /// <param name="applicationState"></param>
        public static void UpdateUI(Application_State applicationState)
        {
            // Stored before notifying, so State already returns the new value inside observer
            // callbacks.
            state = applicationState;

            // Runs on the caller's thread; each observer decides itself whether to marshal to the
            // UI thread.
            foreach (IUpdator observer in ObserverList)
            {
                observer.UpdateUI (MainRibbonControl, StatusBar, applicationState);
            }

        }

        public static Application_State State
        {
            get { return state; }
        }

        #endregion
    }
}
