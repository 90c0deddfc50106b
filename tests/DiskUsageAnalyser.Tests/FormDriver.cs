using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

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
				foreach (Form form in new List<Form>(Application.OpenForms.Cast<Form>())) {
					if (form != this.Form) {
						Dialogs.Add(form.Text);
						form.Close();
					}
				}
			};
			closer.Start();
			Form = new MainForm();
			Form.Show();
			Pump(300);
		}

		public T Get<T>(string name) {
			return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
		}

		public object Call(string name, params object[] args) {
			return typeof(MainForm).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, args);
		}

		public void Pump(int milliseconds) {
			Stopwatch watch = Stopwatch.StartNew();
			while (watch.ElapsedMilliseconds < milliseconds) {
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		public void Dispose() {
			closer.Stop();
			Form.Close();
			Form.Dispose();
			Application.DoEvents();
		}
	}
}
