using System;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Globalization;

namespace lornelix.Plugins.LoadProfiles
{
    /// <summary>
    /// Turns plain meter-reading CSV files and NEM12 files into DataTables and DataSets. All
    /// readers are static; creating an instance only changes the shared CI pattern.
    /// </summary>
    public class CSVImportedLoad
    {
        #region constructors and var's
        public const int MINUTES_IN_DAY = 1440;
        private System.Globalization.DateTimeFormatInfo reverseDate = new System.Globalization.DateTimeFormatInfo();

        /// <summary>
        /// Shared by every reader. ParseExact below passes its own "yyyyMMdd" format, so only the
        /// culture's other settings apply.
        /// </summary>
        public static System.Globalization.CultureInfo CI = new CultureInfo("en-US");
        public CSVImportedLoad()
        {
            // This writes to the static CI shared by all instances and threads, not to a
            // per-instance copy.
            CI.DateTimeFormat.ShortDatePattern = "yyyyMMdd";
        }
        #endregion
        /// <summary>
        /// Saves the load profile to the database.
        /// </summary>
        /// <param name="lpi">The LoadProfileInput that needs to be saved.</param>
        /// <returns>Returns the result of the database write.</returns>
        public static int saveLoadProfile(LoadProfileInput lpi)
        {

            // The writer's result is returned unchanged.
            return deSideDataAccess.writeLoadProfile(lpi);
        }

        #region readFiles
        /// <summary>
        /// Reads the CSV file specified in the Filename param and returns a table.
        /// The first line of the csv MUST contain valid column headings.
        /// </summary>
        /// <param name="Filename">Full path of csv file.</param>
        /// <returns>DataTable containing contents of csv imoprt.</returns>
        public static DataTable readCSVFile(string Filename)
        {
            // When the file does not exist, this table is returned with no columns and no rows.
            DataTable dt = new DataTable();
            char[] commaSeparator;
            commaSeparator = new char[1];
            // Lines are split on every comma. Quoted fields are not recognised, so a comma inside
            // quotes starts a new field.
            commaSeparator[0] = char.Parse(",");
            if (File.Exists(Filename))
            {
                StreamReader sr = new StreamReader(Filename);
                try
                {
                    // read first line in
                    string line = sr.ReadLine();
                    // only need to do 2 checkes - first column always the where you detect the type of csv/NEM
                    // else its garbage
                    string[] headings = line.Split(commaSeparator);
                    // Field 1 of the first line decides the format, compared case-insensitively. A
                    // first line without a comma throws IndexOutOfRangeException and an empty file
                    // throws NullReferenceException; both reach the caller.
                    if (headings[1].ToUpper().Equals("NEM12"))
                    {
                        MessageBox.Show("The File you have entered appears to be in the NEM12 standard, please close the wizard and start the NEM 12 wizard");
                        // The caller gets an empty table, not an exception, once the message box
                        // closes.
                        return new DataTable();
                    }
                    // put the headings into the table
                    for (int i = 0; i < headings.Length; i++)
                    {
                        // The column count is fixed by the first line. Names are "Field 0", "Field
                        // 1" and so on, never the heading text.
                        DataColumn dc = new DataColumn("Field " + i);
                        dt.Columns.Add(dc);
                    }


                    // The loop starts with the first line still held, so the headings become row 0
                    // of the table.
                    while (line != null)
                    {
                        // manipulate the lines

                        string[] split_line = line.Split(commaSeparator);
                        DataRow dr = dt.NewRow();

                        // A later line with more fields than the first throws
                        // IndexOutOfRangeException. A shorter one leaves the remaining cells
                        // DBNull.
                        for (int i = 0; i < split_line.Length; i++)
                        {
                            dr[i] = split_line[i];
                        }
                        // add this row for the table
                        dt.Rows.Add(dr);

                        // read next line
                        line = sr.ReadLine();
                    }
                }
                catch (Exception)
                {
                    // signal error
                    throw;

                }
                finally
                {
                    // The file is closed on every path, the early returns and errors included.
                    sr.Close();
                }
            }
            return dt;
        }

