/*
 * Plugs the Display into the host through ClientPluginBase. The host reads Name, Description,
 * Interface and Menu, and each of these checks for disposal first; Lock and Unlock go through
 * Interface. The interface and the menu are built on first read and then kept, so later reads,
 * Lock, Unlock and the options handler all work on one DisplayPlugin_Interface. Disposing the
 * plugin disposes that interface.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace lornelix.Plugins.Display
{
    /// <summary>
    /// The Display plugin: its interface shows the pages of the layout, its menu adds the
    /// Display options to the host's Tools menu.
    /// </summary>
    public class DisplayPlugin : ClientPluginBase
    {
        #region *** Constants ***

        private const string DisplayPluginName = "Display";
        private const string DisplayPluginDescription = "Display for deSide";

        #endregion

        #region *** Fields ***

        /// <summary>
        /// Public and static, so other classes of the plugin, such as the date checker, test its
        /// levels before they write trace output.
        /// </summary>
        public static TraceSwitch DisplayPluginTraceSwitch = new TraceSwitch("DisplayPluginTraceSwitch", "Display plugin");

        /// <summary>
        /// Null until Interface is first read, so DisposeManagedResources disposes it only if it
        /// was made.
        /// </summary>
        private DisplayPlugin_Interface _Interface;
        private Menu _Menu;

        #endregion

        #region *** Overrides ***

        public override string Name
        {
            get
            {
                base.CheckDisposed();
                return DisplayPluginName;
            }
        }

        public override string Description
        {
            get
            {
                base.CheckDisposed();
                return DisplayPluginDescription;
            }
        }

        public override UserControl Interface
        {
            get
            {
                base.CheckDisposed();

                // Created on first use, from the layout that the interface fetches itself.
                if (_Interface == null)
                {
                    _Interface = new DisplayPlugin_Interface(null);
                }
                return _Interface;
            }
        }

        /// <summary>
        /// A Tools menu (merged into the host's Tools menu) with the Display options.
        /// </summary>
        public override Menu Menu
        {
            get
            {
                base.CheckDisposed();

                if (_Menu == null)
                {
                    MenuItem optionsItem = new MenuItem("&Display Options...", new EventHandler(optionsItem_Click));
                    MenuItem toolsItem = new MenuItem("&Tools", new MenuItem[] { optionsItem });
                    // MergeItems puts this item's children into a Tools item the host already has,
                    // instead of adding a second Tools entry.
                    toolsItem.MergeType = MenuMerge.MergeItems;
                    _Menu = new MainMenu(new MenuItem[] { toolsItem });
                }
                return _Menu;
            }
        }

        /// <summary>
        /// Reading Interface here means that locking before first use creates the interface.
        /// </summary>
        public override void Lock()
        {
            ((DisplayPlugin_Interface)Interface).LockDisplay(true);
        }

        public override void Unlock()
        {
            ((DisplayPlugin_Interface)Interface).LockDisplay(false);
        }

        protected override void DisposeManagedResources()
        {
            if (_Interface != null)
            {
                _Interface.Dispose();
            }
            base.DisposeManagedResources();
        }

        #endregion

        #region *** Event Handlers ***

        private void optionsItem_Click(object sender, EventArgs e)
        {
            // Reads the property, not the field, so the options also work before the display has
            // been shown.
            DisplayPlugin_Interface displayInterface = (DisplayPlugin_Interface)Interface;
            try
            {
                // One interface serves as all three managers. The using block disposes the dialog
                // after it closes, whichever button closed it.
                using (DisplayPluginOptions options = new DisplayPluginOptions(displayInterface, displayInterface, displayInterface, displayInterface.GetDefaultChartSettings()))
                {
                    options.ShowDialog(displayInterface);
                }
            }
            catch (Exception ex)
            {
                // Failures raised out of building or showing the dialog go to the host as a plugin
                // error instead of escaping the menu handler.
                OnClientPluginError(new ClientPluginErrorEventArgs(ex));
            }
        }

        #endregion
    }
}
