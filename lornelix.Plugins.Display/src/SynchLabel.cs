using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;
using System.Configuration;

namespace lornelix.Plugins.Display
{
	internal class SynchLabel : Label
	{

		// Delegates to get around the cross-thread issues in Compact Framework
		private delegate void timeSpanValueChecker_CurrentDataChangedDelegate( object sender, EventArgs e);
		private delegate void dateChecker_MaxDateChangedDelegate( object sender, EventArgs e);



		#region Constants

		// Defaults:
		internal const bool DefaultFitTextValue = false;

		#endregion Constants

		#region Fields
		private bool _ScaleColour;
		protected IColourGetter _GetterToUse;
		private double _ScaleValue;

		private string _Format = String.Empty;	// Hmm, StringFormat implements IDisposable,
												// but does not appear to return anything,
												// or to allow copying/clone.
		private bool _UseValue = true;

		private TimeSpanValueChecker[] _TimeSpanValueCheckers;
		private bool[] _Subtract;
		private bool _ShowIndex = false;

		private bool _FitText;

		private int _TimeSpanValueIndex;

		private bool _foreColourSwapped = false;
		private System.Drawing.Color _OriginalBackColor;

		Point omp;
		Rectangle mRect;

		#endregion Fields
		#region Construction

		// ---------------------------------------------------------------------------------------
		internal SynchLabel()
		{
		}
		// ---------------------------------------------------------------------------------------
		internal SynchLabel( DisplayPluginConfig.SynchLabelsRow SynchLabelRow,
							TimeSpanValueChecker[] timeSpanValueCheckers, DateChecker[] dateCheckers, bool[] subtract )
			: this( SynchLabelRow, timeSpanValueCheckers, dateCheckers, subtract, null )
		{
		}
		// ---------------------------------------------------------------------------------------
		internal SynchLabel( DisplayPluginConfig.SynchLabelsRow SynchLabelRow,
							TimeSpanValueChecker[] timeSpanValueCheckers, DateChecker[] dateCheckers, bool[] subtract,
							IColourGetter getterToUse )
			: base()
		{
			AutoSize = false;
			TextAlign = ContentAlignment.MiddleCenter;

			// setup grid text due to database
			if( SynchLabelRow != null)
			{
				FitText = ( !SynchLabelRow.IsFitTextNull() && SynchLabelRow.FitText );

				if( !SynchLabelRow.IsFontIdNull())
				{
					DisplayPluginConfig.FontsRow fontRow
							= ( ( DisplayPluginConfig)( SynchLabelRow.Table.DataSet)).Fonts.FindById(
								SynchLabelRow.FontId);

					if( fontRow != null)
					{
						FontStyle fontStyle = FontStyle.Regular;
						// Each flag is ORed in alone. When a flag is off, the current style is
						// ORed in again, which adds nothing.
						fontStyle |= ( fontRow.Bold)? FontStyle.Bold : fontStyle;
						fontStyle |= ( fontRow.Italic)? FontStyle.Italic : fontStyle;
						fontStyle |= ( fontRow.Underline)? FontStyle.Underline : fontStyle;
						fontStyle |= ( fontRow.Strikeout)? FontStyle.Strikeout : fontStyle;

						// Read the font name from the nodes in order of priority.
						// This feels backward, but trust me.
						string fontFamilyName
								= ( fontRow.IsNameNull() || ( fontRow.Name == string.Empty))?
										Font.Name
										: fontRow.Name;

						float fontSize = ( fontRow.IsSizeNull())? Font.Size : fontRow.Size;
						Font = new Font( fontFamilyName, fontSize, fontStyle);
					}	// If we have explicit font information
				}	// If we have an explicit font element

				_Format = ( SynchLabelRow.IsFormatNull())? String.Empty : SynchLabelRow.Format;

				_TimeSpanValueIndex = SynchLabelRow.TimeSpanValueIndex;
				_UseValue = SynchLabelRow.UseValue;
				// The subtract flags are copied, so a later change by the caller has no effect.
				_Subtract = new bool[ subtract.Length];
				subtract.CopyTo( _Subtract, 0);

				_ShowIndex = SynchLabelRow.ShowIndex;

				BorderStyle =
					( SynchLabelRow.IsBorderStyleNull())?
						BorderStyle
						:( BorderStyle)( BorderStyle.Parse(
								typeof( BorderStyle), SynchLabelRow.BorderStyle, true));
			}	// If we got an explicit label row


			// setup event handlers for retrieving the data
			if( timeSpanValueCheckers != null && timeSpanValueCheckers.Length > 0 )
			{
				foreach( TimeSpanValueChecker timeSpanValueChecker in timeSpanValueCheckers )
				{
					// Checker events may arrive on another thread, so they go through the Invoke
					// wrapper. DrawSynchTimeValue then runs on the UI thread.
					timeSpanValueChecker.CurrentDataChanged += new EventHandler( threadSafe_timeSpanValueChecker_CurrentDataChanged);
				}
				// The array is cloned so that a later change to the caller's array does not change
				// which checkers are summed.
				_TimeSpanValueCheckers = (TimeSpanValueChecker[])timeSpanValueCheckers.Clone();
			}

			// setup event handlers for the dates
			if( dateCheckers != null && dateCheckers.Length > 0)
			{
				foreach( DateChecker dateChecker in dateCheckers)
				{
					dateChecker.DateChanged += new EventHandler( threadSafe_dateChecker_MaxDateChanged);
				}
			}

			//	There are probably more elegant ways to invoke colour
			//	scaling, but this matches what SynchDetailGrid is doing.
			if( getterToUse == null)
			{
				_ScaleColour = false;
			}
			else
			{
				_ScaleColour = true;
				_GetterToUse = getterToUse;
				_GetterToUse.Changed += new EventHandler( _GetterToUse_Changed);
			}

			// Dragging is enabled only when this app setting equals "true", ignoring case. It is
			// read once, at construction.
			string allowDisplayEdit = ConfigurationSettings.AppSettings[ "AllowDisplayEdit"];
			if( allowDisplayEdit != null && allowDisplayEdit.ToLower() == "true")
			{
				MouseDown += new MouseEventHandler(SynchLabel_MouseDown);
				MouseMove += new MouseEventHandler(SynchLabel_MouseMove);
				MouseUp += new MouseEventHandler(SynchLabel_MouseUp);
			}
		}	// SynchLabel()