        /// <summary>
        /// Reads the NEM12 csv file specified in the Filename param and returns a dataset.
        /// The first line of the csv MUST contain valid column headings.
        /// Also this method will cycle through one whole csv and remove any 300 values that do not 
        /// match up with the 200 data values.
        /// </summary>
        /// <param name="Filename">Full path of csv file.</param>
        /// <returns>DataSet containing the MetaData and contents of the csv.</returns>
        public static DataSet readNEM12CSVFile(string FileName)
        {
            // Meta_Data is always table 0. It gets one row per data table, giving its name,
            // NMIName, units and interval.
            DataSet ds = new DataSet();
            DataTable dt_meta = new DataTable("Meta_Data");
            DataColumn TableName = new DataColumn("TableName");
            DataColumn NMIName = new DataColumn("NMIName");
            DataColumn Units = new DataColumn("Units");
            DataColumn Interval = new DataColumn("Interval");
            dt_meta.Columns.Add(TableName);
            dt_meta.Columns.Add(NMIName);
            dt_meta.Columns.Add(Units);
            dt_meta.Columns.Add(Interval);
            ds.Tables.Add(dt_meta);


            // stuff for pasrsing
            char[] commaSeparator;
            commaSeparator = new char[1];
            commaSeparator[0] = char.Parse(",");
            // holds the current data collection, in which the data in the 300 value goes
            string Current_Table = null;
            if (File.Exists(FileName))
            {
                StreamReader sr = new StreamReader(FileName);
                try
                {
                    // read first line in
                    string line = sr.ReadLine();
                    // only need to do 2 checkes - first column always the where you detect the type of csv/NEM
                    // else its garbage
                    string[] headings = line.Split(commaSeparator);
                    // Only field 1 of the first line is checked. Anything other than NEM12, in any
                    // case, returns null, as does a missing file.
                    if (!headings[1].ToUpper().Equals("NEM12"))
                    {
                        return null;
                    }
                    // Set by the latest 200 record and read by each 300 record after it, so a 300
                    // record belongs to the 200 above it.
                    bool Is_30min_Interval = false;

                    while (line != null)
                    {
                        // manipulate the lines
                        string[] split_line = line.Split(commaSeparator);

                        // Records other than 200 and 300 are ignored. A 200 record needs at least
                        // nine fields, and a non-numeric field 8 throws FormatException to the
                        // caller.
                        if (split_line[0].Equals("200"))
                        {
                            // if row is valid, that is interval is 30, create new meta row

                            if (Convert.ToInt32(split_line[8]) == 30)
                            {
                                Is_30min_Interval = true;

                                // create table with nmi & units combination, unless already created
                                bool TableExists = false;
                                // The key is fields 4, 8 and 7 joined with no separator, so "X1",
                                // "30" and "KWH" give "X130KWH". A later 200 record with the same
                                // fields appends to the existing table.
                                Current_Table = split_line[4] + split_line[8] + split_line[7];
                                // The scan also compares against "Meta_Data".
                                for (int i = 0; i < ds.Tables.Count; i++)
                                {
                                    if (Current_Table.Equals(ds.Tables[i].TableName))
                                    {
                                        TableExists = true;
                                    }
                                }
                                if (!TableExists)
                                {
                                    DataRow dr_Meta = ds.Tables["Meta_Data"].NewRow();
                                    dr_Meta["TableName"] = Current_Table;
                                    dr_Meta["NMIName"] = split_line[4];
                                    dr_Meta["Units"] = split_line[7];
                                    dr_Meta["Interval"] = split_line[8];
                                    ds.Tables["Meta_Data"].Rows.Add(dr_Meta);

                                    DataTable dt = new DataTable(Current_Table);
                                    // Both columns default to the string type, so the DateTime and
                                    // the reading are stored as text, unparsed.
                                    DataColumn Date = new DataColumn("Date");
                                    DataColumn Value = new DataColumn("Value");
                                    dt.Columns.Add(Date);
                                    dt.Columns.Add(Value);
                                    ds.Tables.Add(dt);
                                }
                            }
                            else
                            {
                                // Blocks with any other interval are skipped whole. Current_Table
                                // keeps its old value but is unused while this flag is false.
                                Is_30min_Interval = false;

                            }
                        }
                        else if (split_line[0].Equals("300"))
                        {
                            // add data
                            // copy date value from split line
                            // ie create row - loop for how ever many values are in one row of split_line, inserting the values.
                            if (Is_30min_Interval)
                            {
                                // A date not exactly in yyyyMMdd form throws FormatException.
                                DateTime readingTime = DateTime.ParseExact(split_line[1], "yyyyMMdd", CI);
                                // This reads the last Meta_Data row, not the row for
                                // Current_Table. It still gives the right value because meta rows
                                // are only created for interval 30.
                                int intervalMinutes = Convert.ToInt32(ds.Tables["Meta_Data"].Rows[ds.Tables["Meta_Data"].Rows.Count - 1]["Interval"]);

                                // With interval 30 the bound is 1440 / 30 + 2 = 50, so fields 2 to
                                // 49 give 48 readings. A 300 record with fewer than 50 fields
                                // throws IndexOutOfRangeException, and fields past 49 are ignored.
                                for (int i = 2; i < ((MINUTES_IN_DAY / Convert.ToInt32(ds.Tables["Meta_Data"].Rows[ds.Tables["Meta_Data"].Rows.Count - 1]["Interval"]) + 2)); i++)
                                {
                                    DataRow dr = ds.Tables[Current_Table].NewRow();
                                    // Time is advanced before the row is stamped, so each reading
                                    // carries the end of its interval. The first is at 00:30 and
                                    // the 48th at midnight of the next day.
                                    readingTime = readingTime.AddMinutes(intervalMinutes);
                                    dr["Date"] = readingTime;
                                    dr["Value"] = split_line[i];
                                    ds.Tables[Current_Table].Rows.Add(dr);
                                }
                            }
                        }
                        // read next line
                        line = sr.ReadLine();
                    }
                }
                catch (Exception)
                {
                    // signal error
                    throw;

                }
                finally
                {
                    // The file is closed on every path, the early returns and errors included.
                    sr.Close();
                }
                // A file that exists always gives a DataSet, even one holding only an empty
                // Meta_Data table.
                return ds;
            }
            return null;
        }

