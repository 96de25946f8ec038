/*
 * Plugs the analysis screen into the client host. It returns a fixed name, description and sort
 * key, builds one AnalysisInterface and one MainMenu on first use, and passes Lock and Unlock
 * through to the interface's display lock. Construction loads AnalysisSettings, subscribes to the
 * data access manager's connection-string and status events, and runs an immediate availability
 * refresh. Two data sources control availability: the one keyed AEMOID enables or disables the
 * whole interface, and the one keyed LOADPROFILESID does the same for the curtailment summary tab
 * alone. Disposal stores the current tab's text as the selected analyser, saves settings, detaches
 * both handlers and disposes the interface.
 */
using System;
using System.Windows.Forms;
using lornelix.Data.DatabaseAccess;
using lornelix.Data.DatabaseAccess.EventArgs;

namespace lornelix.Plugins.Analysis
{
    public class AnalysisPlugin : ClientPluginBase
    {
        #region *** Constants ***

        /// <summary>
        /// Fixed values returned unchanged by Name, Description and SortKey.
        /// </summary>
        private const string AnalysisPluginName = "Analysis";
        private const string AnalysisPluginDescription = "Analysis for deSide";
        private const string AnalysisPluginSortKey = "B";

        /// <summary>
        /// Used both as keys into DataAccessManager.DataSources and as the IDs matched against
        /// e.DataSource.ID, so any change must keep both uses in line with the host's data source
        /// IDs.
        /// </summary>
        private const string AEMOID = "AEMO Database Connection";
        private const string LOADPROFILESID = "deSide Settings Database Connection";

        /// <summary>
        /// Tab name passed to ToggleEnabled so that only this tab follows the LOADPROFILESID data
        /// source.
        /// </summary>
        private const string CURTAILMENTTAB = "Curtailment Summary";

        #endregion

        #region *** Fields ***

        /// <summary>
        /// Created on the first read of Interface; Lock, Unlock and disposal work on this field
        /// directly.
        /// </summary>
        private AnalysisInterface _Interface;
        private Menu _Menu;


        #endregion

        #region *** Methods ***

        #region *** Constructors ***

        public AnalysisPlugin ()
        {
            AnalysisSettings.Load ();
            ConnectGUIToDatabaseSettings ();
        }

        #endregion

        #region *** Publics ***

        #region *** Overridables ***

        #endregion

        #region *** Overrides ***

        public override string Name
        {
            get
            {
                base.CheckDisposed ();
                return AnalysisPluginName;
            }
        }

        public override string Description
        {
            get
            {
                base.CheckDisposed ();
                return AnalysisPluginDescription;
            }
        }

        public override string SortKey
        {
            get
            {
                base.CheckDisposed ();
                return AnalysisPluginSortKey;
            }
        }

        public override UserControl Interface
        {
            get
            {
                base.CheckDisposed ();

                // The first reader builds the control, which may be forceGUIAvailabilityRefresh
                // during construction, and every later read returns that same instance.
                if ( _Interface == null )
                {
                    _Interface = new AnalysisInterface ();
                }
                return _Interface;
            }
        }

        public override Menu Menu
        {
            get
            {
                base.CheckDisposed ();

                // Same create-on-first-read pattern; no menu items are added here.
                if ( _Menu == null )
                {
                    _Menu = new MainMenu ();
                }
                return _Menu;
            }
        }

        public override void Lock ()
        {
            _Interface.LockDisplay ( true );
        }

        public override void Unlock ()
        {
            _Interface.LockDisplay ( false );
        }
        #endregion

        #endregion

        #region *** Protecteds ***

        #region *** Overrides ***

        protected override void DisposeManagedResources ()
        {
            // Reading through the property rather than the field creates an interface here if none
            // exists yet.
            AnalysisInterface inf = ( AnalysisInterface ) Interface;
            // The tab text is copied into settings before Save, so it is part of what gets
            // written.
            AnalysisSettings.SelectedAnalyserName = inf.CurrentTab.Text;

            AnalysisSettings.Save ();

            // These events are reached through the type name, so the subscriptions outlive this
            // plugin; removing them stops later events from reaching a disposed interface.
            // Removing with a new delegate works because delegates with the same target and method
            // compare equal.
            DataAccessManager.ActiveConnectionStringChanged -= new EventHandler<ActiveConnectionStringChangedEventArgs>( DataAccessManager_ActiveConnectionStringChanged );
            DataAccessManager.DataSourceStatusChanged -= new EventHandler<DataSourceStatusChangedEventArgs>( DataAccessManager_DataSourceStatusChanged );

            // Disposed only after both handlers are detached.
            if ( _Interface != null )
            {
                _Interface.Dispose ();
            }
            base.DisposeManagedResources ();
        }

