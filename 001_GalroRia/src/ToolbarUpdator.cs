/*
 * Enables and disables the main toolbar's buttons according to the application state. Init
 * registers the instance with UIManager. The Bar-based UpdateUI stores the toolbar and state in
 * fields and runs UpdateMainToolbar on the toolbar's UI thread, which looks each button up by name
 * inside tbContainer1, tbContainer2 or tbContainer3 and sets it per state. The RibbonControl
 * overload, which UIManager broadcasts to its observers, has an empty body, so those broadcasts
 * leave this toolbar unchanged.
 */
using DevComponents.DotNetBar;
using GalroRia.Common.Enums;

namespace GalroRia
{
    public class ToolbarUpdator : IUpdator
    {
        /// <summary>
        /// The toolbar and state are kept in fields so the parameterless delegate queued through
        /// BeginInvoke can read them; a newer UpdateUI before the queued call runs replaces both.
        /// </summary>
        private Bar toolbar;
        private Application_State applicationState;
        public ToolbarUpdator()
        {
        }

        /// <summary>
        /// 向UIManager类注册观察者
        /// </summary>
        public void Init()
        {
            try
            {
                // Calling Init again adds the same instance a second time, since a List accepts
                // repeated entries.
                UIManager.ObserverList.Add(this);
            }
            catch
            {
            }
        }

        #region IUpdator 成员

        /// <summary>
        /// 当应用程序状态改变后更新UI
        /// </summary>
        /// <param name="mainMenubar"></param>
        /// <param name="mainToolbar"></param>
        /// <param name="mainApplicationState"></param>
        public void UpdateUI(Bar mainMenubar, Bar mainToolbar, Application_State mainApplicationState)
        {
            try
            {
                toolbar = mainToolbar;
                applicationState = mainApplicationState;
                // BeginInvoke queues the update on the toolbar's owning thread and returns at
                // once; when already on that thread, the update runs directly.
                if (toolbar.InvokeRequired)
                    toolbar.BeginInvoke(new UpdateToolbar(UpdateMainToolbar));
                else
                    UpdateMainToolbar();

            }
            catch
            {
            }
        }

        private delegate void UpdateToolbar();

        #endregion

        #region Private Methods

