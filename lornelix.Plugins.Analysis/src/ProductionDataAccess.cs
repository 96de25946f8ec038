/*
 * Keeps one production data set that every caller shares. It is read from an XML file when the
 * type is first used, and edits are then written back or discarded.
 */
using System.Data;
using System.Windows.Forms;
using System.IO;


 namespace lornelix.Plugins.Analysis{
	/// <summary>
	/// Summary description for ProductionDataAccess.
	/// </summary>
	public class ProductionDataAccess
	{
		public static ProductionData Data = new ProductionData();
		private static string prodConfig = "productiondata.config.xml";
		private static string confPath;
		static ProductionDataAccess()
		{
			// UserAppDataPath ends in a version folder, and its parent does not, so every version
			// of the program uses the same file.
			confPath = Path.Combine(Directory.GetParent(System.Windows.Forms.Application.UserAppDataPath).FullName, prodConfig);
			// Check the path is valid. if it isnt presumably its the first time they've run it 
			if(File.Exists(confPath))
			{
				Data.ReadXml(confPath);
				// Marking the loaded rows as unchanged makes a later RejectChanges return to the
				// file's contents.
				Data.AcceptChanges();
			}
		}

		public static void CommitChanges()
		{
			bool rowsRemoved = false;

			// Select() returns an array, so deleting rows inside the loop does not disturb it.
			foreach(DataRow dr in Data.Widget.Select())
			{
				if(dr.HasErrors)
				{
					dr.Delete();
					rowsRemoved = true;
				}
			}
				
			Data.AcceptChanges();

			Data.WriteXml(confPath);
			if(rowsRemoved)
			{
				MessageBox.Show("There were empty rows in the Production Units table. These have been removed.");
			}
		}
		public static void RejectChanges()
		{
			Data.RejectChanges();
			Data.AcceptChanges();
		}
	}
}