		#endregion Construction
		#region Methods

		// Property to disable scale colour
		public bool ScaleBackgroundColour
		{
			get { return _ScaleColour; }
			set { _ScaleColour = value; }
		}

		private void _GetterToUse_Changed( object sender, EventArgs e)
		{
			if( _ScaleColour)
			{
				SetBackColour();
			}
		}	// _GetterToUse_Changed()

		// Value to size the label to the contents.
		public bool FitText
		{
			get { return _FitText; }
			set { _FitText = value; }
		}	// FitText Get, Set

		// ---------------------------------------------------------------------------------------
		private Font FindFontToFit( string text, Rectangle rect)
		{
			Graphics g = null;
			// The font size moves in steps of 0.25 pt. It grows while the padded text fits and
			// shrinks while it does not. Once a fitting size has been found, the first size that
			// fails stops the search and the last fitting font is kept. Example: at 10 pt it fits,
			// 10.25 fits, 10.5 fails, so 10.25 is returned.
			float dFontSize = 0.25f;
			float fontSizeToTry = Single.NaN;
			Size sizeMeasure = Size.Empty;

			Font test = null;

			Font result = null;

			g = this.CreateGraphics();
			fontSizeToTry = Font.SizeInPoints;

			bool foundFit = false;
			while( !foundFit)
			{
				test = new Font( Font.FontFamily, fontSizeToTry, Font.Style, GraphicsUnit.Point);

				// leave a bit of extra room on width for better results
				sizeMeasure = g.MeasureString( String.Format(
						CultureInfo.CurrentCulture, " {0} ", text), test).ToSize();
				if( sizeMeasure.Width > rect.Width || sizeMeasure.Height > rect.Height)
				{
					if( result != null)
					{
						test.Dispose();
						break;
					}

					fontSizeToTry -= dFontSize;
					// The shrinking stops at zero or below, so a size that is not a multiple of
					// 0.25 ends on its last positive step and sizes that never fit stop there.
					if( fontSizeToTry <= 0)
					{
						result = test;
						break;
					}
					test.Dispose();
				}
				else
				{
					fontSizeToTry += dFontSize;
					if( result != null)
					{
						result.Dispose();
					}
					result = test;
				}
			}

			g.Dispose();
			return result;
		}	// FindFontToFit()

