using System.ComponentModel;

namespace lornelix.Plugins.Analysis
{
	/// <summary>
	/// One piece of a QueryTextBox sentence. Changing its text or its visibility raises
	/// TextChanged, so the sentence is rebuilt.
	/// </summary>
	public class QueryFragment : Component
	{
		private string text = string.Empty;
		private bool visible = true;

		public event QueryFragmentTextChangedEventHandler TextChanged;

		public QueryFragment()
		{
		}

		public QueryFragment(IContainer container)
		{
			container.Add(this);
		}

		public string Text
		{
			get { return text; }
			set
			{
				if (text != value)
				{
					text = value;
					OnTextChanged(new QueryFragmentTextChangedEventArgs(this));
				}
			}
		}

		public bool Visible
		{
			get { return visible; }
			set
			{
				if (visible != value)
				{
					visible = value;
					OnTextChanged(new QueryFragmentTextChangedEventArgs(this));
				}
			}
		}

		/// <summary>
		/// Number of characters the fragment takes in the sentence; 0 for no text.
		/// </summary>
		public int Length
		{
			get { return (text == null) ? 0 : text.Length; }
		}

		/// <summary>
		/// Whether the fragment is shown as a link that can be clicked.
		/// </summary>
		public virtual bool Link
		{
			get { return false; }
		}

		protected virtual void OnTextChanged(QueryFragmentTextChangedEventArgs e)
		{
			if (TextChanged != null)
				TextChanged(this, e);
		}
	}
}
