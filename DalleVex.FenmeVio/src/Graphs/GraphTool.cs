using System;
using System.Windows.Forms;
using Steema.TeeChart.Drawing;
using AP=DalleVex.API;

namespace DalleVex.FenmeVio.Graphs
{
	/// <summary>
	/// Represents a tool associated with a graph
	/// </summary>
	[Serializable]
	abstract class GraphTool : MarshalByRefObject, IDisposable
	{
		Graph graph;
		Cursor mouseCursor;
		bool disposed = false;

		#region Constructors

		protected GraphTool() { }

		/// <summary>
		/// Subscribes the tool's handlers to the graph. Dispose removes exactly these seven, so
		/// both lists must be kept in step.
		/// </summary>
		public virtual void Initialize( Graph g )
		{
			this.graph = g;
			g.MouseDown += MouseDown;
			g.MouseUp += MouseUp;
			g.MouseMove += MouseMove;
			g.MouseWheel += MouseWheel;
			g.DrawComplete += DrawComplete;
			g.KeyDown += KeyDown;
			g.KeyUp += KeyUp;
		}

		#endregion

		public Graph Graph { get { return this.graph; } }

		/// <summary>
		/// Gets or sets the mouse cursor of the graph when the mouse is hovering over the graph or a region of the graph while 
		/// this tool is the active tool.
		/// </summary>
		public virtual Cursor MouseCursor
		{
			get { return mouseCursor; }
			// Writes straight to the graph's cursor, so set this only after Initialize.
			set 
			{
				mouseCursor = value;
				this.graph.Cursor = mouseCursor; 
			}
		}

		#region Utilities 
		internal virtual void MouseDown( object sender, MouseEventArgs e ) { }
		internal virtual void MouseUp( object sender, MouseEventArgs e ) { }
		internal virtual void MouseMove( object sender, MouseEventArgs e ) 
		{
			// Compares first so the cursor is written only when it differs, not on every move.
			if ( Graph.Cursor != MouseCursor )
			{
				//Sometimes the other tools change the cursor after this tool has changed it.
				Graph.Cursor = MouseCursor;
			}
		}
		internal virtual void MouseWheel( object sender, MouseEventArgs e ) { }
        internal virtual void DrawComplete( Graphics3D g1 ) { }
		internal virtual void KeyDown( object sender, KeyEventArgs e ) { }
		internal virtual void KeyUp( object sender, KeyEventArgs e ) { }
		#endregion

		#region IDisposable Members

		/// <summary>
		/// Event raised when this GraphTool object is disposed
		/// </summary>
		internal virtual event EventHandler Disposing;

		/// <summary>
		/// Allows this object to cleanup unmanaged resources before being removed from memory
		/// </summary>
		public void Dispose()
		{
			Dispose( true );
			GC.SuppressFinalize( this );
		}

		/// <summary>
		/// Allows this object to cleanup unmanaged resources before being removed from memory
		/// </summary>
		protected virtual void Dispose( bool disposing )
		{
			if ( !this.disposed )
			{
				if ( disposing )
				{ 
					// Cleanup Managed Resources
					if ( graph != null )
					{
						// Detaching stops the graph from delivering events to this disposed tool.
						graph.MouseDown -= MouseDown;
						graph.MouseUp -= MouseUp;
						graph.MouseMove -= MouseMove;
						graph.MouseWheel -= MouseWheel;
						graph.DrawComplete -= DrawComplete;
						graph.KeyDown -= KeyDown;
						graph.KeyUp -= KeyUp;
						// Resets the cursor so this tool's cursor does not remain on the graph
						// after the tool leaves.
						graph.Cursor = Cursors.Default;
						graph = null;
					}

					lock ( this )
					{
						// Raised only on an explicit Dispose, never from the finalizer.
						if ( Disposing != null ) { Disposing( this, EventArgs.Empty ); }
					}
				}
			}

			disposed = true;
		}

		/// <summary>
		/// Allows this object to cleanup unmanaged resources before being 
		/// removed from memory
		/// </summary>
		~GraphTool()
		{
			// Passes false so finalization leaves the graph and listeners untouched.
			Dispose( false );
		}

		#endregion
	}
}