        /// <summary>
        /// Reads the NEM12 csv file specified in the Filename param and returns a dataset.
        /// The first line of the csv MUST contain valid column headings.
        /// Also this method will cycle through one whole csv and remove any 300 values that do not 
        /// match up with the 200 data values. This method will only import values where both the unit type and 
        /// the interval matches
        /// </summary>
        /// <param name="Filename">Full path of csv file.</param>
        /// /// <param name="lpi">LoadProfileInput that contains infomation of the load we are importing.</param>
        /// <returns>DataSet containing the MetaData and contents of the csv.</returns>
        public static DataSet readNEM12CSVFile(string FileName, LoadProfileInput lpi)
        {
            DataSet ds = new DataSet();
            DataTable dt_meta = new DataTable("Meta_Data");
            DataColumn TableName = new DataColumn("TableName");
            DataColumn NMIName = new DataColumn("NMIName");
            DataColumn Units = new DataColumn("Units");
            DataColumn Interval = new DataColumn("Interval");
            dt_meta.Columns.Add(TableName);
            dt_meta.Columns.Add(NMIName);
            dt_meta.Columns.Add(Units);
            dt_meta.Columns.Add(Interval);
            ds.Tables.Add(dt_meta);


            // stuff for pasrsing
            char[] commaSeparator;
            commaSeparator = new char[1];
            commaSeparator[0] = char.Parse(",");
            // holds the current data collection, in which the data in the 300 value goes
            string Current_Table = null;
            if (File.Exists(FileName))
            {
                // Unlike the overload above, the first line is not checked for NEM12. Null is
                // returned only when the file is missing.
                StreamReader sr = new StreamReader(FileName);
                try
                {
                    // read first line in
                    string line = sr.ReadLine();
                    bool Is_30min_Interval = false;

                    while (line != null)
                    {
                        // manipulate the lines
                        string[] split_line = line.Split(commaSeparator);

                        // A 200 record is kept only when its interval is 30 and its upper-cased
                        // units match lpi.LoadDetails.UnitsUsed. The interval is parsed first, so
                        // a non-numeric field 8 throws before units are checked.
                        if (split_line[0].Equals("200"))
                        {
                            // if row is valid, that is interval is 30, create new meta row

                            if (Convert.ToInt32(split_line[8]) == 30 && sameUnits(lpi.LoadDetails.UnitsUsed, split_line[7].ToUpper()))
                            {
                                Is_30min_Interval = true;

                                // create table with nmi & units combination, unless already created
                                bool TableExists = false;
                                Current_Table = split_line[4] + split_line[8] + split_line[7];
                                for (int i = 0; i < ds.Tables.Count; i++)
                                {
                                    if (Current_Table.Equals(ds.Tables[i].TableName))
                                    {
                                        TableExists = true;
                                    }
                                }
                                if (!TableExists)
                                {
                                    DataRow dr_Meta = ds.Tables["Meta_Data"].NewRow();
                                    dr_Meta["TableName"] = Current_Table;
                                    dr_Meta["NMIName"] = split_line[4];
                                    dr_Meta["Units"] = split_line[7];
                                    dr_Meta["Interval"] = split_line[8];
                                    ds.Tables["Meta_Data"].Rows.Add(dr_Meta);

                                    DataTable dt = new DataTable(Current_Table);
                                    DataColumn Date = new DataColumn("Date");
                                    DataColumn Value = new DataColumn("Value");
                                    dt.Columns.Add(Date);
                                    dt.Columns.Add(Value);
                                    ds.Tables.Add(dt);
                                }
                            }
                            else
                            {
                                // Blocks that do not match are dropped, so the DataSet holds only
                                // the units the load asked for.
                                Is_30min_Interval = false;

                            }
                        }
                        // A plain if has the same effect as else if here, since field 0 cannot be
                        // both 200 and 300.
                        if (split_line[0].Equals("300"))
                        {
                            // add data
                            // copy date value from split line
                            // ie create row - loop for how ever many values are in one row of split_line, inserting the values.
                            if (Is_30min_Interval)
                            {
                                DateTime readingTime = DateTime.ParseExact(split_line[1], "yyyyMMdd", CI);
                                // As above, the last meta row's interval is always 30 here,
                                // whichever table is current.
                                int intervalMinutes = Convert.ToInt32(ds.Tables["Meta_Data"].Rows[ds.Tables["Meta_Data"].Rows.Count - 1]["Interval"]);

                                for (int i = 2; i < ((MINUTES_IN_DAY / Convert.ToInt32(ds.Tables["Meta_Data"].Rows[ds.Tables["Meta_Data"].Rows.Count - 1]["Interval"]) + 2)); i++)
                                {
                                    DataRow dr = ds.Tables[Current_Table].NewRow();
                                    readingTime = readingTime.AddMinutes(intervalMinutes);
                                    dr["Date"] = readingTime;
                                    dr["Value"] = split_line[i];
                                    ds.Tables[Current_Table].Rows.Add(dr);
                                }
                            }
                        }
                        // read next line
                        line = sr.ReadLine();
                    }
                }
                catch (Exception)
                {
                    // signal error
                    throw;

                }
                finally
                {
                    // The file is closed on every path, the early returns and errors included.
                    sr.Close();
                }
                return ds;
            }
            return null;
        }
        #endregion

        #region helper functions
        /// <summary>
        /// Checks to see if the UnitNeeded matches the csvFileUnit. If so this method returns true otherwise it returns false.
        /// </summary>
        /// <param name="UnitNeeded"></param>
        /// <param name="csvFileUnit"></param>
        /// <returns></returns>
        private static bool sameUnits(int UnitNeeded, string csvFileUnit)
        {

            // Codes 1 to 4 map to KWH, KW, MWH and MW. The comparison is exact and case-sensitive,
            // so the caller upper-cases the file unit. Any other code matches nothing, and every
            // block is skipped.
            if ((UnitNeeded == 1 && csvFileUnit.Equals("KWH")) ||
                (UnitNeeded == 2 && csvFileUnit.Equals("KW")) ||
                (UnitNeeded == 3 && csvFileUnit.Equals("MWH")) ||
                (UnitNeeded == 4 && csvFileUnit.Equals("MW")))
            {
                return true;
            }
            return false;
        }
        #endregion


    }
}
