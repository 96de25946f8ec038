/*
 * Shows a live reading as a WinForms label: the value or time held at one index of each subscribed
 * TimeSpanValueChecker, or the date of each DateChecker, formatted as text. The constructor takes
 * font, format, index and border settings from a config row and subscribes to checker events.
 * Handlers are marshalled to the UI thread and end in SetValue, which sets the text, recolours the
 * background through an IColourGetter and inverts the fore colour for contrast. With FitText on,
 * text changes and resizes search for a fitting font size. When the AllowDisplayEdit app setting
 * is "true", dragging with the mouse moves the label inside its parent.
 */
#region Using directives
using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
#endregion

namespace lornelix.Plugins.Display
{
   using ToolTip = System.Windows.Forms.ToolTip;

   /// <summary>
   ///  Label for dislaying a value.
   /// </summary>
   internal class MapLabel : Label
   {
      /// <summary/>
      internal const bool	DefaultFitTextValue = false;

      /// <summary>
      /// True only when the constructor received a colour getter; gates background scaling and the
      /// fore colour swap.
      /// </summary>
      private bool         _ScaleColour;
	   protected IColourGetter _GetterToUse;
	   /// <summary>
	   /// Value last passed to SetValue; NaN for dates, times and "No Data", which makes
	   /// SetBackColour restore the original background.
	   /// </summary>
	   private  double      _ScaleValue;
      private bool         _FitText;
	   private int          _TimeSpanValueIndex;
      /// <summary>
      /// Defaults to true; when false the checker handler shows the time at _TimeSpanValueIndex
      /// instead of its value.
      /// </summary>
      private bool         _UseValue = true;
      private string _Format = string.Empty;
	   /// <summary>
	   /// Records whether ForeColor currently holds the inverted colour, so inversion is applied
	   /// once on dark backgrounds and undone once on light ones.
	   /// </summary>
	   private bool _foreColourSwapped;
	   /// <summary>
	   /// Color.Empty until the first scaled colour is applied; then holds the background to
	   /// restore when there is no value.
	   /// </summary>
	   private Color _OriginalBackColor;
      /// <summary>
      /// Gets/Sets a value indicating if the back colour should be scaled.
      /// </summary>
      public bool ScaleBackgroundColour
      {
         get
         {
            return _ScaleColour;
         }
         set
         {
            _ScaleColour = value;
         }
      }

      /// <summary>
      /// Recolours with the current _ScaleValue when the getter's mapping changes, but only while
      /// scaling is on.
      /// </summary>
      private void _GetterToUse_Changed(object sender, EventArgs e)
      {
         if (_ScaleColour)
         {
            SetBackColour();
         }
      }

	   internal MapLabel()
	   {
	   }

	   internal MapLabel(DisplayPluginConfig.MapLabelsRow mapLabelRow, TimeSpanValueChecker[] timeSpanValueCheckers, DateChecker[] dateCheckers)
		   : this(mapLabelRow, timeSpanValueCheckers, dateCheckers, null)
      {
	   }