		// ---------------------------------------------------------------------------------------
		protected override void OnTextChanged( EventArgs e)
		{
			SuspendLayout();
			try
			{
				// The font is refitted before the base handler runs, so the new text is shown in
				// its fitted size.
				if( ( Text.Length != 0) && _FitText)
				{
					ScaleFont();
				}
				base.OnTextChanged( e);
			}
			finally
			{
				ResumeLayout();
			}
		}	// OnTextChanged()

		// ---------------------------------------------------------------------------------------
		protected override void OnResize( EventArgs e)
		{
			// The base handler runs first, so that Bounds already holds the new size when the font
			// is refitted.
			base.OnResize( e);

			if( ( Text.Length != 0) && _FitText)
			{
				ScaleFont();
			}
		}	// OnResize()

		// ---------------------------------------------------------------------------------------
		protected void ScaleFont()
		{
			// Bounds is used only for its width and height.
			Font test = FindFontToFit( Text, Bounds);
			if( test != null)
			{
				Font = test;
			}
		}	// ScaleFont()

		// ---------------------------------------------------------------------------------------
		private void timeSpanValueChecker_CurrentDataChanged( object sender, EventArgs e)
		{
			DrawSynchTimeValue( _UseValue);
		}

		// Issue with Compact Framework referencing Control.Handle causes a thread breach,
		// to get around this the event is not called directly but marshalled onto the main thread
		// ---------------------------------------------------------------------------------------
		private void threadSafe_timeSpanValueChecker_CurrentDataChanged( object sender, EventArgs e)
		{
			if ( InvokeRequired )
				BeginInvoke( new timeSpanValueChecker_CurrentDataChangedDelegate( timeSpanValueChecker_CurrentDataChanged), new object[]{ sender, e } );
			else
				timeSpanValueChecker_CurrentDataChanged( sender, e);
		}

		// ---------------------------------------------------------------------------------------
		private void dateChecker_MaxDateChanged( object sender, EventArgs e)
		{
			DateChecker dateChecker = ( DateChecker)sender;
			double valueToSet = Double.NaN;

			string textValue = String.Empty;

			SuspendLayout();
			try
			{
				// Dates are shown only when the label is set to show time rather than value. NaN
				// as the scale value turns off background scaling for it.
				if( !_UseValue)
				{
					textValue = dateChecker.Date.ToString( dateChecker.Format,
							CultureInfo.CurrentCulture);

					SetValue( textValue, valueToSet);
				}	// if we are using the date, not the value
			}
			finally
			{
				ResumeLayout();
			}
		}	// dateChecker_MaxDateChanged()

		// Issue with Compact Framework referencing Control.Handle causes a thread breach,
		// to get around this the event is not called directly but marshalled onto the main thread
		// ---------------------------------------------------------------------------------------
		private void threadSafe_dateChecker_MaxDateChanged( object sender, EventArgs e)
		{
			if ( InvokeRequired )
				BeginInvoke( new dateChecker_MaxDateChangedDelegate( dateChecker_MaxDateChanged), new object[]{ sender, e } );
			else
				dateChecker_MaxDateChanged( sender, e);
		}

		// ---------------------------------------------------------------------------------------
		private void SetValue( string textValue, double scaleValue)
		{
			_ScaleValue = scaleValue;
			Text = textValue;
			SetBackColour();
		}

		// ---------------------------------------------------------------------------------------
		// required for the designer
		private void InitializeComponent()
		{

		}	// InitializeComponent()

		// ---------------------------------------------------------------------------------------
		private void SetBackColour()
		{
			// check they has been scaling turned on and we actually have a value
			if( _ScaleColour && ( !Double.IsNaN( _ScaleValue)) && ( _GetterToUse != null))
			{
				// initialize original background colour
				if( _OriginalBackColor.IsEmpty)
				{
					_OriginalBackColor = BackColor;
				}
				BackColor = _GetterToUse.GetColour( _ScaleValue);
			}	// If we have a value to scale
			else if( !_OriginalBackColor.IsEmpty)
			{
				BackColor = _OriginalBackColor;
			}	// initialize the original back colour for when the value is not a number

			if( _ScaleColour)
			{
				SetForeColour( BackColor);
			}
		}	// SetBackColour()

