using System;
using System.Data;
using lornelix.Data.DatabaseAccess;

namespace lornelix.Plugins.LoadProfiles
{
	public class LoadProfilesData
	{
        //private fields

        static dsLoadProfiles profiles;

		public LoadProfilesData()
		{

		}

        public static dsLoadProfiles refreshLoadProfiles()
        {
            return null;
        }
        public static Load buildLoad(int loadIndex)
        {
            //get the  user loads  from the data table
            try
            {
                // An index of -1 gives null without touching the data set.
                if (loadIndex == -1)
                    return null;

                int userIndex = 0;

                Load load = new Load();

                load.LoadId = profiles.LoadDetails.Rows[loadIndex]["Load_Name"].ToString();
				load.RegionId = profiles.LoadDetails.Rows[loadIndex]["Load_Region"].ToString(); 
                load.OffPeakPrice = 0;
                load.PeakPrice = 0;			
				load.ConnectionPointId = profiles.LoadDetails.Rows[loadIndex]["Load_Substation"].ToString();

                // Stops at the first user-defined row whose name matches this load. With no match,
                // userIndex equals Rows.Count, the peak and base reads below throw, and the catch
                // returns null.
                for (; userIndex < profiles.UserDefinedLoads.Rows.Count; userIndex++)
                {
                    if (load.LoadId == profiles.UserDefinedLoads.Rows[userIndex]["Load_Name"].ToString())
                    {
                        break;
                    }
                }
                // Only a value that converts to exactly 1 marks a feed. A DBNull here throws, and
                // the method returns null.
                if (Convert.ToInt32(profiles.Tables["LoadDetails"].Rows[loadIndex]["isFeed"]) == 1)
                {
                    load.IsFeed = true;
                }
                else
                {
                    load.IsFeed = false;
                }

                load.PeakPriceCapacity = Convert.ToDouble(profiles.UserDefinedLoads.Rows[userIndex]["Load_Peak"]);
                load.Capacity = Convert.ToDouble(profiles.UserDefinedLoads.Rows[userIndex]["Load_Base"]);

                return load;
            }
            catch (Exception)
            {

                return null;
            }

        }
       
        #region Data Access 

        /// <summary>
        /// Replaces the shared data set with a new one, so this must run before the other methods,
        /// which all read profiles.
        /// </summary>
        public static DataTable getAvailableLoads()
        {
            //Create datatable to hold the results
            profiles = new dsLoadProfiles();

            //get the results from the database
            refreshLoadProfiles();

            return profiles.Tables["LoadDetails"];
        }
        public static dsLoadProfiles getLoadProfiles()
        {
            return profiles;
        }

        //inserts a new load into the database
        //returns one or two if there is an error else returns zero
        public static int addLoadDetails(string loadName, string regionID, string substation, int isFeed, int tableID)
        {
            try
            {
                //refresh the current existing profiles
                profiles.LoadDetails.AcceptChanges();

                //create new row
                DataRow newLoad = profiles.Tables["LoadDetails"].NewRow();

                //fill in all the data
                newLoad[0] = loadName;
                newLoad[1] = regionID;
                newLoad[2] = substation;
                newLoad[3] = isFeed;
                newLoad[4] = tableID;

                //add the new row
                profiles.LoadDetails.Rows.Add(newLoad);
				
				//tell all lisening that there is a change in the list
                OnChanged(new LoadListEventArgs());	

            }
            catch (Exception)
            {
                return 1;
            }

            // If this commit fails and 2 is returned, listeners have already been told and the new
            // row remains in the in-memory table.
            try
            {
                //commit the results to the database
                DataAccessManager.UpdateData(profiles.LoadDetails, "Insert_Load_Details");

            }
            catch (Exception)
            {
                return 2;
            }

            return 0;
        }


        /// <summary>
        /// Unlike addLoadDetails, nothing here is caught, so any failure reaches the caller.
        /// </summary>
        public static void addUserDefinedLoads(string loadName, double baseUsage, double peakUsage)
        {
            //refresh the current existing profiles
            profiles.UserDefinedLoads.AcceptChanges();

            //create new row
            DataRow newLoad = profiles.UserDefinedLoads.NewRow();

            //fill in all the data
            newLoad[0] = loadName;
            newLoad["Load_Peak"] = peakUsage;
            newLoad["Load_Base"] = baseUsage;

            //add the new row
            profiles.UserDefinedLoads.Rows.Add(newLoad);

            //commit the results to the database
            DataAccessManager.UpdateData(profiles.Tables["UserDefinedLoads"], "Insert_User_Defined_Details");

            
        }
        #endregion Data Access Methods

        #region Events 
        public static event LoadListChangedEventHandler Changed;
        private static void OnChanged(LoadListEventArgs e)
        {
            if (Changed != null)
            {
                Changed(e);
            }
        }
        #endregion

        public static dsLoadProfiles Loads
        {
            get { return profiles; }
        }

        /// <summary>
        /// The first AcceptChanges leaves the deletion as the only pending change. The row is
        /// marked Deleted and stays in Rows until the final AcceptChanges removes it. An
        /// out-of-range index throws to the caller.
        /// </summary>
        public static void deleteLoad(int index)
        {
            profiles.AcceptChanges();
            profiles.LoadDetails.Rows[index].Delete();
            DataAccessManager.UpdateData(profiles.Tables["LoadDetails"], "Insert_Load_Details");

            //tell all lisening that there is a change in the list
            OnChanged(new LoadListEventArgs());

            profiles.AcceptChanges();
        }
    }
}
