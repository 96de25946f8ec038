/*
 * Holds one chart's display settings: a price axis, a template byte array and a map from threshold
 * ID to a shown flag. XmlSerializer cannot write a Dictionary directly, so the map is marked
 * ignored and passed through a DictionaryEntry array that the serializer reads and writes instead.
 * Equals compares all three parts by value. DeepCopy builds a new instance whose array and map do
 * not share storage with this one.
 */
#region Auto-generated usings

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Xml.Serialization;
using lornelix.Plugins;

#endregion

namespace lornelix.Plugins.Display
{
    public class ChartSettings
    {
        private AxisSettings _PriceAxis;
        private byte[] _ChartTemplate;
        private Dictionary<string, bool> _PriceThresholdDisplayStatuses;

        /// <summary>
        /// Leaves all three fields null. XmlSerializer needs a parameterless constructor to create
        /// instances.
        /// </summary>
        public ChartSettings()
        {
        }

        /// <summary>
        /// Stores the given references as they are, without copying. DeepCopy relies on this by
        /// passing in fresh copies.
        /// </summary>
        public ChartSettings(AxisSettings priceAxis, byte[] chartTemplate, Dictionary<string, bool> thresholdDisplayStatuses)
        {
            this._PriceAxis = priceAxis;
            this._ChartTemplate = chartTemplate;
            this._PriceThresholdDisplayStatuses = thresholdDisplayStatuses;
        }

        [XmlIgnore]
        public Dictionary<string, bool> PriceThresholdDisplayStatuses
        {
            get
            {
                return this._PriceThresholdDisplayStatuses;
            }
            set
            {
                this._PriceThresholdDisplayStatuses = value;
            }
        }

        /// <summary>
        /// Serialization-only view of the threshold map. The getter builds a new array on each
        /// call, so {"a": true, "b": false} gives two entries in the dictionary's enumeration
        /// order. Editing the returned array does not change the map.
        /// </summary>
        [XmlArray("PriceThresholdDisplayStatuses")]
        [XmlArrayItem("PriceThresholdDisplayStatus", Type = typeof(DictionaryEntry))]
        public DictionaryEntry[] _x_PriceThresholdDisplayStatuses
        {
            get
            {
                // A null map is written as an empty array.
                if (ReferenceEquals(this._PriceThresholdDisplayStatuses, null))
                    return new DictionaryEntry[0];

                DictionaryEntry[] toReturn = new DictionaryEntry[this._PriceThresholdDisplayStatuses.Count];
                int index = 0;
                foreach (KeyValuePair<string, bool> kvPair in this._PriceThresholdDisplayStatuses)
                {
                    toReturn[index] = new DictionaryEntry()
                    { Key = kvPair.Key, Value = kvPair.Value };
                    index++;
                }
                return toReturn;
            }
            set
            {
                // An empty array leaves the current map as it is, even when it is null. A
                // non-empty array replaces the map's contents. A repeated key makes Dictionary.Add
                // throw ArgumentException, and a key or value of another type fails the cast.
                if (value.Length > 0)
                {
                    // Clearing keeps the same dictionary instance, so any holder of that reference
                    // sees the new entries.
                    if (ReferenceEquals(this._PriceThresholdDisplayStatuses, null))
                        this._PriceThresholdDisplayStatuses = new Dictionary<string, bool>();
                    else
                        this._PriceThresholdDisplayStatuses.Clear();

                    for (int i = 0; i < value.Length; i++)
                    {
                        this._PriceThresholdDisplayStatuses.Add((string)value[i].Key, (bool)value[i].Value);
                    }
                }
            }
        }

        public AxisSettings PriceAxis
        {
            get
            {
                return this._PriceAxis;
            }
            set
            {
                this._PriceAxis = value;
            }
        }

        public byte[] ChartTemplate
        {
            get
            {
                return this._ChartTemplate;
            }
            set
            {
                this._ChartTemplate = value;
            }
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, null))
                return false;

            if (!(obj is ChartSettings))
                return false;

            ChartSettings rhs = (ChartSettings)obj;
            // Axes are equal when both are null, or both hold the same range and mode.
            if (!Equals(this._PriceAxis, rhs._PriceAxis))
                return false;

            // Templates are compared only when either side has one. Both null counts as equal and
            // one null does not. Otherwise the lengths and then each byte must match, so {1,2} and
            // {1,3} differ at index 1.
            if ((!ReferenceEquals(this._ChartTemplate, null)) || (!ReferenceEquals(rhs._ChartTemplate, null)))
            {
                if (ReferenceEquals(this._ChartTemplate, null) || ReferenceEquals(rhs._ChartTemplate, null))
                    return false;
                if (this._ChartTemplate.Length != rhs._ChartTemplate.Length)
                    return false;
                else
                    for (int i = 0; i < this._ChartTemplate.Length; i++)
                        if (this._ChartTemplate[i] != rhs._ChartTemplate[i])
                            return false;
            }

            // Uses the same null rule as the template. After that, the counts must match and every
            // key on either side must be present in the other.
            if ((!ReferenceEquals(this._PriceThresholdDisplayStatuses, null)) ||
                (!ReferenceEquals(rhs._PriceThresholdDisplayStatuses, null)))
            {
                if (ReferenceEquals(this._PriceThresholdDisplayStatuses, null) ||
                    ReferenceEquals(rhs._PriceThresholdDisplayStatuses, null))
                    return false;
                if (this._PriceThresholdDisplayStatuses.Count != rhs._PriceThresholdDisplayStatuses.Count)
                    return false;
                // The threshold IDs and their shown or hidden flags are compared, so {"a": true}
                // differs from {"a": false}.
                foreach (string id in this._PriceThresholdDisplayStatuses.Keys)
                    if (!rhs._PriceThresholdDisplayStatuses.ContainsKey(id) || rhs._PriceThresholdDisplayStatuses[id] != this._PriceThresholdDisplayStatuses[id])
                        return false;
                foreach (string id in rhs._PriceThresholdDisplayStatuses.Keys)
                    if (!this._PriceThresholdDisplayStatuses.ContainsKey(id))
                        return false;
            }

            return true;
        }

        /// <summary>
        /// Returns a new instance with its own byte array and dictionary. The axis is copied
        /// through AxisSettings.DeepCopy, and null parts stay null.
        /// </summary>
        public ChartSettings DeepCopy()
        {
            AxisSettings newPriceAxis = null;
            if (!ReferenceEquals(this.PriceAxis, null))
                newPriceAxis = this.PriceAxis.DeepCopy();

            byte[] newChartTemplate = null;
            if (!ReferenceEquals(this._ChartTemplate, null))
            {
                newChartTemplate = new byte[this._ChartTemplate.Length];
                Array.Copy(this._ChartTemplate, newChartTemplate, this._ChartTemplate.Length);
            }

            Dictionary<string, bool> newPriceThresholdDisplayStatuses = null;

            if (!ReferenceEquals(this._PriceThresholdDisplayStatuses, null))
            {
                newPriceThresholdDisplayStatuses = new Dictionary<string, bool>();
                foreach (KeyValuePair<string, bool> kVPair in this._PriceThresholdDisplayStatuses)
                    newPriceThresholdDisplayStatuses.Add(kVPair.Key, kVPair.Value);
            }

            return new ChartSettings(newPriceAxis, newChartTemplate, newPriceThresholdDisplayStatuses);
        }
    }
}
