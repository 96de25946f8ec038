/*
 * Builds the Options dialog in code, with a section list on the left and a Database panel on the
 * right. GoToSection selects a section and, for Database, rebuilds the rows from
 * DataAccessManager.DataSources. Each row keeps its DataSource object in Tag. Selecting a row
 * copies that row's shown connection string into the text box. Apply writes the trimmed text back
 * through SetConnectionString and then redraws only that row from the data source. Close carries
 * DialogResult.OK and is also the CancelButton.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using lornelix.Data.DatabaseAccess;

namespace lornelix.deSideV2
{
	/// <summary>
	/// The sections of Tools > Options.
	/// </summary>
	internal enum OptionsSection
	{
		Database
	}

	/// <summary>
	/// Tools > Options. The Database section lists the data sources with the connection string
	/// each one uses, and sets a data source's own connection string in place of the default one.
	/// </summary>
	internal class Options_Form : Form
	{
		private ListBox sections_ListBox;
		private Panel database_Panel;
		private ListView dataSources_ListView;
		private TextBox connectionString_TextBox;
		private Button apply_Button;
		private Button close_Button;

		internal Options_Form()
		{
			sections_ListBox = new ListBox();
			database_Panel = new Panel();
			dataSources_ListView = new ListView();
			connectionString_TextBox = new TextBox();
			apply_Button = new Button();
			close_Button = new Button();
			Label connectionString_Label = new Label();

			sections_ListBox.Name = "sections_ListBox";
			// The item texts are the enum names, so GoToSection can select an item by
			// section.ToString(), and each value added to OptionsSection becomes a new item.
			sections_ListBox.Items.AddRange(Enum.GetNames(typeof(OptionsSection)));
			sections_ListBox.SetBounds(10, 10, 120, 300);

			dataSources_ListView.Name = "dataSources_ListView";
			dataSources_ListView.View = View.Details;
			dataSources_ListView.FullRowSelect = true;
			dataSources_ListView.MultiSelect = false;
			// With HideSelection off, the chosen row stays highlighted while the user types in the
			// text box or presses Apply.
			dataSources_ListView.HideSelection = false;
			dataSources_ListView.Columns.Add("Data Source", 170);
			dataSources_ListView.Columns.Add("Database", 70);
			dataSources_ListView.Columns.Add("Connection String", 180);
			dataSources_ListView.Columns.Add("Default", 50);
			dataSources_ListView.SetBounds(0, 0, 480, 200);
			dataSources_ListView.SelectedIndexChanged += new EventHandler(dataSources_ListView_SelectedIndexChanged);
			connectionString_Label.Text = "Connection string of the selected data source:";
			connectionString_Label.SetBounds(0, 210, 480, 20);
			connectionString_TextBox.Name = "connectionString_TextBox";
			connectionString_TextBox.SetBounds(0, 232, 480, 20);
			apply_Button.Name = "apply_Button";
			apply_Button.Text = "Apply";
			apply_Button.SetBounds(405, 262, 75, 25);
			apply_Button.Click += new EventHandler(apply_Button_Click);
			database_Panel.Name = "database_Panel";
			database_Panel.SetBounds(140, 10, 480, 300);
			database_Panel.Controls.AddRange(new Control[] { dataSources_ListView, connectionString_Label, connectionString_TextBox, apply_Button });

			close_Button.Text = "Close";
			close_Button.DialogResult = DialogResult.OK;
			close_Button.SetBounds(545, 320, 75, 25);

			this.Text = "Options";
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterParent;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.ClientSize = new Size(630, 355);
			// Because Close is the CancelButton, Escape closes the form as well as a click does.
			this.CancelButton = close_Button;
			this.Controls.AddRange(new Control[] { sections_ListBox, database_Panel, close_Button });
		}

		/// <summary>
		/// Shows the given section, filled with the current values: the form is kept and shown
		/// again, and the data sources may have changed in between.
		/// </summary>
		internal void GoToSection(OptionsSection section)
		{
			sections_ListBox.SelectedItem = section.ToString();
			if (section == OptionsSection.Database)
			{
				// Refilling also clears the text box, so text left over from an earlier showing
				// cannot be applied to a row.
				FillDataSources();
			}
		}

		private void FillDataSources()
		{
			dataSources_ListView.Items.Clear();
			foreach (DataSource dataSource in DataAccessManager.DataSources.Values)
			{
				// Only the ID is filled here; the three empty cells exist so that ShowDataSource
				// can write SubItems[1] to [3] without adding them.
				ListViewItem item = new ListViewItem(new string[] { dataSource.ID, string.Empty, string.Empty, string.Empty });
				// Apply and ShowDataSource reach the DataSource through Tag, so they need no
				// lookup by ID.
				item.Tag = dataSource;
				ShowDataSource(item);
				dataSources_ListView.Items.Add(item);
			}
			connectionString_TextBox.Text = string.Empty;
		}

		private void ShowDataSource(ListViewItem item)
		{
			DataSource dataSource = (DataSource)item.Tag;
			// When no connection string is active, the row shows an empty string and "No". "Yes"
			// appears only when a string exists and its DefaultConnectionString flag is set.
			DatabaseTypeConnString connString = dataSource.ActiveDatabaseType.ActiveConnString;
			item.SubItems[1].Text = dataSource.ActiveDatabaseType.Name;
			item.SubItems[2].Text = connString == null ? string.Empty : connString.ConnectionString;
			item.SubItems[3].Text = connString != null && connString.DefaultConnectionString ? "Yes" : "No";
		}

		private void dataSources_ListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (dataSources_ListView.SelectedItems.Count > 0)
			{
				// This copies the cell text that ShowDataSource last wrote and does not read the
				// DataSource again. When the selection is cleared the count is 0, so the box keeps
				// its old text.
				connectionString_TextBox.Text = dataSources_ListView.SelectedItems[0].SubItems[2].Text;
			}
		}

		private void apply_Button_Click(object sender, EventArgs e)
		{
			// With no row selected, Apply does nothing, even if the box holds text.
			if (dataSources_ListView.SelectedItems.Count == 0)
			{
				return;
			}
			// The text is trimmed before it is stored, so an all-blank box passes an empty string
			// to SetConnectionString.
			ListViewItem item = dataSources_ListView.SelectedItems[0];
			((DataSource)item.Tag).SetConnectionString(connectionString_TextBox.Text.Trim());
			// The row is redrawn from the DataSource after the change, so its columns show what
			// the data source now reports rather than the text as typed.
			ShowDataSource(item);
		}
	}
}