	   internal MapLabel(DisplayPluginConfig.MapLabelsRow mapLabelRow, TimeSpanValueChecker[] timeSpanValueCheckers
		   , DateChecker[] dateCheckers, IColourGetter getterToUse)
      {
         AutoSize = false;
         TextAlign = ContentAlignment.MiddleCenter;

         // A null row keeps the Label defaults: no fitting, empty format, index 0, value display.
         if (mapLabelRow != null)
         {
            FitText = !mapLabelRow.IsFitTextNull() && mapLabelRow.FitText;

            if (!mapLabelRow.IsFontIdNull())
            {
               DisplayPluginConfig.FontsRow fontsRow = ((DisplayPluginConfig) mapLabelRow.Table.DataSet).Fonts.FindById(mapLabelRow.FontId);
               if (fontsRow != null)
               {
                  FontStyle fontStyle = FontStyle.Regular;
                  // OR-ing fontStyle with itself changes nothing, so each style flag is added only
                  // when its column is true.
                  fontStyle |= fontsRow.Bold ? FontStyle.Bold : fontStyle;
                  fontStyle |= fontsRow.Italic ? FontStyle.Italic : fontStyle;
                  fontStyle |= fontsRow.Underline ? FontStyle.Underline : fontStyle;
                  fontStyle |= fontsRow.Strikeout ? FontStyle.Strikeout : fontStyle;

                  // A null or empty name, or a null size, falls back to the label's current font.
                  string fontName = fontsRow.IsNameNull() || fontsRow.Name == string.Empty ? Font.Name : fontsRow.Name;
                  float fontSize = fontsRow.IsSizeNull() ? Font.Size : fontsRow.Size;

                  Font = new Font(fontName, fontSize, fontStyle);
               }
            }

            _Format = mapLabelRow.IsFormatNull() ? string.Empty : mapLabelRow.Format;
            _TimeSpanValueIndex = mapLabelRow.TimeSpanValueIndex;
            _UseValue = mapLabelRow.UseValue;
            // Parsed case-insensitively, so "fixedsingle" gives BorderStyle.FixedSingle; a name
            // that is not a member makes Enum.Parse throw.
            BorderStyle = !mapLabelRow.IsBorderStyleNull() ? (BorderStyle)Enum.Parse(typeof(BorderStyle), mapLabelRow.BorderStyle, true) : BorderStyle;
         }

         if (timeSpanValueCheckers != null && timeSpanValueCheckers.Length > 0)
         {
            foreach (TimeSpanValueChecker timeSpanValueChecker in timeSpanValueCheckers)
            {
               // Subscribed through wrappers that post to the UI thread when InvokeRequired.
               timeSpanValueChecker.CurrentDataChanged += threadSafe_timeSpanValueChecker_CurrentDataChanged;
            }
         }

		   if (dateCheckers != null && dateCheckers.Length > 0)
		   {
			   foreach (DateChecker dateChecker in dateCheckers)
			   {
				   dateChecker.DateChanged += threadSafe_dateChecker_MaxDateChanged;
			   }
		   }

         if (getterToUse == null)
         {
            _ScaleColour = false;
         }
         else
         {
            _ScaleColour = true;
            _GetterToUse = getterToUse;
            _GetterToUse.Changed += _GetterToUse_Changed;
         }

         // A missing key leaves dragging off; the value is compared case-insensitively.
         string allowEdit = ConfigurationSettings.AppSettings["AllowDisplayEdit"];
         if (allowEdit != null && allowEdit.ToLower() == "true")
         {
            MouseDown += MapLabel_MouseDown;
            MouseMove += MapLabel_MouseMove;
            MouseUp += MapLabel_MouseUp;
         }
      }

      public bool FitText
      {
         get
         {
            return _FitText;
         }
         set
         {
            _FitText = value;
         }
      }

      private Font FindFontToFit(string text, Rectangle rect)
      {
         float incrementSize = 0.25F; //increment the font size by this amount to improve performance, increasing this value also increases perfromance.
         Size proposedSize = new Size();
         Font testFont = null;
         Font fontToUse = null;

         // This Graphics and each trial Font that is not returned are disposed here.
         Graphics g = CreateGraphics();

         //loop through font sizes until you find one that is just big enough
         float currentFontSize = Font.SizeInPoints;
         // Starts at the current size, grows by 0.25 while the text fits and returns the last
         // fitting font; if the start is too big it shrinks until one fits. E.g. 10pt fits, 10.25
         // fits, 10.5 does not: 10.25 is returned.
         while (true)
         {
            //the size must be at least incrementSize
            //so that there is no infinite loop
            currentFontSize = Math.Max(currentFontSize, incrementSize);
            testFont = new Font(Font.FontFamily, currentFontSize, Font.Style, GraphicsUnit.Point);
            // The text is measured with a space on each side, leaving a margin inside the bounds.
            proposedSize = g.MeasureString(string.Format(" {0} ", text), testFont).ToSize();

            if (proposedSize.Width > rect.Width || proposedSize.Height > rect.Height)
            {
               if (fontToUse != null)
               {
                  testFont.Dispose();
                  break;
               }

               currentFontSize -= incrementSize;
               // Only reachable after trying 0.25pt, because Math.Max clamps to that floor; that
               // smallest font is then returned even though it does not fit.
               if (currentFontSize == 0)
               {
                  fontToUse = testFont;
                  break;
               }
               testFont.Dispose();
            }
            else
            {
               currentFontSize += incrementSize;
               if (fontToUse != null)
               {
                  fontToUse.Dispose();
               }
               fontToUse = testFont;
            }
         }

         g.Dispose();
         // Every break leaves fontToUse set, so a newly created Font is returned.
         return fontToUse;
      }

