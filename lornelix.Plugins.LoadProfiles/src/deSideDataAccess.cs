/*
 * Loads and saves load profiles by calling named stored procedures through DataAccessManager,
 * passing parameters in a HybridDictionary. A profile is a details row plus one part chosen by
 * load type: a base and peak pair for simple loads, timestamped values for CSV imports, or an
 * empty LoadData for external database loads. Writes stage rows in the static dsLoadProfiles
 * dataset, or in a clone of one of its table schemas, and then push the table; reads fill a fresh
 * DataTable on each call. The getLoadProfile overloads read the details first and then branch on
 * the stored load type to fetch the matching part.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;

using lornelix.Data.DatabaseAccess;

namespace lornelix.Plugins.LoadProfiles
{
	/// <summary>
	/// Every member is static and shares currentProfiles, so an instance holds no state and the
	/// constructor has nothing to set up.
	/// </summary>
	public class deSideDataAccess
	{
		/// <summary>
		/// This dataset is shared by every call and kept for the life of the process. Rows added by
		/// the write methods stay in its tables until deleteLoadProfile removes the detail rows
		/// with a matching name; a row whose insert fails leaves them again.
		/// </summary>
		static dsLoadProfiles currentProfiles = new dsLoadProfiles();

        public deSideDataAccess()
        {
		}

		/// <summary>
		/// Returns 0 on success and 1 when any exception is thrown. For CSV imports and simple
		/// loads it passes on the result of the reading or base/peak insert.
		/// </summary>
		public static int writeLoadProfile(LoadProfileInput lpi) 
		{
			int returnedInt = 0;

			// Columns are set by index, so 0 to 5 must stay in the order of the LoadDetails table:
			// id, region, connection point, type, units, NMI.
			DataRow loadRow = currentProfiles.Tables["LoadDetails"].NewRow();
			loadRow[0] = lpi.LoadDetails.LoadId;
			loadRow[1] = lpi.LoadDetails.RegionId;
			loadRow[2] = lpi.LoadDetails.ConnectionPointId;
			loadRow[3] = lpi.LoadDetails.loadType;
			loadRow[4] = lpi.LoadDetails.UnitsUsed;
			loadRow[5] = lpi.LoadDetails.LoadNMI;

			string insertProc = "Insert_Load_Details";			

			// The detail row goes into the shared table before the procedure runs, and leaves it
			// again if the update throws, so that it is not sent with the next write.
			currentProfiles.Tables["LoadDetails"].Rows.Add(loadRow);

			try
			{
				// The details insert runs first; the type-specific write only starts once this
				// call returns without throwing.
				DataAccessManager.UpdateData(currentProfiles.Tables["LoadDetails"], insertProc);

				switch (lpi.LoadDetails.loadType)
				{
					case LoadDetailsInput.TypeOfLoads.Simple:
						returnedInt = writeSimpleLoadTable(lpi);
						break;
					case LoadDetailsInput.TypeOfLoads.CSVImport:
						returnedInt = writeCSVImportedTable(lpi);
						break;
					case LoadDetailsInput.TypeOfLoads.ExternalDB:
						// Its return value is not kept, so an ExternalDB load always yields 0
						// here.
						writeExternalDatabaseTable(lpi);
						break;
					default:
						break;
				}

				return returnedInt;
			}
			catch(Exception) 
			{
				// Exceptions from the nested writes also land here, for example a bad timestamp
				// converted in writeCSVImportedTable, and they reject the detail row even though
				// its insert already ran. Failures that writeSimpleLoadTable or
				// writeCSVImportedTable catch themselves come back as 1 without reaching this
				// block, so in that case the detail row stays.
				loadRow.RejectChanges();
				return 1;
			}
		}

		/// <summary>
		/// Returns null when readLoadDetails leaves LoadId null; otherwise the CSV branch loads
		/// every stored value for the load, with no date range.
		/// </summary>
		public static LoadProfileInput getLoadProfile(string LoadName) 
		{
			LoadProfileInput retLoad = readLoadDetails(LoadName);
			if (retLoad.LoadDetails.LoadId != null) 
			{
				switch (retLoad.LoadDetails.loadType)
				{
					case LoadDetailsInput.TypeOfLoads.Simple:
					{
						DataTable dtSimple = readSimpleLoadTable(retLoad);
						if (dtSimple.Rows.Count > 0)
						{
							// Only the first row is used, with base in column 1 and peak in column
							// 2; column 0 is not read.
							retLoad.SimpleBaseComponent = Convert.ToDouble(dtSimple.Rows[0][1]);
							retLoad.SimplePeakComponent = Convert.ToDouble(dtSimple.Rows[0][2]);
						}
						break;
					}
					case LoadDetailsInput.TypeOfLoads.CSVImport:
						retLoad.LData = readCSVImportTable(retLoad);
						break;
					case LoadDetailsInput.TypeOfLoads.ExternalDB:
						retLoad.LData = readExternalDatabaseTable(retLoad);
						break;
					default:
						break;
				}
			}
			else
			{
				return null;
			}
			return retLoad;
		}

		// Gets basic load details for specified Load
		public static LoadDetailsInput getLoadDetails(string LoadName)
		{
			// Unlike readLoadDetails, this returns null when no row is found and never fills
			// LoadNMI.
			DataTable dtDetails = new DataTable();
			LoadDetailsInput details = new LoadDetailsInput();

			HybridDictionary htbl = new HybridDictionary();
			htbl.Add("Load_Name",LoadName);

			DataAccessManager.ReadData("Get_Specific_Load_Detail", dtDetails, htbl);
			
			if(dtDetails.Rows.Count < 1)
			{
				return null;
			}

			details.LoadId = Convert.ToString(dtDetails.Rows[0][0]);
			details.RegionId = Convert.ToString(dtDetails.Rows[0][1]);
			details.ConnectionPointId = Convert.ToString(dtDetails.Rows[0][2]);
			// Casting an integer to the enum does no checking, so an unknown type code gives a
			// value that falls through to the default branches elsewhere.
			details.loadType = (LoadDetailsInput.TypeOfLoads) Convert.ToInt32(dtDetails.Rows[0][3]);
			details.UnitsUsed = Convert.ToInt32(dtDetails.Rows[0][4]);

			return details;

		}

		public static DataTable getAvailableLoads() 
		{
			// Makes no database call and returns a new table with no columns and no rows.
			return new DataTable();
		}

		/// <summary>
		/// Never returns null: when no row matches, LoadDetails is left as LoadProfileInput built
		/// it, and callers test LoadId to spot that case.
		/// </summary>
		private static LoadProfileInput readLoadDetails(string LoadName) 
		{
			LoadProfileInput returnLoad = new LoadProfileInput();
			string sp = "Get_Specific_Load_Detail";
			DataTable retDetails = new DataTable();
			HybridDictionary htbl = new HybridDictionary();
			htbl.Add("Load_Name", LoadName);

			DataAccessManager.ReadData(sp, retDetails, htbl);
			if (retDetails.Rows.Count > 0)
			{
				returnLoad.LoadDetails.LoadId = Convert.ToString(retDetails.Rows[0][0]);
				returnLoad.LoadDetails.RegionId = Convert.ToString(retDetails.Rows[0][1]);
				returnLoad.LoadDetails.ConnectionPointId = Convert.ToString(retDetails.Rows[0][2]);
				returnLoad.LoadDetails.loadType = (LoadDetailsInput.TypeOfLoads) Convert.ToInt32(retDetails.Rows[0][3]);
				returnLoad.LoadDetails.UnitsUsed = Convert.ToInt32(retDetails.Rows[0][4]);
				returnLoad.LoadDetails.LoadNMI = Convert.ToString(retDetails.Rows[0][5]);    
			}
			return returnLoad;
		}

		private static DataTable readSimpleLoadTable(LoadProfileInput load) 
		{
			DataTable simpleDT = new DataTable();

			string sp = "Get_Specific_User_Defined_Details";			
			
			HybridDictionary htbl = new HybridDictionary();
			// LoadId is sent under the Load_Name key, so the id read from the details is the name
			// the procedures look up.
			htbl.Add("Load_Name", load.LoadDetails.LoadId);

			DataAccessManager.ReadData(sp, simpleDT, htbl);

			return simpleDT;
		}

		private static LoadData readCSVImportTable(LoadProfileInput load) 
		{
			LoadData csvDT = new LoadData();

			string sp = "Get_Specific_CSVImport";			
			
			HybridDictionary htbl = new HybridDictionary();
			htbl.Add("Load_Name", load.LoadDetails.LoadId);

			// Fills the first table of LoadData, so LoadData must come with at least one table.
			DataAccessManager.ReadData(sp, csvDT.Tables[0], htbl);

			return csvDT;
		}

		private static LoadData readCSVImportTable(string LoadName, DateTime startDate, DateTime endDate, bool orderDesc, int UnitsUsed) 
		{
			LoadData csvDT = new LoadData();
			string sp = null;
			HybridDictionary htbl = new HybridDictionary();

			htbl.Add("Load_Name", LoadName);
			htbl.Add("StartDate", startDate);
			htbl.Add("EndDate", endDate);
			// The units code picks the Number/Number2 pair: 1 gives 1 and 1000, 2 gives 2 and
			// 1000, 3 gives 1 and 1, and any other value, such as 0, gives 0.5 and 1.
			switch(UnitsUsed)
			{
				case 1:
				{
					htbl.Add("Number", 1);
					htbl.Add("Number2", 1000);
					break;
				}
				case 2:
				{
					htbl.Add("Number", 2);
					htbl.Add("Number2", 1000);
					break;
				}
				case 3:
				{
					htbl.Add("Number", 1);
					htbl.Add("Number2", 1);
					break;
				}
				default:
				{
					htbl.Add("Number", 0.5);
					htbl.Add("Number2", 1);
					break;
				}
			}

			// Only the procedure name changes with orderDesc; the parameters are the same for
			// both.
			if (orderDesc) 
			{
				sp = "Get_CSV_Values";
			} 
			else 
			{
				sp = "Get_CSV_ValuesASC";
			}

			try 
			{
				DataAccessManager.ReadData(sp, csvDT.Tables[0], htbl);
			} 
			catch(Exception e) 
			{
				// A read failure is only written to the console, and the LoadData is returned
				// either way, possibly empty.
				Console.WriteLine(e.ToString());
			}
			return csvDT;
		}

		private static LoadData readCSVImportTable(string LoadName, DateTime startDate, DateTime endDate, bool orderDesc) 
		{
			LoadData csvDT = new LoadData();
			string sp = null;
			HybridDictionary htbl = new HybridDictionary();

			htbl.Add("Load_Name", LoadName);
			htbl.Add("StartDate", startDate);
			htbl.Add("EndDate", endDate);
			// This fixed pair matches the UnitsUsed 3 case of the five-argument overload.
			htbl.Add("Number", 1);
			htbl.Add("Number2", 1);

			if (orderDesc) 
			{
				sp = "Get_CSV_Values";
			} 
			else 
			{
				sp = "Get_CSV_ValuesASC";
			}

			try 
			{
				DataAccessManager.ReadData(sp, csvDT.Tables[0], htbl);
			} 
			catch(Exception e) 
			{
				Console.WriteLine(e.ToString());
			}
			return csvDT;
		}

		private static LoadData readExternalDatabaseTable(LoadProfileInput load)
		{
			// Returns an empty LoadData without running a query.
			return new LoadData();
		}

		public static void deleteLoadProfile(string LoadName) 
		{
			// DeleteData receives the Insert_Load_Details procedure name with the name under
			// Original_Load_Name.
			string sp = "Insert_Load_Details";
			HybridDictionary htbl = new HybridDictionary();
			htbl.Add("Original_Load_Name", LoadName);
			DataAccessManager.DeleteData(sp, htbl);

			// Single quotes are doubled for the DataTable filter syntax, so a'b becomes a''b; a
			// null name turns the filter into Load_Name = '', which matches only empty names.
			string filterName = LoadName == null ? null : LoadName.Replace("'", "''");
			DataRow[] rows = currentProfiles.LoadDetails.Select(string.Format("Load_Name = '{0}'", filterName));

			foreach(DataRow removeRow in rows)
			{
				// Removing the matched rows from the shared table keeps them out of later
				// writeLoadProfile pushes.
				currentProfiles.LoadDetails.RemoveLoadDetailsRow((dsLoadProfiles.LoadDetailsRow)removeRow);
			}
		}

		private static int writeSimpleLoadTable(LoadProfileInput lpi) 
		{
			// The id is set by index while base and peak are set by column name, so the
			// UserDefinedLoads schema must keep the id first and keep those two names.
			DataRow simpleRow = currentProfiles.Tables["UserDefinedLoads"].NewRow();
			simpleRow[0] = lpi.LoadDetails.LoadId;
			simpleRow["Load_Base"] = lpi.SimpleBaseComponent;
			simpleRow["Load_Peak"] = lpi.SimplePeakComponent;

			currentProfiles.Tables["UserDefinedLoads"].Rows.Add(simpleRow);

			string insertProc = "Insert_User_Defined_Details";			

			try
			{
				DataAccessManager.UpdateData(currentProfiles.Tables["UserDefinedLoads"], insertProc);
				return 0;
			}
			catch(Exception) 
			{
				// RejectChanges on a newly added row takes it back out of the shared table; the 1
				// goes back to writeLoadProfile, which passes it on and keeps the detail row.
				simpleRow.RejectChanges();
				return 1;
			}
		}

		private static int writeCSVImportedTable(LoadProfileInput lpi) 
		{
			string insertProc = "Insert_CSV_Data";			

			// Clone copies only the schema, so these rows never enter the shared dataset and need
			// no rollback when the insert fails.
			DataTable CSVImportDT = currentProfiles.Tables["CSVImportedDataLoads"].Clone();			
			for (int i=0; i < lpi.LData.Tables[0].Rows.Count; i++) 
			{
				DataRow CSVImportRow = CSVImportDT.NewRow();
				CSVImportRow[0] = lpi.LoadDetails.LoadId;
				CSVImportRow[1] = lpi.LData.Tables[0].Rows[i][0];
				CSVImportRow[2] = lpi.LData.Tables[0].Rows[i][1];
				// This conversion sits outside the try, so a value that is not a date throws out
				// of the method instead of returning 1.
				DateTime time = Convert.ToDateTime(lpi.LData.Tables[0].Rows[i][0]);
				// Period counts half-hours from midnight: 13:30 gives 2 × 13 + 1 = 27, and 13:15
				// gives 26 because only a minute of exactly 30 adds one.
				int period = 2 * time.Hour;
				if(time.Minute == 30) 
				{
					period++;
				}
				CSVImportRow[3] = period;
				CSVImportDT.Rows.Add(CSVImportRow);
			}

			try
			{
				DataAccessManager.UpdateData(CSVImportDT, insertProc);
				return 0;
			}
			catch(Exception e) 
			{
				Console.WriteLine(e.ToString());
				return 1;
			}
		}

		private static int writeExternalDatabaseTable(LoadProfileInput lpi) 
		{

			// Writes nothing and reports success.
			return 0;
		}

		/// <summary>
		/// Makes one extra procedure call for each simple load in the result, so the number of
		/// queries grows with the number of simple loads.
		/// </summary>
		public static ArrayList getAllLoadDetails() 
		{
			DataTable LoadDetailsDT = new DataTable();

			DataAccessManager.ReadData("Get_Load_Details", LoadDetailsDT);

			ArrayList loadsArray = new ArrayList(LoadDetailsDT.Rows.Count);
			
			for(int i=0; i < LoadDetailsDT.Rows.Count; i++) 
			{
				LoadProfileInput currentLoad = new LoadProfileInput();
				DataTable userDefinedDT = new DataTable();

				currentLoad.LoadDetails.LoadId = Convert.ToString(LoadDetailsDT.Rows[i][0]);
				currentLoad.LoadDetails.RegionId = Convert.ToString(LoadDetailsDT.Rows[i][1]);
				currentLoad.LoadDetails.ConnectionPointId = Convert.ToString(LoadDetailsDT.Rows[i][2]);
				currentLoad.LoadDetails.loadType = (LoadDetailsInput.TypeOfLoads) Convert.ToInt32(LoadDetailsDT.Rows[i][3]);
				currentLoad.LoadDetails.UnitsUsed = Convert.ToInt32(LoadDetailsDT.Rows[i][4]);
				currentLoad.LoadDetails.LoadNMI = Convert.ToString(LoadDetailsDT.Rows[i][5]);


				HybridDictionary htbl = new HybridDictionary();
				if (Convert.ToInt32(LoadDetailsDT.Rows[i][3]) == (int)LoadDetailsInput.TypeOfLoads.Simple) // Its a Simple Load
				{
					htbl.Add("Load_Name", Convert.ToString(LoadDetailsDT.Rows[i][0]));
					DataAccessManager.ReadData("Get_Specific_User_Defined_Details", userDefinedDT, htbl);
				
					if (userDefinedDT.Rows.Count > 0)
					{
						currentLoad.SimpleBaseComponent = Convert.ToInt32(userDefinedDT.Rows[0][1]);
						currentLoad.SimplePeakComponent = Convert.ToInt32(userDefinedDT.Rows[0][2]);
					}
				}
				loadsArray.Add(currentLoad);
			}

			return loadsArray;
		}

		/// <summary>
		/// Builds rows the same way as writeCSVImportedTable but takes the name from the argument,
		/// so the load needs no details lookup; a bad timestamp throws to the caller.
		/// </summary>
		public static int addtoCSVImports(string LoadName, LoadData data) 
		{
			string insertProc = "Insert_CSV_Data";			

			DataTable CSVImportDT = currentProfiles.Tables["CSVImportedDataLoads"].Clone();			
			for (int i=0; i < data.Tables[0].Rows.Count; i++) 
			{
				DataRow CSVImportRow = CSVImportDT.NewRow();
				CSVImportRow[0] = LoadName; 
				CSVImportRow[1] = data.Tables[0].Rows[i][0]; 
				CSVImportRow[2] = data.Tables[0].Rows[i][1];
				DateTime time = Convert.ToDateTime(data.Tables[0].Rows[i][0]);
				int period = 2 * time.Hour;
				if(time.Minute == 30) 
				{
					period++;
				}
				CSVImportRow[3] = period;
				CSVImportDT.Rows.Add(CSVImportRow);
			}

			try
			{
				DataAccessManager.UpdateData(CSVImportDT, insertProc);
				return 0;
			}
			catch(Exception e) 
			{
				Console.WriteLine(e.ToString());
				return 1;
			}
		}

		public static DateTime getMaxTimestamp(string LoadName) 
		{
			DataTable dtMax = new DataTable();
			HybridDictionary htbl = new HybridDictionary();

			htbl.Add("Load_Name", LoadName);
			DataAccessManager.ReadData("Get_CSV_Max_Timestamp", dtMax, htbl);

			if (dtMax.Rows.Count > 0)
			{
				return Convert.ToDateTime(dtMax.Rows[0][0]);
			}

			// With no row, this is DateTime.MinValue, which callers can compare against to detect
			// a load with no CSV data.
			return new DateTime(); //return default date
		}

		public static void deleteSelectedCSVValues(string LoadName, DateTime earliertime, DateTime latertime) 
		{
			// DeleteData receives the Insert_CSV_Data procedure name together with the name and
			// both time bounds.
			string sp = "Insert_CSV_Data";
			HybridDictionary htbl = new HybridDictionary();
			htbl.Add("Original_Load_Name", LoadName);
			htbl.Add("Original_Timestamp", earliertime);
			htbl.Add("OriginalLaterTimestamp", latertime);
			DataAccessManager.DeleteData(sp, htbl);
		}

		public static DateTime getMinTimestamp(string LoadName) 
		{
			HybridDictionary htbl = new HybridDictionary();
			htbl.Add("Load_Name", LoadName);
			DataTable dtMin = new DataTable();

			DataAccessManager.ReadData("Get_CSV_Min_Timestamp", dtMin, htbl);

			if (dtMin.Rows.Count > 0)
			{
				return Convert.ToDateTime(dtMin.Rows[0][0]);
			}

			return new DateTime(); //return default date
		}

		/// <summary>
		/// A CSV load is read for the given range using the fixed scale pair 1 and 1.
		/// </summary>
		public static LoadProfileInput getLoadProfile(string LoadName, DateTime startDate, DateTime endDate, bool orderDesc) 
		{
			LoadProfileInput retLoad = readLoadDetails(LoadName);
			if (retLoad.LoadDetails.LoadId != null) 
			{
				switch (retLoad.LoadDetails.loadType)
				{
					case LoadDetailsInput.TypeOfLoads.Simple:
						DataTable dtSimple = readSimpleLoadTable(retLoad);
						if (dtSimple.Rows.Count > 0)
						{
							retLoad.SimpleBaseComponent = Convert.ToDouble(dtSimple.Rows[0][1]);
							retLoad.SimplePeakComponent = Convert.ToDouble(dtSimple.Rows[0][2]);
						}
						break;
					case LoadDetailsInput.TypeOfLoads.CSVImport:
						retLoad.LData = readCSVImportTable(retLoad.LoadDetails.LoadId, startDate, endDate, orderDesc);
						break;
					case LoadDetailsInput.TypeOfLoads.ExternalDB:
						retLoad.LData = readExternalDatabaseTable(retLoad);
						break;
					default:
						break;
				}
			}
			else
			{
				return null;
			}
			return retLoad;
		}

		/// <summary>
		/// The UnitsUsed argument picks the scale pair, not the UnitsUsed stored in the details
		/// row.
		/// </summary>
		public static LoadProfileInput getLoadProfile(string LoadName, DateTime startDate, DateTime endDate, bool orderDesc, int UnitsUsed) 
		{
			LoadProfileInput retLoad = readLoadDetails(LoadName);
			if (retLoad.LoadDetails.LoadId != null) 
			{
				switch (retLoad.LoadDetails.loadType)
				{
					case LoadDetailsInput.TypeOfLoads.Simple:
						DataTable dtSimple = readSimpleLoadTable(retLoad);
						if (dtSimple.Rows.Count > 0)
						{
							retLoad.SimpleBaseComponent = Convert.ToDouble(dtSimple.Rows[0][1]);
							retLoad.SimplePeakComponent = Convert.ToDouble(dtSimple.Rows[0][2]);
						}
						break;
					case LoadDetailsInput.TypeOfLoads.CSVImport:
						retLoad.LData = readCSVImportTable(retLoad.LoadDetails.LoadId, startDate, endDate, orderDesc, UnitsUsed);
						break;
					case LoadDetailsInput.TypeOfLoads.ExternalDB:
						retLoad.LData = readExternalDatabaseTable(retLoad);
						break;
					default:
						break;
				}
			}
			else
			{
				return null;
			}
			return retLoad;
		}

		public static ArrayList getAllSimpleLoads() 
		{
			DataTable LoadDetailsDT = new DataTable();
			// Each row's type is still checked below, so only rows that carry the simple code get
			// base and peak values.
			DataAccessManager.ReadData("Get_Simple_Loads", LoadDetailsDT);
			ArrayList loadsArray = new ArrayList(LoadDetailsDT.Rows.Count);
			
			for(int i=0; i < LoadDetailsDT.Rows.Count; i++) 
			{
				LoadProfileInput currentLoad = new LoadProfileInput();
				DataTable userDefinedDT = new DataTable();

				currentLoad.LoadDetails.LoadId = Convert.ToString(LoadDetailsDT.Rows[i][0]);
				currentLoad.LoadDetails.RegionId = Convert.ToString(LoadDetailsDT.Rows[i][1]);
				currentLoad.LoadDetails.ConnectionPointId = Convert.ToString(LoadDetailsDT.Rows[i][2]);
				currentLoad.LoadDetails.loadType = (LoadDetailsInput.TypeOfLoads) Convert.ToInt32(LoadDetailsDT.Rows[i][3]);
				currentLoad.LoadDetails.UnitsUsed = Convert.ToInt32(LoadDetailsDT.Rows[i][4]);
				currentLoad.LoadDetails.LoadNMI = Convert.ToString(LoadDetailsDT.Rows[i][5]);

				HybridDictionary htbl = new HybridDictionary();
				if (Convert.ToInt32(LoadDetailsDT.Rows[i][3]) == (int)LoadDetailsInput.TypeOfLoads.Simple) // Its a Simple Load
				{
					htbl.Add("Load_Name", Convert.ToString(LoadDetailsDT.Rows[i][0]));
					DataAccessManager.ReadData("Get_Specific_User_Defined_Details", userDefinedDT, htbl);
				
					if (userDefinedDT.Rows.Count > 0)
					{
						currentLoad.SimpleBaseComponent = Convert.ToInt32(userDefinedDT.Rows[0][1]);
						currentLoad.SimplePeakComponent = Convert.ToInt32(userDefinedDT.Rows[0][2]);
					}
				}
				loadsArray.Add(currentLoad);
			}
			return loadsArray;
		}
	}
}
