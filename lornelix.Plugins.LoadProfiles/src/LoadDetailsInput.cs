/*
 * Holds one load's identifying details as plain get and set properties over private fields, with
 * no checks on the values. The readNEM12CSVFile overload that takes a LoadProfileInput reads
 * UnitsUsed from it to pick which NEM12 blocks to import.
 */
using System;

namespace lornelix.Plugins.LoadProfiles
{
    [Serializable]
    public class LoadDetailsInput
    {
        private string _loadName;
        private string _RegionId;
        private string _ConPointId;
        private TypeOfLoads _LoadType;
        /// <summary>
        /// Unit code matched by sameUnits in CSVImportedLoad: 1 is KWH, 2 is KW, 3 is MWH and 4 is
        /// MW; any other value matches no file unit.
        /// </summary>
        private int _unitsUsed;
        /// <summary>
        /// Members start at 1, so an unset _LoadType holds 0, which is none of these names.
        /// </summary>
        public enum TypeOfLoads { Simple = 1, CSVImport = 2, ExternalDB = 3 };
        private int _timeStampValue;
        private string _LoadNMI;

        public LoadDetailsInput()
        {

        }
        /// <summary>
        /// Reads and writes _loadName.
        /// </summary>
        public string LoadId
        {
            get { return _loadName; }
            set { _loadName = value; }
        }
        public string RegionId
        {
            get { return _RegionId; }
            set { _RegionId = value; }
        }
        public string ConnectionPointId
        {
            get { return _ConPointId; }
            set { _ConPointId = value; }
        }
        public TypeOfLoads loadType
        {
            get { return _LoadType; }
            set { _LoadType = value; }
        }
        public int UnitsUsed
        {
            get { return _unitsUsed; }
            set { _unitsUsed = value; }
        }
        public int timestampValue
        {
            get { return _timeStampValue; }
            set { _timeStampValue = value; }
        }
        public string LoadNMI
        {
            get { return _LoadNMI; }
            set { _LoadNMI = value; }
        }
    }
}