      protected override void OnTextChanged(EventArgs e)
      {
         SuspendLayout();
         try
         {
            // Fitting runs before base.OnTextChanged, so the font is already adjusted when
            // TextChanged is raised.
            if (Text.Length != 0 && _FitText)
            {
               ScaleFont();
            }

         	base.OnTextChanged(e);
         }
         finally
         {
            ResumeLayout();
         }
      }

      protected override void OnResize(EventArgs e)
      {
         // Base handling runs first so Bounds already has the new size when the font is refitted.
         base.OnResize(e);

         if (Text.Length != 0 && _FitText)
         {
            ScaleFont();
         }
      }

      protected void ScaleFont()
      {
         if (InvokeRequired)
         {
            // Invoke is synchronous, so the font has been applied when ScaleFont returns.
            Invoke(new MethodInvoker(ScaleFont));
         }
         else
         {
            // The full Bounds size of the control is the area the padded text must fit.
            Font fontToUse = FindFontToFit(Text, Bounds);
            if (fontToUse != null)
            {
               Font = fontToUse;
            }
         }
      }

		private void timeSpanValueChecker_CurrentDataChanged(object sender, EventArgs e)
		{
         TimeSpanValueChecker timeSpanValueChecker = (TimeSpanValueChecker)sender;
         double value = double.NaN;
         string textValue = string.Empty;

         SuspendLayout();
         try
         {
				if (_UseValue)
				{
               // A NaN reading is shown as "No Data" and keeps the scale value NaN, restoring the
               // original background.
               value = timeSpanValueChecker.getCurrentValue(_TimeSpanValueIndex);

               if (!double.IsNaN(value))
               {
                  string format = string.Empty;
                  // The row's own format takes precedence; an empty one falls back to the
                  // checker's format.
                  if (_Format.Length == 0)
                  {
                     format = timeSpanValueChecker.Format;
                  }
                  else
                  {
                     format = _Format;
                  }
                  
                  textValue = value.ToString(format, System.Globalization.CultureInfo.CurrentCulture);

                  SetValue(textValue, value);
               }
               else
               {
                  value = double.NaN;
                  textValue = "No Data";

                  SetValue(textValue, value);
               }
				}
				else
				{
               // Time display keeps value NaN, so no background scaling, and uses _Format directly
               // with no fallback.
               textValue = timeSpanValueChecker.getCurrentTime(_TimeSpanValueIndex).ToString(_Format, System.Globalization.CultureInfo.CurrentCulture);

               SetValue(textValue, value);
				}
			}
         finally
         {
            ResumeLayout();
         }
		}

		private void threadSafe_timeSpanValueChecker_CurrentDataChanged(object sender, EventArgs e)
		{
			if (InvokeRequired)
			{
				// BeginInvoke queues the handler and returns, so the raising thread does not wait
				// for the UI.
				BeginInvoke(new timeSpanValueChecker_CurrentDataChangedDelegate(timeSpanValueChecker_CurrentDataChanged), sender, e);
			}
			else
			{
				timeSpanValueChecker_CurrentDataChanged(sender, e);
			}
		}

		private void dateChecker_MaxDateChanged(object sender, EventArgs e)
		{
			DateChecker dateChecker = (DateChecker)sender;
			double value = double.NaN;
			string textValue = string.Empty;

			SuspendLayout();
			try
			{
				// Dates never scale the background, because the value passed on stays NaN.
				textValue = dateChecker.Date.ToString(dateChecker.Format, System.Globalization.CultureInfo.CurrentCulture);

				SetValue(textValue, value);
			}
			finally
			{
				ResumeLayout();
			}
		}

		private void threadSafe_dateChecker_MaxDateChanged(object sender, EventArgs e)
		{
			if (InvokeRequired)
			{
				BeginInvoke(new dateChecker_MaxDateChangedDelegate(dateChecker_MaxDateChanged), sender, e);
			}
			else
			{
				dateChecker_MaxDateChanged(sender, e);
			}
		}

      private void SetValue(string textValue, double scaleValue)
      {
         // Stored before Text is set because SetBackColour reads _ScaleValue.
         _ScaleValue = scaleValue;
         Text = textValue;
         SetBackColour();
      }

