using System;
using System.Collections;
using System.Data.OleDb;
using System.Data;
namespace lornelix.Plugins.LoadProfiles
{
	/// <summary>
	/// This class is the top level object, which provides the join between the rest of the system and load profiles. 
	/// It contains a static instance with all available load profiles, and a member which provides an Events based
	/// system to inform the rest of the system when a new profile has been added.
	/// </summary>
	public class LoadProfileManager
	{
		/// <summary>
		/// Shared by every caller, and readAllLoadDetails and the currentLoads setter replace it,
		/// so a reference taken earlier can stop tracking later changes.
		/// </summary>
		static private ArrayList allLoads = new ArrayList();
		/// <summary>
		/// this function is a means of saving the current load profiles.
		/// </summary>
		public static int saveLoadProfile(LoadProfileInput lpi)
		{
			int result=0;

			// The profile joins the cached list before the type-specific save runs, so it is
			// listed whatever that save returns.
			allLoads.Add(lpi);
			// A load type with no case here leaves result at 0 without saving anything.
			switch (lpi.LoadDetails.loadType)
			{
				case LoadDetailsInput.TypeOfLoads.Simple : result = SimpleLoad.saveLoadProfile(lpi); break;
				case LoadDetailsInput.TypeOfLoads.CSVImport : result = CSVImportedLoad.saveLoadProfile(lpi);break;
				case LoadDetailsInput.TypeOfLoads.ExternalDB : result = ExternalDatabaseLoad.saveLoadProfile(lpi);break;
			}
			// Changed is raised only after the save, so handlers that read currentLoads see the
			// new entry.
			OnChanged(new LoadListEventArgs());
			return result;
		}
		/// <summary>
		/// This function is the accessor used to retrieve the list of allLoads. The basic idea behind the use of these two
		/// properties is that once the allLoads functions are retrieved, then all their heavylifting is excuted and,
		/// therefore, all future calls are not required to retrieve the entire view of the database.
		/// </summary>
		public static ArrayList currentLoads
		{
			get{return allLoads;}
			set{allLoads = value;}
		}
		public static LoadProfileInput readLoadProfile(string LoadName)
		{
			return new LoadProfileInput();
		}
		/// <summary>
		/// index must be the position of LoadName in currentLoads; the cached entry is removed
		/// before the stored profile is deleted.
		/// </summary>
		public static void deleteLoadProfile(string LoadName,int index)
		{
			//delete all load information and references to it from the system.
			allLoads.RemoveAt(index);
			deSideDataAccess.deleteLoadProfile(LoadName);
			OnChanged(new LoadListEventArgs());
		}
		public static LoadProfileInput retrieveLoadProfile(string LoadName)
		{
			return deSideDataAccess.getLoadProfile(LoadName);
		}
		public static DataTable retrieveAllLoadDetails()
		{
			return new DataTable();
		}
		public static bool loadPeriodCheck(string LoadName, DateTime startDate, DateTime endDate)
		{
			return false;
		}
		public static void addtoExistingLoad(LoadProfileInput lpi)
		{
			
		}
		/// <summary>
		/// A null details record means no stored profile has this name.
		/// </summary>
		public static bool keyExists(string LoadName)
		{
			LoadDetailsInput ldi = deSideDataAccess.getLoadDetails(LoadName);
			if (ldi==null)
				return false;
			return true;
		}
		public static ArrayList readAllLoadDetails()
		{
			ArrayList loadList = deSideDataAccess.getAllLoadDetails();
			allLoads = loadList;
			return loadList;
		}
		/// <summary>
		/// Event delegate
		/// </summary>
		public static event LoadListChangedEventHandler Changed;
		/// <summary>
		/// Event invoker
		/// </summary>
		/// <param name="e"></param>
		public static void OnChanged(LoadListEventArgs e) 
		{
			// With no subscribers Changed is null, and the check makes raising it a no-op.
			if (Changed != null) Changed(e);
		}

		public static LoadProfileInput fillLoadData(string LoadName)
		{
			return deSideDataAccess.getLoadProfile(LoadName);
		}
		public static LoadProfileInput fillLoadData(string LoadName,DateTime startDate, DateTime endDate, bool orderDesc)
		{
			return deSideDataAccess.getLoadProfile(LoadName, startDate,endDate,orderDesc);
		}
		public static LoadProfileInput fillLoadData(string LoadName,DateTime startDate, DateTime endDate, bool orderDesc,int UnitsUsed)
		{
			return deSideDataAccess.getLoadProfile(LoadName, startDate,endDate,orderDesc, UnitsUsed);
		}
		public static void addToCSVImport(string LoadName,LoadData data)
		{
			deSideDataAccess.addtoCSVImports(LoadName, data);
		}
		/// <summary>
		/// Both ends are inclusive. With stored readings from 1 to 31 January, 5 to 10 January
		/// gives true and 25 January to 2 February gives false.
		/// </summary>
		public static bool dateRangeCorrect(string LoadName, DateTime startDate, DateTime endDate)
		{
			DateTime minLoadDate = deSideDataAccess.getMinTimestamp(LoadName);
			DateTime maxLoadDate = deSideDataAccess.getMaxTimestamp(LoadName);
			if (startDate>=minLoadDate && endDate<=maxLoadDate)
				return true;
			else
				return false;
		}
		
	}
}