        /// <summary>
        /// 更新主工具条UI状态
        /// </summary>
        void UpdateMainToolbar()
        {
            try
            {
                // A state that is not listed leaves every button as it was. Any exception while
                // setting buttons is discarded, so the buttons after the failing line keep their
                // previous state.
                switch (applicationState)
                {
                    case Application_State.NewSystemConfiguration:
                        toolbar.Items["tbContainer1"].SubItems["tbBtnNew"].Enabled = true;
                        toolbar.Items["tbContainer1"].SubItems["tbBtnOpen"].Enabled = true;
                        toolbar.Items["tbContainer1"].SubItems["tbBtnSave"].Enabled = true;
                        toolbar.Items["tbContainer1"].SubItems["tbBtnPrint"].Enabled = true;
                        toolbar.Items["tbContainer3"].SubItems["tbBtnBom"].Enabled  = true;
                        toolbar.Items["tbContainer3"].SubItems["tbBtnShowConnection"].Enabled = false;
                        toolbar.Items["tbContainer2"].SubItems["tbBtnGridSetting"].Enabled = true;

                        toolbar.Items["tbContainer2"].SubItems["tbBtnZoom"].Enabled = true;
                        break;
                    case Application_State.ClosedSystemConfiguration:
                        toolbar.Items["tbContainer1"].SubItems["tbBtnNew"].Enabled  = true;
                        toolbar.Items["tbContainer1"].SubItems["tbBtnOpen"].Enabled = true;
                        // After closing, only New and Open remain enabled.
                        toolbar.Items["tbContainer1"].SubItems["tbBtnSave"].Enabled = false;
                        toolbar.Items["tbContainer1"].SubItems["tbBtnPrint"].Enabled = false;
                        toolbar.Items["tbContainer3"].SubItems["tbBtnBom"].Enabled = false ;
                        toolbar.Items["tbContainer3"].SubItems["tbBtnShowConnection"].Enabled = false;
                        toolbar.Items["tbContainer2"].SubItems["tbBtnGridSetting"].Enabled = false;

                        toolbar.Items["tbContainer2"].SubItems["tbBtnZoom"].Enabled = false;
                        break;
                    case Application_State.SystemConfigurationWindowSelected:
                        toolbar.Items["tbContainer1"].SubItems["tbBtnNew"].Enabled  = true;
                        toolbar.Items["tbContainer1"].SubItems["tbBtnOpen"].Enabled = true;
                        // Save follows the active document's mode and is enabled only for
                        // Mode.Window.
                        toolbar.Items["tbContainer1"].SubItems["tbBtnSave"].Enabled = GalroRia.Data.DocumentManager.GetInstance().ActiveDocument.Mode == Mode.Window;
                        toolbar.Items["tbContainer1"].SubItems["tbBtnPrint"].Enabled = true;
                        toolbar.Items["tbContainer3"].SubItems["tbBtnBom"].Enabled = true;
                        toolbar.Items["tbContainer3"].SubItems["tbBtnShowConnection"].Enabled = false ;
                        toolbar.Items["tbContainer2"].SubItems["tbBtnGridSetting"].Enabled = true;

                        toolbar.Items["tbContainer2"].SubItems["tbBtnZoom"].Enabled  = true;
                        break;
                    case Application_State.ProgramFileManagerWindowSelected:
                        toolbar.Items["tbContainer1"].SubItems["tbBtnNew"].Enabled = true;
                        toolbar.Items["tbContainer1"].SubItems["tbBtnOpen"].Enabled = true;
                        toolbar.Items["tbContainer1"].SubItems["tbBtnSave"].Enabled = GalroRia.Data.DocumentManager.GetInstance().ActiveDocument.Mode == Mode.Window;
                        // In the program file manager, print, grid and zoom are disabled, while
                        // save still follows the document mode.
                        toolbar.Items["tbContainer1"].SubItems["tbBtnPrint"].Enabled = false;
                        toolbar.Items["tbContainer3"].SubItems["tbBtnBom"].Enabled = true;
                        toolbar.Items["tbContainer3"].SubItems["tbBtnShowConnection"].Enabled = false ;
                        toolbar.Items["tbContainer2"].SubItems["tbBtnGridSetting"].Enabled = false;

                        toolbar.Items["tbContainer2"].SubItems["tbBtnZoom"].Enabled = false;
                        break;
                    case Application_State.ErrorListWindowSelected:
                        toolbar.Items["tbContainer1"].SubItems["tbBtnNew"].Enabled = true;
                        toolbar.Items["tbContainer1"].SubItems["tbBtnOpen"].Enabled = true;
                        toolbar.Items["tbContainer1"].SubItems["tbBtnSave"].Enabled = false;
                        toolbar.Items["tbContainer1"].SubItems["tbBtnPrint"].Enabled = false;
                        toolbar.Items["tbContainer3"].SubItems["tbBtnBom"].Enabled = true;
                        toolbar.Items["tbContainer3"].SubItems["tbBtnShowConnection"].Enabled = false ;
                        toolbar.Items["tbContainer2"].SubItems["tbBtnGridSetting"].Enabled = false;

                        toolbar.Items["tbContainer2"].SubItems["tbBtnZoom"].Enabled = false;
                        break;
                    case Application_State.ComponentListWindowSelected:
                        // The component list is the only state that disables New and Open.
                        toolbar.Items["tbContainer1"].SubItems["tbBtnNew"].Enabled = false;
                        toolbar.Items["tbContainer1"].SubItems["tbBtnOpen"].Enabled = false;
                        toolbar.Items["tbContainer1"].SubItems["tbBtnSave"].Enabled = false;
                        toolbar.Items["tbContainer1"].SubItems["tbBtnPrint"].Enabled = false;
                        toolbar.Items["tbContainer3"].SubItems["tbBtnBom"].Enabled = true;
                        toolbar.Items["tbContainer3"].SubItems["tbBtnShowConnection"].Enabled = false ;
                        toolbar.Items["tbContainer2"].SubItems["tbBtnGridSetting"].Enabled = false;

                        toolbar.Items["tbContainer2"].SubItems["tbBtnZoom"].Enabled = false;
                        break;
                    // Only this state can enable the connection button, and only for a cable
                    // component. tbBtnGridSetting is not set here and keeps its previous value.
                    case Application_State.ComponentSelectedInSystemConfiguration:
                        toolbar.Items["tbContainer1"].SubItems["tbBtnNew"].Enabled  = true;
                        toolbar.Items["tbContainer1"].SubItems["tbBtnOpen"].Enabled = true;
                        toolbar.Items["tbContainer3"].SubItems["tbBtnBom"].Enabled = true;
                        toolbar.Items["tbContainer1"].SubItems["tbBtnSave"].Enabled = GalroRia.Data.DocumentManager.GetInstance().ActiveDocument.Mode == Mode.Window;
                        toolbar.Items["tbContainer1"].SubItems["tbBtnPrint"].Enabled = true;
                        toolbar.Items["tbContainer3"].SubItems["tbBtnShowConnection"].Enabled = GalroRia.WCFManager.GetInstance().CheckIfCableComponent();

                        toolbar.Items["tbContainer2"].SubItems["tbBtnZoom"].Enabled  = true;
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 配置工具条放大镜菜单状态
        /// </summary>
        /// <param name="toolbar"></param>
        /// <param name="enabled"></param>
        private void ConfigureToolbarZoomDropdown(Bar toolbar, bool enabled)
        {
            // Addresses tbBtnZoom directly in the bar's Items, together with its five zoom-level
            // sub-items, and gives all of them the same flag. An exception from any lookup is
            // discarded and stops the remaining assignments.
            try
            {
                toolbar.Items["tbBtnZoom"].Enabled = enabled;
                toolbar.Items["tbBtnZoom"].SubItems["tbBtnZoom50"].Enabled = enabled;
                toolbar.Items["tbBtnZoom"].SubItems["tbBtnZoom75"].Enabled = enabled;
                toolbar.Items["tbBtnZoom"].SubItems["tbBtnZoom100"].Enabled = enabled;
                toolbar.Items["tbBtnZoom"].SubItems["tbBtnZoom150"].Enabled = enabled;
                toolbar.Items["tbBtnZoom"].SubItems["tbBtnZoom200"].Enabled = enabled;
            }
            catch
            {
            }
        }

        public void UpdateUI(RibbonControl ribbonControl, Bar statusBar, Application_State applicationState)
        {

        }

        #endregion
    }
}