		private delegate void timeSpanValueChecker_CurrentDataChangedDelegate(object sender, EventArgs e);

		private delegate void dateChecker_MaxDateChangedDelegate(object sender, EventArgs e);

	   private void InitializeComponent()
	   {
	   }

	   private void SetBackColour()
	   {
		   // For example, scaling on with value 42 and a getter gives the getter's colour for 42;
		   // a later NaN restores the captured original.
		   if (_ScaleColour && !double.IsNaN(_ScaleValue) && _GetterToUse != null)
		   {
			   // Captured only once, before the first override, so later calls never record a
			   // scaled colour as the original.
			   if (_OriginalBackColor.IsEmpty)
			   {
				   _OriginalBackColor = BackColor;
			   }
			   BackColor = _GetterToUse.GetColour(_ScaleValue);
		   }
		   else if (!_OriginalBackColor.IsEmpty)
		   {
			   BackColor = _OriginalBackColor;
		   }
		   if (_ScaleColour)
		   {
			   SetForeColor(BackColor);
		   }
	   }

		private void SetForeColor(Color backColor)
		{
			// Pure black backgrounds, which includes Color.Empty, leave the fore colour unchanged.
			if (backColor.R == 0 && backColor.G == 0 && backColor.B == 0)
			{
				return;
			}
			// Weighted brightness: mid grey (128,128,128) gives 128 + 89.6 + 128 = 345.6, below
			// 350, so it counts as dark; white gives 688.5.
			if (backColor.R + 0.7 * backColor.B + backColor.G < 350) // If colour is dark
			{
				if (!_foreColourSwapped)
				{
					// Inverting each channel twice restores it, e.g. black (0,0,0) becomes white
					// (255,255,255) and back; the result is always opaque.
					int red = 255 - ForeColor.R;
					int green = 255 - ForeColor.G;
					int blue = 255 - ForeColor.B;
					ForeColor = Color.FromArgb(red, green, blue);
					_foreColourSwapped = true;
				}
			}
			else
			{
				if (_foreColourSwapped)
				{
					int red = 255 - ForeColor.R;
					int green = 255 - ForeColor.G;
					int blue = 255 - ForeColor.B;
					ForeColor = Color.FromArgb(red, green, blue);
					_foreColourSwapped = false;
				}
			}
		}

		private void MapLabel_MouseDown(object sender, MouseEventArgs e)
		{
			// The press point within the label and the label's screen rectangle seed the drag
			// frame.
			omp = new Point(e.X, e.Y);
			mRect = new Rectangle(Parent.PointToScreen(Location), Size);
			DrawMovingFrame();
		}

		private void MapLabel_MouseMove(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				// The first draw erases the previous frame and the second draws the new one, since
				// each reversible draw undoes an identical earlier one.
				DrawMovingFrame();
				Point mp = new Point(e.X, e.Y);
				Point npos = new Point();
				// E.g. location (10,20), pressed at (5,5), now at (8,9): new position (13,24).
				npos.X = Location.X + mp.X - omp.X;
				npos.Y = Location.Y + mp.Y - omp.Y;
				npos.X = Math.Min(npos.X, Parent.ClientSize.Width - Width);
				npos.Y = Math.Min(npos.Y, Parent.ClientSize.Height - Height);
				// Max is applied after Min, so a label larger than its parent ends at 0 rather
				// than going negative.
				npos.X = Math.Max(npos.X, 0);
				npos.Y = Math.Max(npos.Y, 0);
				npos = Parent.PointToScreen(npos);
				mRect.Location = npos;
				DrawMovingFrame();
			}
		}

		private void MapLabel_MouseUp(object sender, MouseEventArgs e)
		{
			if (!mRect.IsEmpty)
			{
				DrawMovingFrame();
			}
			// The frame's final screen position is converted back to parent coordinates to place
			// the label.
			Location = Parent.PointToClient(mRect.Location);
		}

		private void DrawMovingFrame()
		{
			// Draws in screen coordinates; repeating the same rectangle erases it.
			ControlPaint.DrawReversibleFrame(mRect, Color.Black, FrameStyle.Thick);
		}

		/// <summary>
		/// Mouse position within the label at the press.
		/// </summary>
		private Point omp;
		/// <summary>
		/// Drag frame in screen coordinates; its Location becomes the label's position on release.
		/// </summary>
		private Rectangle mRect;
   }
}