		// ---------------------------------------------------------------------------------------
		/// <summary>
		/// Change the fore color so that it can be viewed against the background.
		/// </summary>
		/// <param name="col">The colour to set as the new foreground</param>
		private void SetForeColour( Color col)
		{
			int r, g, b;

			// This is a weighted brightness of the background. Below 350 it counts as dark, for
			// example pure blue gives 0.7 * 255 = 178.5. The foreground is then inverted once, and
			// inverted back when the background is light again. _foreColourSwapped keeps the two
			// inversions paired, so that the original colour is restored.
			if( col.R + 0.7 * col.B + col.G < 350 )
			{
				if( !_foreColourSwapped)
				{
					r = 255 - ForeColor.R;
					g = 255 - ForeColor.G;
					b = 255 - ForeColor.B;

					ForeColor = Color.FromArgb( r, g, b);
					_foreColourSwapped = true;
				}
			}	// The background colour is dark relative to the original foreground.
			else
			{
				if( _foreColourSwapped)
				{
					r = 255 - ForeColor.R;
					g = 255 - ForeColor.G;
					b = 255 - ForeColor.B;

					ForeColor = Color.FromArgb( r, g, b);
					_foreColourSwapped = false;
				}
			}	// Has local background colour, including case of no local colour.
		}	// SetForeColour()

		// ---------------------------------------------------------------------------------------
		private void SynchLabel_MouseDown(object sender, MouseEventArgs e)
		{
			omp = new Point(e.X, e.Y);
			// The frame is tracked in screen coordinates, because DrawReversibleFrame draws on the
			// screen.
			mRect = new Rectangle(Parent.PointToScreen(Location), Size);
			DrawMovingFrame();
		}

		// ---------------------------------------------------------------------------------------
		private void SynchLabel_MouseMove(object sender, MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left)
			{
				// The reversible frame is XOR-drawn, so drawing it again at the same rectangle
				// erases it. Each draw must be paired.
				DrawMovingFrame();  //erase old frame
				Point mp = new Point(e.X, e.Y);
				Point nmp = new Point();

				nmp.X = Location.X + mp.X - omp.X;
				nmp.Y = Location.Y + mp.Y - omp.Y;
				// Clamping against the right and bottom edges comes before clamping against zero,
				// so when the label is larger than the parent, it ends up at 0.
				nmp.X = Math.Min(nmp.X, Parent.ClientSize.Width - Width);
				nmp.Y = Math.Min(nmp.Y, Parent.ClientSize.Height - Height);
				nmp.X = Math.Max(nmp.X, 0);
				nmp.Y = Math.Max(nmp.Y, 0);
				nmp = Parent.PointToScreen(nmp);
				mRect.Location = nmp;

				DrawMovingFrame();  //draw new frame
			}
		}

		// ---------------------------------------------------------------------------------------
		private void SynchLabel_MouseUp(object sender, MouseEventArgs e)
		{
			if(!mRect.IsEmpty)
				DrawMovingFrame();  //erase
			Location = Parent.PointToClient(mRect.Location);
		}

		// ---------------------------------------------------------------------------------------
		private void DrawMovingFrame()
		{
			ControlPaint.DrawReversibleFrame(mRect, Color.Black, FrameStyle.Thick);
		}


