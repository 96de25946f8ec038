/*
 * Shows an ordered list of query fragments as read-only rich text, with one space after each
 * visible fragment and link fragments drawn in the link colour and font. The box subscribes to
 * every fragment's TextChanged and rebuilds all of its text on any change. Mouse handling maps a
 * character index back to a fragment by the same layout rule. A left press followed by a release
 * over a link, with no move in between, raises QueryLinkClicked with that fragment and the screen
 * point.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace lornelix.Plugins.Analysis
{
	/// <summary>
	/// An extension of the RichTextBox that displays fragments of
	/// editable text and allows to be programmed with events on 
	/// fragment pop ups.
	/// </summary>
	public class QueryTextBox : RichTextBox
	{
		private FragmentList fragments;
		private Font        linkFont;
		private Color		linkColor = Color.Blue;
        private bool        mouseClicked;

		public event QueryLinkClickedEventHandler QueryLinkClicked;
		/// Constructor for component
		public QueryTextBox() : this(new FragmentList())
		{
		}

		/// Constructor for component
		public QueryTextBox(FragmentList frags)
		{
			// Font is set first because linkFont copies its family and size, and later changes to
			// Font do not update linkFont.
			Font = new Font(Font.FontFamily, 12f);
			linkFont = new Font(Font.FontFamily, Font.Size, FontStyle.Underline);
			fragments = frags;
			ReadOnly = true;
			// add events to the fragments...
			foreach (QueryFragment frag in fragments)
			{
				frag.TextChanged += new QueryFragmentTextChangedEventHandler(this.fragment_TextChanged);
			}
		}
		private void RefreshText()
		{
			Text = String.Empty;
			foreach (QueryFragment frag in fragments)
			{
				if (frag.Visible)
				{
					if (frag.Link)
					{
						// Records where this fragment will begin, so that exactly its appended
						// characters can be selected and styled.
						int startIndex = TextLength;
						int length = frag.Length;
						if (length > 0)
						{
							AppendText(frag.Text);
							// set the fragment's bounds
							Select(startIndex, length);
							SelectionColor = linkColor;
							SelectionFont = linkFont;
							// Collapses the selection to just after the link and resets the font
							// and colour, so text appended next is not in link style.
							Select(startIndex + length, 0);
							SelectionFont = Font;
							SelectionColor = ForeColor;
						}
					}
					else if (frag.Length > 0)
						AppendText(frag.Text);
					// The space follows every visible fragment, even an empty one, which matches
					// the length-plus-one step in FragmentUnderMouse.
					AppendText(" ");
				}
			}
		}

		/// Cursor
		public override Cursor Cursor
		{
			get { return Cursor.Current; }
			set { base.Cursor = value; }
		}
		/// Force a text refresh
		public override void Refresh()
		{
			RefreshText();
			base.Refresh();
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			// Any move clears the pressed flag, so dragging after a press does not count as a
			// click on release.
			mouseClicked = false;
			QueryFragment frag = FragmentUnderMouse(GetCharIndexFromPosition(new Point(e.X, e.Y)));
			if (frag != null && frag.Link)
			{
				Cursor.Current = Cursors.Hand;
				return;
			}
			Cursor.Current = Cursors.Default;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			mouseClicked = true;
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (mouseClicked && e.Button == MouseButtons.Left)
			{
				mouseClicked = false;
				Point pt = new Point(e.X, e.Y);
				QueryFragment frag = FragmentUnderMouse(GetCharIndexFromPosition(pt));
				if (frag != null && frag.Link)
				{
					pt = PointToScreen(pt);
					// The event argument takes a ControlQueryFragment, so every link fragment must
					// be one for this cast to succeed.
					OnQueryLinkClicked(new QueryLinkClickedEventArgs((ControlQueryFragment)frag, pt));
				}
			}
		}

		private QueryFragment FragmentUnderMouse(int charIndex)
		{
			int start = 0;
			foreach (QueryFragment frag in fragments)
			{
				if (frag.Visible)
				{
					// Example: with fragments "abc" and "de", the first covers indexes 0 to 2 and
					// the second starts at 4, so index 3, the space, returns null.
					if (start <= charIndex && charIndex < start + frag.Length)
						return frag;
					start += frag.Length + 1;
				}
			}
			return null;
		}

		protected virtual void OnQueryLinkClicked(QueryLinkClickedEventArgs e)
		{
			if (QueryLinkClicked != null)
				QueryLinkClicked(this, e);
		}

		/// <summary>
		/// Creates the list if it is missing, then subscribes to the fragment and redraws at once.
		/// </summary>
		public void AddFragment(QueryFragment f)
		{
			if (fragments == null)
				fragments = new FragmentList();
			fragments.Add(f);
			f.TextChanged += new QueryFragmentTextChangedEventHandler(this.fragment_TextChanged);
			Refresh();
		}

		public FragmentList Fragments
		{
			get { return fragments; }
			set
			{
				// Unsubscribes the old fragments before the swap so they no longer refresh this
				// box.
				foreach (QueryFragment frag in fragments)
				{
					frag.TextChanged -= new QueryFragmentTextChangedEventHandler(this.fragment_TextChanged);
				}
				fragments = value;
				foreach (QueryFragment frag in fragments)
				{
					frag.TextChanged += new QueryFragmentTextChangedEventHandler(this.fragment_TextChanged);
				}
				Refresh();
			}
		}

		/// <summary>
		/// Hides RichTextBox.Clear and also empties the list itself, which is the same list object
		/// passed to the constructor.
		/// </summary>
		public new void Clear()
		{
			foreach (QueryFragment frag in fragments)
			{
				frag.TextChanged -= new QueryFragmentTextChangedEventHandler(this.fragment_TextChanged);
			}
			fragments.Clear();
			base.Clear();
		}

		public Color LinkColor
		{
			get { return linkColor; }
			set
			{
				linkColor = value;
				Refresh();
			}
		}

		public Font LinkFont
		{
			get { return linkFont; }
			set
			{
				linkFont = value;
				Refresh();
			}
		}

		private void fragment_TextChanged(object sender, QueryFragmentTextChangedEventArgs e)
		{
			Refresh();
		}
	}
}
