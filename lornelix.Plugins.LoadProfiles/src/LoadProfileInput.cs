/*
 * Carries one load's details together with the inputs for each way of supplying it: simple base
 * and peak components, a CSV filename, a connection string with a table name, and LoadData.
 * WizardChooser hands the same instance to the import wizards, and the readNEM12CSVFile overload
 * that takes it reads LoadDetails.UnitsUsed.
 */
using System;
using System.Xml.Serialization;


namespace lornelix.Plugins.LoadProfiles
{
	/// <summary>
	/// Summary description for LoadProfileInput.
	/// </summary>    
    [Serializable]
	public class LoadProfileInput
    {

        /// <summary>
        /// Created with the object, so LoadDetails and ToString work on a new instance without
        /// setup.
        /// </summary>
        LoadDetailsInput ldi = new LoadDetailsInput();

        /// <summary>
        /// Load details
        /// </summary>
        public LoadDetailsInput LoadDetails
        {
            get { return ldi; }
            set { ldi = value; }
        }

        /// <summary>
        /// Both simple components start at -1 rather than 0 until assigned.
        /// </summary>
        private double _SimpleBaseComponent = -1;

        public double SimpleBaseComponent
        {
            get { return _SimpleBaseComponent; }
            set { _SimpleBaseComponent = value; }
        }
        /// <summary>
        /// Public field and property expose the same value, so writes through either are seen by
        /// both.
        /// </summary>
        public double _SimplePeakComponent = -1;

        public double SimplePeakComponent
        {
            get { return _SimplePeakComponent; }
            set { _SimplePeakComponent = value; }
        }
        /// <summary>
        /// WizardChooser passes this filename to CSVImportWizard.
        /// </summary>
        public string _CSVFilename;

        public string CSVFilename
        {
            get { return _CSVFilename; }
            set { _CSVFilename = value; }
        }
        private string _ConnectionString;
        public string ConnectionString
        {
            get { return _ConnectionString; }
            set { _ConnectionString = value; }
        }
        private string _tableName;
        public string tableName
        {
            get { return _tableName; }
            set { _tableName = value; }
        }

        private LoadData _LData;
        public LoadData LData
        {
            get { return _LData; }
            set { _LData = value; }
        }
        public LoadProfileInput()
        { }

        /// <summary>
        /// Overriding ToString() to return the load Id.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns null if LoadId was never set, and throws NullReferenceException if
            // LoadDetails was set to null.
            return LoadDetails.LoadId;
        }

	}
}
