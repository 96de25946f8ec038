using System;
using System.Windows.Forms;

namespace lornelix.Plugins
{
	/// <summary>
	/// Raised by a plugin to report an error to the host; the host traces it.
	/// </summary>
	public delegate void ClientPluginErrorEventHandler(object sender, ClientPluginErrorEventArgs e);

	public class ClientPluginErrorEventArgs : EventArgs
	{
		private Exception error;

		public ClientPluginErrorEventArgs(Exception error)
		{
			this.error = error;
		}

		public Exception Error
		{
			get { return error; }
		}
	}

	/// <summary>
	/// What the host (FrameworkForm) asks of a plugin: the host shows Interface in its own tab,
	/// merges Menu into its main menu, starts the plugin once every tab exists, and locks or
	/// unlocks it with the display. The host also disposes each plugin and sorts them.
	/// </summary>
	public interface IClientPlugin
	{
		string Name { get; }
		string Description { get; }
		UserControl Interface { get; }
		Menu Menu { get; }
		void Start();
		void Lock();
		void Unlock();
		event ClientPluginErrorEventHandler ClientPluginError;
	}

	/// <summary>
	/// The usual base of a plugin. Plugins sort by SortKey (the Name unless overridden), so the
	/// host's tabs come in SortKey order. Dispose runs DisposeManagedResources and then
	/// DisposeUnmanagedResources once; after it every member that calls CheckDisposed throws.
	/// </summary>
	public abstract class ClientPluginBase : IClientPlugin, IDisposable, IComparable
	{
		private bool disposed = false;

		public event ClientPluginErrorEventHandler ClientPluginError;

		~ClientPluginBase()
		{
			Dispose(false);
		}

		public abstract string Name { get; }

		public abstract string Description { get; }

		public virtual string SortKey
		{
			get { return Name; }
		}

		public abstract UserControl Interface { get; }

		public virtual Menu Menu
		{
			get { return null; }
		}

		public virtual void Start()
		{
		}

		public virtual void Lock()
		{
		}

		public virtual void Unlock()
		{
		}

		public int CompareTo(object obj)
		{
			return string.CompareOrdinal(SortKey, ((ClientPluginBase)obj).SortKey);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (!disposed)
			{
				// The managed part runs before the flag is set, so it can still read the
				// plugin's own properties.
				if (disposing)
				{
					DisposeManagedResources();
				}
				DisposeUnmanagedResources();
				disposed = true;
			}
		}

		protected virtual void DisposeManagedResources()
		{
		}

		protected virtual void DisposeUnmanagedResources()
		{
		}

		protected void CheckDisposed()
		{
			if (disposed)
			{
				throw new ObjectDisposedException(GetType().FullName);
			}
		}

		protected virtual void OnClientPluginError(ClientPluginErrorEventArgs e)
		{
			if (ClientPluginError != null)
			{
				ClientPluginError(this, e);
			}
		}
	}
}
