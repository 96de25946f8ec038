/*
 * Panel that lays out its child controls itself on every layout pass, taking its settings from a
 * configuration row at construction. With AutoArrange on, children are tiled left to right, top to
 * bottom, in equal cells of a Rows by Columns grid. Otherwise each child whose Tag holds a
 * ControlsRow is sized, and if undocked also positioned, from that row in pixels or as percentages
 * of the client area. The scroll position is reset to the origin while computing and restored
 * afterwards.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
namespace lornelix.Plugins.Display
{
	/// <summary>
	/// This class is designed to solve the problem of nested panels with AutoScroll on them. Your controls are read by this panel
	/// and this panel will then decide how to arrange them in a tiled fasion
	/// </summary>
	public class TiledPanel : System.Windows.Forms.Panel
	{
		#region Private Members  ////////////////////////////////////////////////////////////////////////
		private System.ComponentModel.Container components = null;
		private bool _autoArrange;
		
		private int _Columns = 1;
		private int _Rows = 1;
		#endregion

		public TiledPanel(DisplayPluginConfig.TiledPanelsRow tiledPanelRow) //////////////////////////////////////
		{
			InitializeComponent();
			
			this.AutoScroll = tiledPanelRow.AutoScroll;
			this.AutoArrange = tiledPanelRow.AutoArrange;
			this.Columns = tiledPanelRow.Columns;
			this.Rows = tiledPanelRow.Rows;
			// A null border style keeps the panel default; otherwise the name is parsed ignoring
			// case, and an unknown name makes Enum.Parse throw.
			this.BorderStyle = tiledPanelRow.IsBorderStyleNull() ? this.BorderStyle : (BorderStyle) Enum.Parse(typeof(BorderStyle), tiledPanelRow.BorderStyle, true);
		}

		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent() //////////////////////////////////////////////////////////////////////////
		{
			this.components = new System.ComponentModel.Container();
		}

		protected override void OnLayout(LayoutEventArgs levent) ////////////////////////////////////////////////////
		{
			Point oldAutoScroll = this.AutoScrollPosition;
			// The AutoScrollPosition getter returns negated offsets, so the old value is made
			// positive again when restored below; zeroing it first keeps the computed Top and Left
			// relative to the unscrolled origin.
			this.AutoScrollPosition = new Point(0,0);

			int controlsHeight;			
			int controlsWidth;

			Size containerSize = this.ClientSize;
			controlsHeight = containerSize.Height;
			controlsWidth = this.ClientSize.Width;
	  
			if (AutoArrange)
			{
				int heightUsed = 0;
				int widthUsed = 0;
				int columnCount = 0;

				foreach (Control c in this.Controls)
				{
					c.SuspendLayout();
					// Cells are the client size split evenly and truncated: a 600 by 400 client
					// with 3 columns and 2 rows gives 200 by 200 cells at lefts 0, 200 and 400,
					// with the fourth control starting the next row at top 200. Controls past Rows
					// times Columns keep stacking rows below the client area.
					c.Height = (int) ((double) controlsHeight / this.Rows);		
					c.Width = (int) ((double) controlsWidth / this.Columns);
					c.Top = heightUsed;
					c.Left = widthUsed;
					c.ResumeLayout();

					columnCount++;
					if (columnCount >= this.Columns)
					{
						columnCount = 0;
						widthUsed = 0;
						heightUsed += c.Height;
					}
					else 
					{
						widthUsed += c.Width;
					}
				}
			}
			else 
			{
				foreach (Control c in this.Controls) 
				{	
					c.SuspendLayout();
					// Controls without a ControlsRow in their Tag keep their current bounds.
					if (c.Tag is DisplayPluginConfig.ControlsRow)
					{
						DisplayPluginConfig.ControlsRow controlRow = (DisplayPluginConfig.ControlsRow) c.Tag;
						// Relative values are percentages of the client size: Width 25 in an 800
						// pixel wide client gives 200 pixels.
						if (controlRow.RelativeSize) 
						{
							// Docked controls only get the dimension that docking leaves free,
							// height for Top and Bottom and width for Left and Right; Fill gets
							// nothing.
							switch (c.Dock) 
							{
								case DockStyle.None:
									c.Left = ((int) (controlsWidth * (controlRow.Left / 100.0)));
									c.Top = ((int) (controlsHeight * (controlRow.Top / 100.0)));
									c.Width = ((int) (controlsWidth * (controlRow.Width / 100.0)));
									c.Height = ((int) (controlsHeight * (controlRow.Height / 100.0)));
									break;
								case DockStyle.Bottom:
									c.Height = ((int) (controlsHeight * (controlRow.Height / 100.0)));
									break;
								case DockStyle.Left:
									c.Width = ((int) (controlsWidth * (controlRow.Width / 100.0)));
									break;
								case DockStyle.Right :
									c.Width = ((int) (controlsWidth * (controlRow.Width / 100.0)));
									break;
								case DockStyle.Top :
									c.Height = ((int) (controlsHeight * (controlRow.Height / 100.0)));
									break;
								default:
									break;
							}
						}    
						else 
						{
							switch (c.Dock) 
							{
								case DockStyle.None:
									c.Left = (int) (controlRow.Left);
									c.Top = (int) (controlRow.Top);
									c.Width = (int) (controlRow.Width);
									c.Height = (int) (controlRow.Height);
									break;
								case DockStyle.Bottom:
									c.Height = (int) (controlRow.Height);
									break;
								case DockStyle.Left:
									c.Width = (int) (controlRow.Width);
									break;
								case DockStyle.Right :
									c.Width = (int) (controlRow.Width);
									break;
								case DockStyle.Top :
									c.Height = (int) (controlRow.Height);
									break;
								default:
									break;
							}
						}
					}
				}
			}
			// Balances the SuspendLayout each child received above before the base layout runs.
			foreach (Control c in this.Controls) 
			{
				c.ResumeLayout();
			}

			this.AutoScrollPosition = new Point(Math.Abs(oldAutoScroll.X), Math.Abs(oldAutoScroll.Y));
			base.OnLayout(levent);
		}

		#region Public Properties  ///////////////////////////////////////////////////////////////////////
		public int Columns 
		{
			get { return _Columns; }
			set { _Columns = value; }
		}

		public int Rows
		{
			get { return _Rows; }
			set { _Rows = value; }
		}

		public bool AutoArrange 
		{
			get { return _autoArrange; }
			set { _autoArrange = value; }
		}
		#endregion
	} // End of Class
} // End of Namespace