        protected override void DisposeUnmanagedResources ()
        {
            base.DisposeUnmanagedResources ();
        }
        #endregion

        #endregion

        #region *** Privates ***

        #region *** Event Handlers ***
        private void wItem_Click ( object sender, System.EventArgs e )
        {

        }

        private void sItem_Click ( object sender, System.EventArgs e )
        {

        }
        #endregion

        #region *** Methods ***
        /// <summary>
        /// Subscribing before the refresh makes the controls reflect the current data source states
        /// at once instead of waiting for the first event.
        /// </summary>
        private void ConnectGUIToDatabaseSettings ()
        {
            DataAccessManager.ActiveConnectionStringChanged += new EventHandler<ActiveConnectionStringChangedEventArgs>( DataAccessManager_ActiveConnectionStringChanged );
            DataAccessManager.DataSourceStatusChanged += new EventHandler<DataSourceStatusChangedEventArgs>( DataAccessManager_DataSourceStatusChanged );

            forceGUIAvailabilityRefresh ();
        }

        /// <summary>
        /// For each data source, status Problem disables its target, and Connected or Ready enables
        /// it only when the active connection string is not the default one. Any other status
        /// leaves the controls untouched. The AEMOID source is handled first and targets the whole
        /// interface; the LOADPROFILESID source then targets only CURTAILMENTTAB.
        /// </summary>
        private void forceGUIAvailabilityRefresh ()
        {
            // A null anywhere along a lookup chain raises NullReferenceException, which is
            // swallowed: the refresh stops at that point and any toggles already applied stay.
            try
            {
                // Example: AEMOID source Ready with DefaultConnectionString true gives
                // ToggleEnabled(false); with false it gives ToggleEnabled(true).
                if ( (( DataSource ) DataAccessManager.DataSources [ AEMOID ]).Status == DataSourceStatus.Problem )
                {
                    ( ( AnalysisInterface ) Interface ).ToggleEnabled ( false );
                }
                else if ( ( ( DataSource ) DataAccessManager.DataSources [ AEMOID ] ).Status == DataSourceStatus.Connected || ( ( DataSource ) DataAccessManager.DataSources [ AEMOID ] ).Status == DataSourceStatus.Ready )
                {
                    ( ( AnalysisInterface ) Interface ).ToggleEnabled ( !( ( DataSource ) DataAccessManager.DataSources [ AEMOID ] ).ActiveDatabaseType.ActiveConnString.DefaultConnectionString );
                }

                if ( ( ( DataSource ) DataAccessManager.DataSources [ LOADPROFILESID ] ).Status == DataSourceStatus.Problem )
                {
                    ( ( AnalysisInterface ) Interface ).ToggleEnabled ( CURTAILMENTTAB, false );
                }
                else if ( ( ( DataSource ) DataAccessManager.DataSources [ LOADPROFILESID ] ).Status == DataSourceStatus.Connected || ( ( DataSource ) DataAccessManager.DataSources [ LOADPROFILESID ] ).Status == DataSourceStatus.Ready )
                {
                    ( ( AnalysisInterface ) Interface ).ToggleEnabled ( CURTAILMENTTAB, !( ( DataSource ) DataAccessManager.DataSources [ LOADPROFILESID ] ).ActiveDatabaseType.ActiveConnString.DefaultConnectionString );
                }
            }
            catch ( NullReferenceException )
            {
            }
        }

        /// <summary>
        /// Every status change reruns the full refresh for both data sources, whichever one
        /// changed.
        /// </summary>
        private void DataAccessManager_DataSourceStatusChanged ( object sender, DataSourceStatusChangedEventArgs e )
        {
            forceGUIAvailabilityRefresh ();
        }

        /// <summary>
        /// Uses the new connection string from the event arguments rather than rereading statuses,
        /// so it toggles whatever the current status is; IDs other than the two known ones are
        /// ignored.
        /// </summary>
        private void DataAccessManager_ActiveConnectionStringChanged ( object sender, ActiveConnectionStringChangedEventArgs e )
        {
            if ( e.DataSource.ID == AEMOID )
            {
                ( ( AnalysisInterface ) Interface ).ToggleEnabled ( !e.ConnectionString.DefaultConnectionString );
            }
            else if ( e.DataSource.ID == LOADPROFILESID )
            {
                ( ( AnalysisInterface ) Interface ).ToggleEnabled ( CURTAILMENTTAB, !e.ConnectionString.DefaultConnectionString );
            }
        }
        #endregion

        #endregion

        #endregion
    }
}
