using System;
using System.Collections;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Serialization.Formatters;
using System.Threading;
using System.Windows.Forms;

namespace DalleVex.FenmeVio.ReportViewer {
	/// <summary>
	/// The report viewer process. The program starts it with one argument, the name it chose for
	/// this viewer: the viewer opens an IPC channel of that port name, holds a mutex of that name
	/// while it starts, and publishes its ReportViewerForm as "FenmeVio.ReportViewer" on the
	/// channel before it lets the mutex go (ReportViewerForm.OnShown). The program then runs the
	/// report it wrote into the report package through the form (IReportProcess.RunReport).
	/// </summary>
	internal static class Program {
		static IpcChannel _channel;

		[STAThread]
		static int Main(string[] args) {
			if (args.Length < 1 || string.IsNullOrEmpty(args[0])) {
				Console.Error.WriteLine("usage: DalleVex.FenmeVio.ReportViewer NAME");
				return 1;
			}
			string name = args[0];

			// Full deserialization lets the program hand in its IReportCallbacks object.
			var serverProvider = new BinaryServerFormatterSinkProvider { TypeFilterLevel = TypeFilterLevel.Full };
			var properties = new Hashtable { { "name", name }, { "portName", name } };
			_channel = new IpcChannel(properties, new BinaryClientFormatterSinkProvider(), serverProvider);
			ChannelServices.RegisterChannel(_channel, false);

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			using (var mutex = new Mutex(true, name)) {
				Application.Run(new ReportViewerForm(mutex));
			}
			return 0;
		}

		/// <summary>
		/// Ends the viewer once the program is gone: closes the channel and leaves the message loop.
		/// </summary>
		internal static void Shutdown() {
			if (_channel != null) {
				ChannelServices.UnregisterChannel(_channel);
				_channel = null;
			}
			Application.Exit();
		}
	}
}
