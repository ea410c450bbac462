using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using mfLogonConfig;

/// <summary>
/// Starts the settings window through the program's own Main, on a fresh copy of stubs/registry,
/// and answers its windows and dialogs from Timers, as a user would.
/// </summary>
static class Ui
{
	static readonly string registry = Path.Combine(Path.GetTempPath(), "mfLogonConfigTests");
	public const string Clsid = @"CLSID\{69759B2C-EA27-4EB7-9CFF-E5A02228ABCE}";
	static readonly List<Timer> pending = new List<Timer>();
	static Exception failure;

	/// <summary>Copies stubs/registry afresh and points Mono's registry at the copy.</summary>
	public static void ResetRegistry()
	{
		if (Directory.Exists(registry)) Directory.Delete(registry, true);
		string stub = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "registry");
		foreach (string file in Directory.GetFiles(stub, "values.xml", SearchOption.AllDirectories))
		{
			string copy = registry + file.Substring(stub.Length);
			Directory.CreateDirectory(Path.GetDirectoryName(copy));
			File.Copy(file, copy);
		}
		Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", registry);
	}

	/// <summary>Runs the program's Main; act, if any, gets the window once it is shown. Returns when the program ends.</summary>
	public static void Start(Action<mainForm> act)
	{
		failure = null;
		if (act != null) When<mainForm>(f => f.Visible, act);
		typeof(mainForm).Assembly.EntryPoint.Invoke(null, null);
		foreach (Timer timer in pending) timer.Dispose();
		pending.Clear();
		if (failure != null) ExceptionDispatchInfo.Capture(failure).Throw();
	}

	/// <summary>Answers the next modal dialog of type T once it is shown.</summary>
	public static void Dialog<T>(Action<T> answer) where T : Form
	{
		When<T>(f => f.Modal && f.Visible, answer);
	}

	/// <summary>Answers the next message box with Ok, handing on its text.</summary>
	public static void Message(Action<string> read)
	{
		When<Form>(f => f.Modal && f.GetType().Name == "MessageBoxForm", f =>
		{
			// Mono's MessageBox keeps its text in this field.
			read((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
			f.DialogResult = DialogResult.OK;
		});
	}

	static void When<T>(Func<T, bool> ready, Action<T> answer) where T : Form
	{
		Timer timer = new Timer();
		timer.Interval = 50;
		timer.Tick += delegate
		{
			T form = Application.OpenForms.Count > 0 ? Application.OpenForms[Application.OpenForms.Count - 1] as T : null;
			if (form == null || !ready(form)) return;
			timer.Stop();
			try
			{
				answer(form);
			}
			catch (Exception e)
			{
				if (failure == null) failure = e;
				Application.Exit();
			}
		};
		pending.Add(timer);
		timer.Start();
	}

	public static T Get<T>(Form form, string name) where T : Control
	{
		return (T)form.Controls.Find(name, true)[0];
	}

	public static void Click(Form form, string button)
	{
		Get<Button>(form, button).PerformClick();
	}
}
