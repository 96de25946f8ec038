using System;

namespace lornelix.Plugins.LoadProfiles
{
    /// <summary>
    /// A load as LoadProfilesData.buildLoad builds it from the LoadDetails and UserDefinedLoads rows.
    /// </summary>
    [Serializable]
    public class Load
    {
        /// <summary>
        /// buildLoad takes this from Load_Name and then matches it against the user-defined rows by
        /// name.
        /// </summary>
        private string _LoadId;
        private string _RegionId;
        private string _ConnectionPointId;
        /// <summary>
        /// buildLoad always sets this and PeakPrice to 0; no row supplies them.
        /// </summary>
        private double _OffPeakPrice;
        private double _PeakPrice;
        /// <summary>
        /// buildLoad fills this from the user-defined Load_Peak column.
        /// </summary>
        private double _PeakPriceCapacity;
        /// <summary>
        /// buildLoad fills this from the user-defined Load_Base column.
        /// </summary>
        private double _Capacity;
        /// <summary>
        /// buildLoad sets this true only when the LoadDetails isFeed value converts to exactly 1.
        /// </summary>
        private bool _IsFeed;

        public Load()
        {
        }
        public string LoadId
        {
            get { return _LoadId; }
            set { _LoadId = value; }
        }
        public string RegionId
        {
            get { return _RegionId; }
            set { _RegionId = value; }
        }
        public string ConnectionPointId
        {
            get { return _ConnectionPointId; }
            set { _ConnectionPointId = value; }
        }
        public double OffPeakPrice
        {
            get { return _OffPeakPrice; }
            set { _OffPeakPrice = value; }
        }
        public double PeakPrice
        {
            get { return _PeakPrice; }
            set { _PeakPrice = value; }
        }
        public double PeakPriceCapacity
        {
            get { return _PeakPriceCapacity; }
            set { _PeakPriceCapacity = value; }
        }
        public double Capacity
        {
            get { return _Capacity; }
            set { _Capacity = value; }
        }
        public bool IsFeed
        {
            get { return _IsFeed; }
            set { _IsFeed = value; }
        }
    }
}
