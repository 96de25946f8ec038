/*
 * Edits a set of colour scales in place. Assigning ColourScales sorts the list by name, keys it by
 * ID into a dictionary and fills the list view, with each item keyed by the scale's ID and tagged
 * with the scale. It then loads the first scale into the detail panel. After that, list selection,
 * the two up-downs and the reset buttons all go through scaleBeingEdited. Min and Max changes are
 * clamped and written straight into the shared ColourScale objects, and the edited item's text is
 * prefixed as a marker. Reading ColourScales returns those same edited instances.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace lornelix.Plugins.Display
{
    /// <summary>
    /// A user control for viewing and editing <see cref="ColourScale">ColourScales.</see>
    /// </summary>
    public partial class ColourScaleEditor : UserControl
    {
        #region Constants

        /// <summary>
        /// Prefixed once to an item's text when its scale's Min or Max changes, so "Scale 1"
        /// becomes "* Scale 1".
        /// </summary>
        protected const string EDITED_SCALE_INDICATOR = "* ";
        /// <summary>
        /// The {0} placeholder is filled with the scale name when a sample image loads.
        /// </summary>
        protected const string FORMAT_SAMPLE_HEADER = "The {0} applies to all data like the highlighted areas.";

        #endregion

        #region Protected Static members

        protected static readonly decimal SCALE_VALUE_INCREMENT = 1M;

        /// <summary>
        /// The Min range runs from -500000 to 499999 and the Max range from -499999 to 500000. Each
        /// up-down therefore always keeps at least one value the other cannot reach, and the
        /// constructor applies these limits over the designer's symmetric ±500000.
        /// </summary>
        protected static readonly decimal SCALE_VALUE_MINIMUM_MIN = -500000M;

        protected static readonly decimal SCALE_VALUE_MINIMUM_MAX = 499999M;

        protected static readonly decimal SCALE_VALUE_MAXIMUM_MIN = -499999M;

        protected static readonly decimal SCALE_VALUE_MAXIMUM_MAX = 500000M;

        #endregion

        #region Protected Instance Members

        /// <summary>
        /// { ColourScale.ID, ColourScale }
        /// </summary>
        protected Dictionary<string, ColourScale> colourScalesDictionary;
        /// <summary>
        /// The scale shown in the detail panel, or null when none is shown. It is compared by
        /// reference to skip redundant reloads.
        /// </summary>
        protected ColourScale scaleBeingEdited;
        /// <summary>
        /// Backing field only; set it through ScaleInfoPanelVisible so the panel is shown or hidden
        /// to match.
        /// </summary>
        private bool _ScaleInfoPanelVisible;

        #endregion

        #region Protected Properties

        protected string ScaleNameOnForm
        {
            get { return lblColourScales_ScaleInfo_Name.Text; }
        }

        /// <summary>
        /// Reading returns the first selected item in list order, or null if nothing is selected.
        /// </summary>
        protected ListViewItem ListViewItemSelectedOnForm
        {
            get
            {
                foreach (ListViewItem item in lstvColourScales_AvailableScales.Items)
                {
                    if (item.Selected)
                    {
                        return item;
                    }
                }

                return null;
            }

            // The selection handler is detached only while clearing, so deselecting does not reach
            // LoadColourScaleIntoDisplay(null) and hide the panel. It is reattached before the new
            // item is selected, so that selection does fire the handler. That call is a no-op when
            // the item's scale is already scaleBeingEdited.
            set
            {
                // Let's not cause any redundant updates:
                lstvColourScales_AvailableScales.SelectedIndexChanged -= lstvColoursScales_AvailableScales_SelectedIndexChanged;

                // Unselect all items
                foreach (ListViewItem item in lstvColourScales_AvailableScales.Items)
                {
                    item.Selected = false;
                }

                lstvColourScales_AvailableScales.SelectedIndexChanged += lstvColoursScales_AvailableScales_SelectedIndexChanged;

                // An item not in this list view is rejected with ArgumentException after the
                // existing selection has already been cleared.
                if (lstvColourScales_AvailableScales.Items.Contains(value))
                {
                    value.Selected = true;
                    lstvColourScales_AvailableScales.Select();
                }
                else
                {
                    throw new ArgumentException("Supplied ListViewItem does not belong to the ListView on this control.");
                }
            }
        }

        protected bool ScaleInfoPanelVisible
        {
            get { return _ScaleInfoPanelVisible; }

            set
            {
                _ScaleInfoPanelVisible = value;

                // Application.DoEvents afterwards pumps pending messages so the show or hide
                // repaints immediately.
                if (_ScaleInfoPanelVisible)
                {
                    pnlColourScales_ScaleInfo.Show();
                }
                else
                {
                    pnlColourScales_ScaleInfo.Hide();
                }

                // Otherwise the above changes wont show up.
                Application.DoEvents();
            }
        }

        /// <summary>
        /// These read the up-downs' current values, not the scale's stored Min and Max.
        /// </summary>
        protected decimal MinScaleValueOnForm
        {
            get
            {
                return this.numColourScales_ScaleInfo_Min.Value;
            }
        }

        protected decimal MaxScaleValueOnForm
        {
            get
            {
                return this.numColourScales_ScaleInfo_Max.Value;
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Hidden from the designer's property grid.
        /// </summary>
        [Browsable(false)]
        public List<ColourScale> ColourScales
        {
            get
            {
                // Builds a new list on each read, but it holds the same ColourScale instances the
                // editor mutates, so edits are already applied to them.
                return TransformDictionaryToList(colourScalesDictionary);
            }

            set
            {
                // Sorts the caller's list in place by Name before keying it. A null list throws
                // here.
                value.Sort( (first, second) =>
                    string.Compare(first.Name, second.Name)
                    );

                // Duplicate IDs keep the first scale only. The whole list view is rebuilt and the
                // first scale is loaded.
                this.colourScalesDictionary = TransformListToDictionary(value);
                this.InitaliseWithColourScales(this.colourScalesDictionary);
            }
        }

        #endregion

        #region Event Handling Members

        private void btnColourScales_ResetAll_Click(object sender, EventArgs e)
        {
            this.ResetAllScalesToDefault();
        }

        private void btnColourScales_ScaleInfo_Reset_Click(object sender, EventArgs e)
        {
            // Does nothing to the display unless resetting changes the scale's IsDefault state.
            this.ResetScaleToDefault(scaleBeingEdited);
        }

        private void lstvColoursScales_AvailableScales_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Zero or several selected items both clear the panel. Exactly one item with a
            // ColourScale tag loads that scale, unless it is already loaded.
            if (this.lstvColourScales_AvailableScales.SelectedItems.Count == 1)
            {
                ListViewItem theSelectedItem = this.lstvColourScales_AvailableScales.SelectedItems[0];

                if (theSelectedItem.Tag!=null && theSelectedItem.Tag is ColourScale)
                {
                    ColourScale scale = (ColourScale)theSelectedItem.Tag;

                    if (scale != scaleBeingEdited)
                    {
                        LoadColourScaleIntoDisplay(scale);
                    }
                }
            }
            // Undecided if we should just not change the display if their
            // selected multiple items, or somehow show that we cant edit
            // more than one scale at once.
            else
            {
                LoadColourScaleIntoDisplay(null);
            }
        }

        /// <remarks>Ensure this response is only initiated when the MIN sets off the notification.</remarks>
        private void numColourScales_ScaleInfo_Min_ValueChanged(object sender, EventArgs e)
        {
            // Passes false for updateUpDown because the up-down already shows the value.
            // Convert.ToInt64 rounds the decimal, but with increment 1 and no decimal places the
            // value is already whole.
            if (sender == this.numColourScales_ScaleInfo_Min)
            {
                this.ChangeMinValueOfScaleBeingEdited(Convert.ToInt64(this.numColourScales_ScaleInfo_Min.Value), false);
            }
        }

        /// <remarks>Ensure this response is only initiated when the MAX sets off the notification.</remarks>
        private void numColourScales_ScaleInfo_Max_ValueChanged(object sender, EventArgs e)
        {
            if (sender == this.numColourScales_ScaleInfo_Max)
            {
                this.ChangeMaxValueOfScaleBeingEdited(Convert.ToInt64(this.numColourScales_ScaleInfo_Max.Value), false);
            }
        }

        #endregion

        #region Constructors

        public ColourScaleEditor()
        {
            this.InitializeComponent();

            // These replace the designer's ±500000 limits on both up-downs with the narrower
            // ranges defined above.
            this.numColourScales_ScaleInfo_Min.Minimum = ColourScaleEditor.SCALE_VALUE_MINIMUM_MIN;
            this.numColourScales_ScaleInfo_Min.Maximum = ColourScaleEditor.SCALE_VALUE_MINIMUM_MAX;
            this.numColourScales_ScaleInfo_Min.Increment = SCALE_VALUE_INCREMENT;
            this.numColourScales_ScaleInfo_Max.Minimum = ColourScaleEditor.SCALE_VALUE_MAXIMUM_MIN;
            this.numColourScales_ScaleInfo_Max.Maximum = ColourScaleEditor.SCALE_VALUE_MAXIMUM_MAX;
            this.numColourScales_ScaleInfo_Max.Increment = SCALE_VALUE_INCREMENT;
        }
        
        #endregion

        #region Public Members

        #endregion

        #region Protected Members

        /// <summary>
        /// Throws for a null dictionary. An empty one leaves the list empty and hides the detail
        /// panel.
        /// </summary>
        protected void InitaliseWithColourScales(Dictionary<string, ColourScale> colourScales)
        {
            if (colourScales == null)
            {
                throw new ArgumentException("The supplied ColourScales collection was null. Thats bad.");
            }
            else
            {
                // Also removes the designer's placeholder items.
                this.lstvColourScales_AvailableScales.Items.Clear();

                // This sends ColourScale Names to the ListView, and adds the 
                // ColourScale.ID as the ListViewItem's Name, which we then use
                // for lookups.
                foreach (KeyValuePair<string, ColourScale> entry in colourScales)
                {
                    ListViewItem item = new ListViewItem(entry.Value.Name);
                    // The item's Name is its key, so FindListViewItemForColourScale can look the
                    // item up by ID later.
                    item.Name = entry.Value.ID;

                    // Now we format our ColourScale.Name. This handles an 
                    // Interface-level signifier or reset-ableness-ness.
                    if (!entry.Value.IsDefault)
                    {
                        // Italic marks scales that differ from their defaults.
                        item.Font = new Font(item.Font, FontStyle.Italic);
                    }
                    
                    // The selection handler reads the scale back from Tag.
                    item.Tag = entry.Value;

                    this.lstvColourScales_AvailableScales.Items.Add(item);
                }

                bool loadedAColourScale = false;
                {
                    if (this.lstvColourScales_AvailableScales.Items.Count > 0)
                    {
                        ListViewItem firstItem = this.lstvColourScales_AvailableScales.Items[0];

                        if (firstItem.Tag != null && firstItem.Tag is ColourScale)
                        {
                            ColourScale scale = (ColourScale)firstItem.Tag;

                            // Loading also selects the matching item and shows the panel.
                            this.LoadColourScaleIntoDisplay(scale);
                            loadedAColourScale = true;
                        }
                    }

                    // This is how I made the old version of this work, that 1
                    // ColourScale was selected and set-up by default.
                    if (!loadedAColourScale)
                    {
                        this.ScaleInfoPanelVisible = false;
                    }
                }
            }
        }

        #region Display Methods

        /// <summary>
        /// A null scale clears scaleBeingEdited and hides the panel.
        /// </summary>
        protected void LoadColourScaleIntoDisplay(ColourScale scale)
        {
            if (scale == null)
            {
                // We're done here.
                scaleBeingEdited = null;
                this.ScaleInfoPanelVisible = false;
            }
            else
            {
                // Assigned before the up-downs are set, because setting their values fires
                // ValueChanged. The handlers then find the new values equal to the scale's own Min
                // and Max, so no edit marker is added. The scale's values must lie within the
                // up-down ranges, or setting Value throws ArgumentOutOfRangeException.
                scaleBeingEdited = scale;


                // Load the data from the ColourScale into the ScaleInfo panel
                this.lblColourScales_ScaleInfo_Name.Text = scale.Name;
                this.numColourScales_ScaleInfo_Min.Value = Convert.ToDecimal(scale.Min);
                this.numColourScales_ScaleInfo_Max.Value = Convert.ToDecimal(scale.Max);


                // Can't guarantee that we'll always have an image for a given sample.
                // So wanted to just not show the sample if this was the case.
                try
                {
                    // The image path is resolved against the application base directory. Only
                    // FileNotFoundException is caught; any other load failure propagates.
                    this.picColourScales_ScaleInfo_Sample_Sample.Image = Image.FromFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, scale.ImagePath));
                    this.lblColourScales_ScaleInfo_Sample_SampleHeader.Text = String.Format(FORMAT_SAMPLE_HEADER, scaleBeingEdited.Name);
                    this.pnlColourScales_ScaleInfo_Sample.Show();
                }
                catch (FileNotFoundException)
                {
                    this.pnlColourScales_ScaleInfo_Sample.Hide();
                }


                // Finally, mark the above ColourScale as SelectedInGUI
                ListViewItem listItemMatchingColourScale =
                    FindListViewItemForColourScale(scale);
                // Makes the list selection match the displayed scale, such as after a reset or on
                // first load.
                this.ListViewItemSelectedOnForm = listItemMatchingColourScale;


                // Show the ColourScaleInfo panel.
                this.ScaleInfoPanelVisible = true;
            }
        }

        /// <summary>
        /// Checks for the prefix first, so repeated edits add it only once.
        /// </summary>
        protected void UpdateListViewItemToIndicateEdit(ListViewItem itemToEdit)
        {
            if (!this.ListViewItemIndicatesEdit(itemToEdit))
            {
                itemToEdit.Text = EDITED_SCALE_INDICATOR + itemToEdit.Text;
            }
        }

        protected bool ListViewItemIndicatesEdit(ListViewItem toCheck)
        {
            return toCheck.Text.StartsWith(EDITED_SCALE_INDICATOR);
        }

        #endregion

        #region Edit/Reset

        /// <summary>
        /// With updateUpDown false, the up-down is written only when the value is clamped against
        /// the scale's Max.
        /// </summary>
        protected void ChangeMinValueOfScaleBeingEdited(long newMin, bool updateUpDown)
        {
            if (scaleBeingEdited != null)
            {
                long oldMin = scaleBeingEdited.Min;
                long currentMax = scaleBeingEdited.Max;

                // Clamps to the Min range first. For example, -600000 becomes -500000 and 700000
                // becomes 499999.
                if (newMin < Convert.ToInt64(ColourScaleEditor.SCALE_VALUE_MINIMUM_MIN))
                {
                    newMin = Convert.ToInt64(ColourScaleEditor.SCALE_VALUE_MINIMUM_MIN);
                }

                if (newMin > Convert.ToInt64(ColourScaleEditor.SCALE_VALUE_MINIMUM_MAX))
                {
                    newMin = Convert.ToInt64(ColourScaleEditor.SCALE_VALUE_MINIMUM_MAX);
                }

                // A Min above the scale's Max is held at the Max, and the up-down is set back to it.
                if (newMin > currentMax)
                {
                    newMin = currentMax;
                    // Setting the up-down raises ValueChanged and re-enters this method with the
                    // clamped value. For example, with Max 100 and an entered value of 150, both
                    // passes store 100 as Min. The marker still appears only once.
                    this.numColourScales_ScaleInfo_Min.Value = Convert.ToDecimal(newMin);
                }

                // The scale is marked as edited only when its stored Min actually changes.
                if (oldMin != newMin)
                {
                    scaleBeingEdited.Min = newMin;
                    
                    this.UpdateListViewItemToIndicateEdit(FindListViewItemForColourScale(scaleBeingEdited));
                    
                    if (updateUpDown)
                    {
                        this.numColourScales_ScaleInfo_Min.Value = Convert.ToDecimal(newMin);
                    }   
                }
            }
        }

        /// <summary>
        /// Mirrors ChangeMinValueOfScaleBeingEdited, but uses the Max range and holds Max at or
        /// above the scale's Min.
        /// </summary>
        protected void ChangeMaxValueOfScaleBeingEdited(long newMax, bool updateUpDown)
        {
            if (scaleBeingEdited != null)
            {
                long currentMin = scaleBeingEdited.Min;
                long oldMax = scaleBeingEdited.Max;

                if (newMax < Convert.ToInt64(ColourScaleEditor.SCALE_VALUE_MAXIMUM_MIN))
                {
                    newMax = Convert.ToInt64(ColourScaleEditor.SCALE_VALUE_MAXIMUM_MIN);
                }

                if (newMax > Convert.ToInt64(ColourScaleEditor.SCALE_VALUE_MAXIMUM_MAX))
                {
                    newMax = Convert.ToInt64(ColourScaleEditor.SCALE_VALUE_MAXIMUM_MAX);
                }

                // A Max below the scale's Min is held at the Min, and the up-down is set back to it.
                if (newMax < currentMin)
                {
                    newMax = currentMin;
                    this.numColourScales_ScaleInfo_Max.Value = Convert.ToDecimal(newMax);
                }

                if (oldMax != newMax)
                {
                    scaleBeingEdited.Max = newMax;
                    this.UpdateListViewItemToIndicateEdit(FindListViewItemForColourScale(scaleBeingEdited));

                    if (updateUpDown)
                    {
                        this.numColourScales_ScaleInfo_Max.Value = Convert.ToDecimal(newMax);
                    }
                }
            }
        }

        #endregion

        #region Transformers

        /// <summary>
        /// Looks up the item by the key set in InitaliseWithColourScales. Any exception is traced
        /// and null is returned.
        /// </summary>
        protected ListViewItem FindListViewItemForColourScale(ColourScale scale)
        {
            try
            {
                return this.lstvColourScales_AvailableScales.Items[scale.ID];
            }
            catch (Exception e)
            {
                // Is unlikely to reach here.

                Trace.WriteLine(String.Format("Error while attempting to find the ListViewItem for the specified ColourScale with ID {0}.", scale.ID));
                Trace.WriteLine(e);
                return null;
            }
        }

        /// <summary>
        /// The list item is updated and the panel reloaded only when IsDefault flips. When the
        /// panel reloads, the up-downs are set to values the scale already holds, so the handlers
        /// make no further changes.
        /// </summary>
        protected void ResetScaleToDefault(ColourScale scale)
        {
            bool wasDefaultBeforeThis = scale.IsDefault;
            scale.ResetToDefault();

            if (wasDefaultBeforeThis != scale.IsDefault)
            {
                this.UpdateListViewItemToIndicateEdit(FindListViewItemForColourScale(scale));

                if (scaleBeingEdited == scale)
                {
                    this.LoadColourScaleIntoDisplay(scale);
                }
            }
        }

        /// <summary>
        /// Requires ColourScales to have been assigned, since it enumerates colourScalesDictionary.
        /// Resetting does not add or remove dictionary entries during the loop.
        /// </summary>
        protected void ResetAllScalesToDefault()
        {
            foreach (KeyValuePair<string, ColourScale> entry in colourScalesDictionary)
            {
                ResetScaleToDefault(entry.Value);
            }
        }

        /// <summary>
        /// The output list follows the dictionary's enumeration order.
        /// </summary>
        protected List<ColourScale> TransformDictionaryToList(Dictionary<string, ColourScale> toTransform)
        {
            List<ColourScale> outputList = new List<ColourScale>();

            foreach (KeyValuePair<string, ColourScale> entry in toTransform)
            {
                outputList.Add(entry.Value);
            }

            return outputList;
        }

        protected Dictionary<string, ColourScale> TransformListToDictionary(List<ColourScale> toTransform)
        {
            Dictionary<string, ColourScale> outputDictionary = new Dictionary<string,ColourScale>();

            foreach (ColourScale scale in toTransform)
            {
                // The first scale with a given ID wins; later duplicates are traced and dropped.
                if (!outputDictionary.ContainsKey(scale.ID))
                {
                    outputDictionary.Add(scale.ID, scale);
                }
                else
                {
                    Trace.WriteLine("DisplayPluginOptions.TransformListToDictionary: Non-unique ColourScale ID supplied in List. Ignoring.");
                }
            }

            return outputDictionary;
        }

        #endregion
        #endregion

        #region Overrides

        /// <summary>
        /// Disposes the designer's component container, then the control itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