		// ---------------------------------------------------------------------------------------
		private void DrawSynchTimeValue( bool useValue)
		{
			// The shared time is the earliest current time among checkers that have rows; checkers
			// with empty tables are skipped. Each checker's value is then taken from the row whose
			// first column parses to exactly that time, and one missing match makes the whole
			// result "Incomplete Data". Example: two checkers at 10:05 and 10:03, the second
			// subtracted, with values 7 and 2 at 10:03 in both tables, give 7 - 2 = 5.
			DateTime synchTime = new DateTime();

			// This reads _TimeSpanValueCheckers.Length before the null check below, so a label
			// built with no checkers throws here, and the catch only writes to the console.
			int[] synchKeys = new int[_TimeSpanValueCheckers.Length];

			int j, i;
			int noData = -1;

			double DisplayValue;
			string strDisplayValue;

			bool haveTime = false;
			int sign = 1;

			bool incompleteData = false;

			try
			{
				if( _TimeSpanValueCheckers != null && _TimeSpanValueCheckers.Length > 0 )
				{
					foreach( TimeSpanValueChecker thisTSVC in _TimeSpanValueCheckers)
					{
						if( !haveTime)
						{
							if( thisTSVC.CurrentDataTable.Rows.Count > 0)
							{
								synchTime = thisTSVC.getCurrentTime();
								haveTime = true;
							}
						} // if we don't have a time so far
						else
						{
							if( ( synchTime.CompareTo( thisTSVC.getCurrentTime()) > 0)
								&& thisTSVC.CurrentDataTable.Rows.Count > 0)
							{
								synchTime = thisTSVC.getCurrentTime();
							}
						}	// if we have a candidate time
					}	// Gather the time

					Console.WriteLine( synchTime.TimeOfDay);

					if( haveTime)
					{
						if( useValue)
						{
							j = 0;
							foreach( TimeSpanValueChecker thisTSVC in _TimeSpanValueCheckers)
							{
								synchKeys[ j] = noData;

								// The loop runs to the end of the table, so if several rows carry
								// the same time, the last one wins.
								for( i = 0; i < thisTSVC.CurrentDataTable.Rows.Count; i++)
								{
									if( synchTime.CompareTo( DateTime.Parse(
												thisTSVC.CurrentDataTable.Rows[ i].ItemArray[ 0].ToString())) == 0)
									{
										synchKeys[ j] = i;
									}
								}	// For each known current data time
								j++;
							}	// For each active checker

							j = 0;
							DisplayValue = 0;
							foreach( TimeSpanValueChecker thisTSVC in _TimeSpanValueCheckers)
							{
								// _Subtract is indexed in step with the checkers, so it needs at
								// least as many entries as there are checkers. It is only filled
								// when a config row was given.
								if( _Subtract[ j])
								{
									sign = -1;
								}
								else
								{
									sign = 1;
								}

								if( synchKeys[ j] > noData)
								{

									DisplayValue += sign * Double.Parse(
											thisTSVC.CurrentDataTable.Rows[ synchKeys[ j]].ItemArray[ 1].ToString());
								}
								else
								{
									incompleteData = true;
								}

								j++;
							}	// For each known time

							// set the notification display
							if( incompleteData)
							{
								strDisplayValue = "Incomplete Data";
								// Incomplete data still passes 0 as the scale value, so the
								// background is coloured as for zero rather than reset to the
								// original colour.
								SetValue( strDisplayValue, 0);
							}	// We are missing data
							else
							{
								if( _ShowIndex)
								{
									strDisplayValue = synchTime.ToString( _Format,
										CultureInfo.CurrentCulture);
									SetValue( strDisplayValue, DisplayValue);
								}	// Show Synch Index
								else
								{
									strDisplayValue = DisplayValue.ToString( _Format,
										CultureInfo.CurrentCulture);
									SetValue( strDisplayValue, DisplayValue);
								}	// Show Value at Synch Index

							}	// We have all the data

						}	// Use the data Value
						else
						{
							strDisplayValue = synchTime.ToString( _Format,
									CultureInfo.CurrentCulture);
							SetValue( strDisplayValue, Double.NaN);
						}	// use the time, not the data
					}
					else
					{
						DisplayValue = Double.NaN;
						strDisplayValue = "No Data";
						SetValue( strDisplayValue, DisplayValue);
					}	// We have no data

				}	// If there is a list of timespan value checkers

			}
			catch( Exception ex)
			{
				Console.WriteLine( ex.ToString());
			}
			finally
			{
				// ResumeLayout runs here with no matching SuspendLayout in this method; the
				// handlers that call SuspendLayout are the date path and OnTextChanged.
				ResumeLayout();
			}
		}	// DrawSynchTimeValue()

		#endregion Methods
	}	// class SynchLabel
}	// lornelix.Plugins.Display
