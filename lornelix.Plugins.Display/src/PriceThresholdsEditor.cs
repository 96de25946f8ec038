/*
 * Lets the user pick, create, edit and delete price thresholds in a list, with one item per
 * threshold and the threshold itself in the item's Tag. Selecting an item loads its threshold into
 * the embedded single-threshold editor. That editor's changes are copied back only when the name
 * is not used by another threshold, and changed items are shown with a leading "* ". The List
 * assigned to PriceThresholds is sorted, added to and removed from in place.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using lornelix.Plugins.Display.Properties;
namespace lornelix.Plugins.Display
{
	public partial class PriceThresholdsEditor : UserControl
	{
		#region Protected Members
		/// <summary>
		/// We can have only one PriceThreshold item selected for editing in the View at a time. This member holds which item 
		/// that is. 
		/// </summary>
		protected PriceThreshold _ThresholdBeingEdited;

		protected List<PriceThreshold> _PriceThresholds;

		/// <summary>
		/// Added once in front of an item's text; ListViewItemIndicatesEdit checks for it so the
		/// text never becomes "* * name".
		/// </summary>
		protected const string EDITED_THRESHOLD_INDICATOR = "* ";
		#endregion

		public PriceThresholdsEditor()
		{
			InitializeComponent();
		}

		#region Public Properties
		/// <summary>
		/// The collection of Price Thresholds to edit. They must be in order of Value
		/// </summary>
		public List<PriceThreshold> PriceThresholds
		{
			get { return _PriceThresholds; }
			set 
			{
				_PriceThresholds = value;
				// Sorts by ascending Value, e.g. values 5, 1, 3 become 1, 3, 5 and are listed in
				// that order; thresholds added later by Create are appended without re-sorting.
				_PriceThresholds.Sort(delegate(PriceThreshold a, PriceThreshold b) { return (decimal.Compare(a.Value,b.Value)); });
				this.InitaliseWithPriceThresholds(_PriceThresholds);
			}
		}
		#endregion

		#region Protected Methods
		protected void InitaliseWithPriceThresholds(List<PriceThreshold> priceThresholds)
		{
			if (priceThresholds == null) 
				throw new ArgumentException("The supplied PriceThresholds collection was null. Thats bad.");

			lstvPriceThresholds.Items.Clear();
			foreach (PriceThreshold threshold in priceThresholds)
			{
				ListViewItem item = this.CreateListViewItemForPriceThreshold(threshold);
				this.AddListViewItemToListView(lstvPriceThresholds,item);
			}
			// Selecting the first item loads it into the editor; an empty list blanks the editor
			// instead.
			this.SelectFirstItemInList(lstvPriceThresholds);
		}

		protected void LoadPriceThresholdIntoDisplay(PriceThreshold threshold)
		{
			if (threshold == null)
			{
				this._ThresholdBeingEdited = null;
				this.priceThresholdEditor.Visible = false;
				this.btnDelete.Enabled = false;				
				return;
			}

			//Note that disabling the Changed Event is VITAL here. Its setting the thresholds properly blah blah that kind of thing
			this.priceThresholdEditor.ChangedEventEnabled = false;
			// With the event off, any Changed raised while the editor takes the new threshold
			// never reaches priceThresholdEditor_Changed. That handler would otherwise copy these
			// values onto _ThresholdBeingEdited, which still holds the previous selection until it
			// is reassigned below, and would mark the item as edited.
			this.priceThresholdEditor.PriceThreshold = threshold;
			this.priceThresholdEditor.ChangedEventEnabled = true;

			this.errorProvider.Clear();
			this._ThresholdBeingEdited = threshold;
			this.priceThresholdEditor.Visible = true;
			this.btnDelete.Enabled = true;
		}

		protected ListViewItem CreateListViewItemForPriceThreshold(PriceThreshold threshold)
		{
			ListViewItem toReturn = new ListViewItem(threshold.Name);
			toReturn.Name = threshold.Name;
			// Selection, delete and edit handlers all map an item back to its threshold through
			// this Tag.
			toReturn.Tag = threshold;
			return toReturn;
		}

		protected void SelectFirstItemInList(ListView listViewToSelectIn)
		{
			if (lstvPriceThresholds.Items.Count > 0)
			{
				ListViewItem item = listViewToSelectIn.Items[0];
				item.Selected = true;
			}
			else 
			{
				//Don't select anything but make sure the editor is blanked out. It should also habe
				//Been blanked out by the ListView selection update code wiring. But still. 
				this.LoadPriceThresholdIntoDisplay(null);
			}
		}

		protected void UpdateListViewItemToIndicateEdit(ListViewItem itemToEdit)
		{
			if (!ListViewItemIndicatesEdit(itemToEdit))
				itemToEdit.Text = EDITED_THRESHOLD_INDICATOR + itemToEdit.Text;

			if (!object.ReferenceEquals(itemToEdit.ListView, null))
			{
				// A width of -1 sizes each column to its widest item so the added prefix stays
				// visible; an item not yet in a view has no ListView and is skipped.
				foreach (ColumnHeader ch in itemToEdit.ListView.Columns) { ch.Width = -1; }
			}
		}

		protected bool ListViewItemIndicatesEdit(ListViewItem toCheck)
		{
			return toCheck.Text.StartsWith(EDITED_THRESHOLD_INDICATOR);
		}

		/// <summary>
		/// Error state lives only in this back colour; ListViewItemIndicatesError detects it by
		/// comparing BackColor with it.
		/// </summary>
		protected Color LIST_VIEW_ERROR_COLOR = Color.FromArgb(255, 164, 140);
		protected void UpdateListViewItemErrorStatus(ListViewItem itemToEdit, bool inError)
		{
			if (inError)
				itemToEdit.BackColor = LIST_VIEW_ERROR_COLOR;
			else
				itemToEdit.BackColor = this.lstvPriceThresholds.BackColor;
		}

		protected bool ListViewItemIndicatesError(ListViewItem toCheck)
		{
			if (toCheck.BackColor == LIST_VIEW_ERROR_COLOR)
				return true;
			return false;
		}

		protected void AddListViewItemToListView(ListView toAddTo, ListViewItem toAdd)
		{
			toAddTo.Items.Add(toAdd);
			foreach (ColumnHeader ch in toAddTo.Columns) { ch.Width = -1; }
		}
		#endregion

		#region UI Events
		private void btnCreate_Click(object sender, EventArgs e)
		{
			using (NewPriceThreshold dlg = new NewPriceThreshold(this._PriceThresholds))
			{			
				// On OK the new threshold is appended, its item is marked as edited from the
				// start, and selecting it loads it into the editor through SelectedIndexChanged.
				if (dlg.ShowDialog() == DialogResult.OK) 
				{
					PriceThreshold newThreshold = dlg.PriceThreshold;
					this._PriceThresholds.Add(newThreshold);
					
					ListViewItem newItem = this.CreateListViewItemForPriceThreshold(newThreshold);
					this.UpdateListViewItemToIndicateEdit(newItem);
					this.AddListViewItemToListView(lstvPriceThresholds, newItem);

					newItem.Selected = true;
				}
			}
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("Are you sure you want to delete this Price Threshold? This will affect all other users of deSide.", "Confirm Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				if (lstvPriceThresholds.SelectedItems.Count == 1)
				{
					ListViewItem item = lstvPriceThresholds.SelectedItems[0];
					if (!object.ReferenceEquals(item.Tag, null) && item.Tag is PriceThreshold)
					{
						PriceThreshold thresholdToDelete = (PriceThreshold)item.Tag;
						this._PriceThresholds.Remove(thresholdToDelete);
						item.Remove();
						this.SelectFirstItemInList(lstvPriceThresholds);
					}
				}
			}
		}

		private void lstvPriceThresholds_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (lstvPriceThresholds.SelectedItems.Count == 1)
			{
				ListViewItem item = lstvPriceThresholds.SelectedItems[0];
				if (!object.ReferenceEquals(item.Tag, null) && item.Tag is PriceThreshold)
				{
					PriceThreshold threshold = (PriceThreshold)item.Tag;
					// Reselecting the threshold already being edited is ignored, so the editor and
					// its error indicator are not reset.
					if (!object.ReferenceEquals(threshold, this._ThresholdBeingEdited))
					{
						this.LoadPriceThresholdIntoDisplay(threshold);
					}
				}
				else
					this.LoadPriceThresholdIntoDisplay(null);
			}
			else
				this.LoadPriceThresholdIntoDisplay(null);
		}

		private void priceThresholdEditor_Changed(object sender, EventArgs e)
		{
			if (sender is PriceThresholdEditor)
			{
				ListViewItem item = this.lstvPriceThresholds.SelectedItems[0];
				PriceThresholdEditor editor = (PriceThresholdEditor)sender;

				//Validation and tidy up of our ListViewItem first.
				PriceThreshold editedThreshold = editor.PriceThreshold;
				// The name match is exact and case-sensitive; finding only the threshold being
				// edited means the name is free. E.g. with "High" and "Low", renaming "Low" to
				// "High" finds the other threshold, so the error shows and nothing is copied back.
				PriceThreshold existingSamenamedThreshold = this._PriceThresholds.Find(delegate(PriceThreshold a) { return a.Name == editedThreshold.Name; });
				if (!object.ReferenceEquals(existingSamenamedThreshold, null) && !object.ReferenceEquals(existingSamenamedThreshold, this._ThresholdBeingEdited))
				{
					errorProvider.SetError(priceThresholdEditor,Resources.ERROR_DUPLICATE_THRESHOLD_NAME);
					errorProvider.SetIconAlignment(priceThresholdEditor, ErrorIconAlignment.TopRight);
				}
				else
				{
					errorProvider.Clear();

					//Then synch the Theshold Being edited to the textBox etc. (we don't use the databinding so its not
					//overwritten because of the weird Value property)
					this._ThresholdBeingEdited.Name = editedThreshold.Name;
					this._ThresholdBeingEdited.Value = editedThreshold.Value;
					this._ThresholdBeingEdited.Colour = editedThreshold.Colour;

					// Text is reset to the plain name and the prefix is re-added, so renaming to
					// "Stop" shows "* Stop" whether or not the item was already marked.
					item.Text = editedThreshold.Name;
					this.UpdateListViewItemToIndicateEdit(item);
				}
			}
		}
		#endregion
	} // End of Class
} // End of Namespace
