using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// Forms share Mono's one UI thread: no test runs beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DiskUsageAnalyser.Tests {
	/// <summary>
	/// Shows a MainForm on this thread and reaches its parts by name. Any other window that
	/// opens, such as a message box, is closed and its caption kept in Dialogs.
	/// </summary>
	public sealed class FormDriver : IDisposable {
		public readonly MainForm Form;
		public readonly List<string> Dialogs = new List<string>();
		readonly System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer() { Interval = 100 };

		public FormDriver() {
			SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
			closer.Tick += delegate {
				foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) {
					if (form != this.Form) {
						// Mono's message box keeps its text in a field of its own.
						FieldInfo message = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
						Dialogs.Add(form.Text + (message == null ? "" : ": " + message.GetValue(form)));
						form.Close();
					}
				}
			};
			closer.Start();
			Form = new MainForm();
			Form.Show();
			Pump(300);
		}

		public TreeView Tree { get { return Get<TreeView>("treeView1"); } }
		public ListView List { get { return Get<ListView>("listView1"); } }

		public T Get<T>(string name) {
			return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
		}

		public object Call(string name, params object[] args) {
			return typeof(MainForm).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, args);
		}

		public string Label(int number) {
			return Get<Label>("label" + number).Text;
		}

		/// <summary>
		/// The list row whose name is text.
		/// </summary>
		public ListViewItem Row(string text) {
			return List.Items.Cast<ListViewItem>().Single(item => item.Text == text);
		}

		public string[] RowNames() {
			return List.Items.Cast<ListViewItem>().Select(item => item.Text).ToArray();
		}

		/// <summary>
		/// Goes to a folder as a typed path does, then waits for the background workers.
		/// </summary>
		public void Browse(string path) {
			Call("GotoFolder", path);
			WaitForWorkers();
		}

		/// <summary>
		/// The shown context menu whose first item is text, found among Mono's tool strips.
		/// </summary>
		public static ContextMenuStrip ShownMenu(string text) {
			IEnumerable strips = (IEnumerable)typeof(ToolStripManager).GetField("toolstrips", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
			return strips.Cast<object>().Select(strip => (strip is WeakReference) ? ((WeakReference)strip).Target : strip).OfType<ContextMenuStrip>()
				.Single(menu => menu.Visible && menu.Items.Count > 0 && menu.Items[0].Text == text);
		}

		public void WaitForWorkers() {
			Stopwatch watch = Stopwatch.StartNew();
			while (watch.ElapsedMilliseconds < 30000 && (Busy("MyWorkerThread") || Busy("MyIconThread"))) Pump(20);
			Pump(100);
		}

		bool Busy(string worker) {
			BackgroundWorker thread = Get<BackgroundWorker>(worker);
			return thread != null && thread.IsBusy;
		}

		public void Pump(int milliseconds) {
			Stopwatch watch = Stopwatch.StartNew();
			while (watch.ElapsedMilliseconds < milliseconds) {
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		/// <summary>
		/// Pumps until condition holds, for at most ten seconds.
		/// </summary>
		public bool PumpUntil(Func<bool> condition) {
			Stopwatch watch = Stopwatch.StartNew();
			while (!condition() && watch.ElapsedMilliseconds < 10000) Pump(20);
			return condition();
		}

		public void Dispose() {
			closer.Stop();
			Form.Close();
			Form.Dispose();
			Application.DoEvents();
		}
	}

	/// <summary>
	/// A folder of the test's own, deleted at the end.
	/// </summary>
	public sealed class TestFolder : IDisposable {
		public readonly string Root = Path.Combine(Path.GetTempPath(), "dua-test-" + Guid.NewGuid().ToString("N"));

		public TestFolder() {
			Directory.CreateDirectory(Root);
		}

		public string Folder(string relative) {
			return Directory.CreateDirectory(Path.Combine(Root, relative)).FullName;
		}

		public string File(string relative, int bytes) {
			string path = Path.Combine(Root, relative);
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			System.IO.File.WriteAllBytes(path, new byte[bytes]);
			return path;
		}

		public void Dispose() {
			Directory.Delete(Root, true);
		}
	}

	/// <summary>
	/// Puts a desktop opener first on PATH that writes down each path it is given.
	/// </summary>
	public sealed class OpenerLog : IDisposable {
		readonly string folder = Path.Combine(Path.GetTempPath(), "dua-opener-" + Guid.NewGuid().ToString("N"));
		readonly string log;
		readonly string path = Environment.GetEnvironmentVariable("PATH");

		public OpenerLog() {
			Directory.CreateDirectory(folder);
			log = Path.Combine(folder, "opened.log");
			string script = Path.Combine(folder, "xdg-open");
			System.IO.File.WriteAllText(script, "#!/bin/sh\necho \"$1\" >> \"" + log + "\"\n");
			Mono.Unix.UnixFileSystemInfo.GetFileSystemEntry(script).FileAccessPermissions = Mono.Unix.FileAccessPermissions.UserReadWriteExecute;
			Environment.SetEnvironmentVariable("PATH", folder + ":" + path);
		}

		/// <summary>
		/// The paths opened so far, waiting a little for the opener to write them.
		/// </summary>
		public string[] Opened(int count) {
			Stopwatch watch = Stopwatch.StartNew();
			while (watch.ElapsedMilliseconds < 10000 && Read().Length < count) Thread.Sleep(20);
			return Read();
		}

		string[] Read() {
			return System.IO.File.Exists(log) ? System.IO.File.ReadAllLines(log) : new string[0];
		}

		public void Dispose() {
			Environment.SetEnvironmentVariable("PATH", path);
			Directory.Delete(folder, true);
		}
	}
}
