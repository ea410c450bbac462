/*
 * Runs the real program through Ui, each time on a fresh copy of the stub registry. Each test
 * changes controls or answers dialogs, then checks list contents, message boxes, or the values
 * written back under the CLSID key. A dialog's answer is queued before the click that opens it,
 * because the click blocks inside the modal dialog until a timer answers it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using mfLogonConfig;

public class mainFormTests
{
	/// <summary>
	/// Provider identifiers that the window shows as PasswordProvider and Smartcard Credential
	/// Provider, as the assertions below expect.
	/// </summary>
	const string password = "{60B78E88-EAD8-445C-9CFD-0B87F74EA6CD}";
	const string smartcard = "{8FD7E19C-3BF7-489B-A72C-846AB3678C96}";

	/// <summary>
	/// xUnit makes a new instance for each test, so every test starts from an unchanged copy of the
	/// stub registry.
	/// </summary>
	public mainFormTests()
	{
		Ui.ResetRegistry();
	}

	/// <summary>
	/// Writes one value under the program's CLSID key before the window loads it.
	/// </summary>
	static void SetValue(string name, object value)
	{
		using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(Ui.Clsid, true))
		{
			key.SetValue(name, value);
		}
	}

	static ListBox List(Form form, string name)
	{
		return Ui.Get<ListBox>(form, name);
	}

	[Fact]
	public void LoadShowsTheSettingsAndWhiteListsByName()
	{
		// The first identifier matches no provider and is dropped, and the lowercase smartcard
		// identifier still maps to its name, so matching ignores case.
		SetValue("RDPWhiteList", "{00000000-0000-0000-0000-000000000001}," + smartcard.ToLower());
		Ui.Start(form =>
		{
			Assert.Equal(new[] { "127.0.0.1" }, List(form, "hostsLst").Items.Cast<string>());
			Assert.Equal(0, List(form, "hostsLst").SelectedIndex);
			Assert.Equal("1812", form.portTxt.Text);
			Assert.Equal("3", Ui.Get<TextBox>(form, "timeOutTxt").Text);
			Assert.Equal("1", Ui.Get<TextBox>(form, "retryTxt").Text);
			Assert.Equal("testing123", form.secretTxt.Text);
			Assert.Equal("mfLogon", form.nasTxt.Text);
			Assert.Equal("EXAMPLE", Ui.Get<TextBox>(form, "domainTxt").Text);
			Assert.Equal("127.0.0.0/8", Ui.Get<TextBox>(form, "bypassNetTxt").Text);
			Assert.Equal("Administrator", Ui.Get<TextBox>(form, "usersText").Text);
			string[] flags = { "bypassChk", "hostChk", "filtrChk", "debugChk", "incDomainChk" };
			Assert.Equal(new[] { false, true, false, true, false }, Array.ConvertAll(flags, f => Ui.Get<CheckBox>(form, f).Checked));
			Assert.Equal(new[] { "PasswordProvider" }, List(form, "wlLocalLst").Items.Cast<string>());
			Assert.Equal(new[] { "Smartcard Credential Provider" }, List(form, "wlRdpLst").Items.Cast<string>());
			Ui.Click(form, "cancelBtn");
		});
	}

	[Fact]
	public void LoadWithoutTheProviderSaysNotInstalledAndEnds()
	{
		// Changing the default value of the provider's registration key makes the program show the
		// not-installed message and end, so Start returns with no window to answer.
		using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Authentication\Credential Providers\{69759B2C-EA27-4EB7-9CFF-E5A02228ABCE}", true))
		{
			key.SetValue("", "SomeOtherProvider");
		}
		List<string> messages = new List<string>();
		Ui.Message(messages.Add);
		Ui.Start(null);
		Assert.Equal(new[] { "Multifactor logon not installed" }, messages);
	}

	[Fact]
	public void LoadWithoutTheClsidKeyAsksForAdminAndEnds()
	{
		// Without the CLSID key the program shows the Admin message and ends.
		Registry.ClassesRoot.DeleteSubKeyTree(Ui.Clsid);
		List<string> messages = new List<string>();
		Ui.Message(messages.Add);
		Ui.Start(null);
		Assert.Equal(new[] { "Try run config as Admin." }, messages);
	}

	[Fact]
	public void HostsAddEditRemove()
	{
		Ui.Start(form =>
		{
			ListBox hosts = List(form, "hostsLst");
			foreach (string host in new[] { "radius2", "radius3" })
			{
				// Add opens the dialog with an empty host, and each new host is appended and
				// selected.
				Ui.Dialog<hostForm>(d => { Assert.Equal("", d.hostTxt.Text); d.hostTxt.Text = host; Ui.Click(d, "okBtn"); });
				Ui.Click(form, "addHostBtn");
				Assert.Equal(hosts.Items.Count - 1, hosts.SelectedIndex);
			}
			// Index 1 is radius2: Edit shows the current name and Ok replaces it in place, while a
			// cancelled edit leaves the list unchanged.
			hosts.SelectedIndex = 1;
			Ui.Dialog<hostForm>(d => { Assert.Equal("radius2", d.hostTxt.Text); d.hostTxt.Text = "radius4"; Ui.Click(d, "okBtn"); });
			Ui.Click(form, "editHostBtn");
			Ui.Dialog<hostForm>(d => { d.hostTxt.Text = "ignored"; Ui.Click(d, "cancelBtn"); });
			Ui.Click(form, "editHostBtn");
			Assert.Equal(new[] { "127.0.0.1", "radius4", "radius3" }, hosts.Items.Cast<string>());
			// Removing radius4 at index 1 of 3 leaves radius3 at 1, removing at 1 of 2 moves to 0,
			// and removing the last item disables Edit and Remove.
			Ui.Click(form, "removeHostBtn");
			Assert.Equal(new[] { "127.0.0.1", "radius3" }, hosts.Items.Cast<string>());
			Assert.Equal(1, hosts.SelectedIndex);
			Ui.Click(form, "removeHostBtn");
			Assert.Equal(0, hosts.SelectedIndex);
			Ui.Click(form, "removeHostBtn");
			Assert.Empty(hosts.Items);
			Assert.False(Ui.Get<Button>(form, "editHostBtn").Enabled);
			Assert.False(Ui.Get<Button>(form, "removeHostBtn").Enabled);
			Ui.Click(form, "cancelBtn");
		});
	}

	[Fact]
	public void EmptyRadiusHostShowsNoHostAndDisablesEditAndRemove()
	{
		// An empty RadiusHost gives no host at all rather than one empty entry.
		SetValue("RadiusHost", "");
		Ui.Start(form =>
		{
			Assert.Empty(List(form, "hostsLst").Items);
			Assert.False(Ui.Get<Button>(form, "editHostBtn").Enabled);
			Assert.False(Ui.Get<Button>(form, "removeHostBtn").Enabled);
			Ui.Click(form, "cancelBtn");
		});
	}

	[Theory]
	[InlineData("wlLocal")]
	[InlineData("wlRdp")]
	public void WhiteListAddOffersOnlyUnlistedProvidersAndRemove(string prefix)
	{
		SetValue("WhiteList", password);
		SetValue("RDPWhiteList", password);
		Ui.Start(form =>
		{
			Ui.Get<TabControl>(form, "tabControl1").SelectedIndex = 1;
			ListBox list = List(form, prefix + "Lst");
			foreach (string add in new[] { "MultifactorCredentialProvider", "Smartcard Credential Provider" })
			{
				Ui.Dialog<providerForm>(d =>
				{
					Assert.DoesNotContain("PasswordProvider", d.providerCbox.Items.Cast<string>());
					d.providerCbox.SelectedItem = add;
					Ui.Click(d, "okBtn");
				});
				// Each chosen provider is added and selected, and the list stays in sorted order
				// whatever order they were added in.
				Ui.Click(form, prefix + "AddBtn");
				Assert.Equal(add, list.SelectedItem);
			}
			Assert.Equal(new[] { "MultifactorCredentialProvider", "PasswordProvider", "Smartcard Credential Provider" }, list.Items.Cast<string>());
			// With every offered provider already listed, Add opens no dialog, so this queued
			// answer never runs.
			bool shown = false;
			Ui.Dialog<providerForm>(d => { shown = true; Ui.Click(d, "cancelBtn"); });
			Ui.Click(form, prefix + "AddBtn");
			Assert.False(shown);
			// Removing the last of three selects the new last item at index 1, and removing the
			// first keeps index 0 on the next item.
			list.SelectedIndex = 2;
			Ui.Click(form, prefix + "RemoveBtn");
			Assert.Equal(1, list.SelectedIndex);
			list.SelectedIndex = 0;
			Ui.Click(form, prefix + "RemoveBtn");
			Assert.Equal(0, list.SelectedIndex);
			Ui.Click(form, prefix + "RemoveBtn");
			Assert.Empty(list.Items);
			Assert.False(Ui.Get<Button>(form, prefix + "RemoveBtn").Enabled);
			Ui.Click(form, "cancelBtn");
		});
	}

	[Fact]
	public void OkWritesEveryValueBackAndEnds()
	{
		Ui.Start(form =>
		{
			Ui.Dialog<hostForm>(d => { d.hostTxt.Text = "radius2"; Ui.Click(d, "okBtn"); });
			Ui.Click(form, "addHostBtn");
			form.portTxt.Text = "1645";
			Ui.Get<TextBox>(form, "timeOutTxt").Text = "5";
			Ui.Get<TextBox>(form, "retryTxt").Text = "2";
			form.secretTxt.Text = "secret2";
			form.nasTxt.Text = "nas2";
			Ui.Get<TextBox>(form, "domainTxt").Text = "CORP";
			Ui.Get<TextBox>(form, "bypassNetTxt").Text = "";
			Ui.Get<TextBox>(form, "usersText").Text = "guest";
			Ui.Get<CheckBox>(form, "bypassChk").Checked = true;
			Ui.Get<CheckBox>(form, "hostChk").Checked = false;
			Ui.Get<CheckBox>(form, "incDomainChk").Checked = true;
			Ui.Get<TabControl>(form, "tabControl1").SelectedIndex = 1;
			Ui.Dialog<providerForm>(d => { d.providerCbox.SelectedItem = "Smartcard Credential Provider"; Ui.Click(d, "okBtn"); });
			Ui.Click(form, "wlRdpAddBtn");
			Ui.Click(form, "okBtn");
		});
		using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(Ui.Clsid))
		{
			// Hosts are joined with commas in list order, and numbers are stored as integers
			// rather than text.
			Assert.Equal("127.0.0.1,radius2", key.GetValue("RadiusHost"));
			Assert.Equal(1645, key.GetValue("Port"));
			Assert.Equal(5, key.GetValue("Timeout"));
			Assert.Equal(2, key.GetValue("RetransmitCount"));
			Assert.Equal("secret2", key.GetValue("SharedSecret"));
			Assert.Equal("nas2", key.GetValue("NasIdentifier"));
			Assert.Equal("CORP", key.GetValue("Domain"));
			Assert.Equal("", key.GetValue("NetworkBypassList"));
			Assert.Equal("guest", key.GetValue("SkipUsers"));
			// Expected: 1 for Bypass and IncludeDomain, which are set here, 0 for
			// UseHostNameAsClientId, which is cleared here, and SignInFiltr 0 and DebugLog 1 as
			// loaded.
			string[] flags = { "Bypass", "UseHostNameAsClientId", "SignInFiltr", "DebugLog", "IncludeDomain" };
			Assert.Equal(new object[] { 1, 0, 0, 1, 1 }, flags.Select(f => key.GetValue(f)));
			// The local list is written back unchanged, and the RDP list holds only the provider
			// added here, written as its identifier.
			Assert.Equal(password, key.GetValue("WhiteList"));
			Assert.Equal(smartcard, key.GetValue("RDPWhiteList"));
		}
	}

	[Fact]
	public void OkKeepsTheDefaultsOfEmptyNumbers()
	{
		Ui.Start(form =>
		{
			// Empty number fields are written as 1812 for Port and 1 for both Timeout and
			// RetransmitCount, not as the loaded timeout of 3.
			foreach (string name in new[] { "portTxt", "timeOutTxt", "retryTxt" }) Ui.Get<TextBox>(form, name).Text = "";
			Ui.Click(form, "okBtn");
		});
		using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(Ui.Clsid))
		{
			Assert.Equal(new object[] { 1812, 1, 1 }, new[] { "Port", "Timeout", "RetransmitCount" }.Select(v => key.GetValue(v)));
		}
	}

	[Fact]
	public void CancelEndsAndWritesNothing()
	{
		Ui.Start(form =>
		{
			// Cancel must drop edits, so the changed secret never reaches the registry.
			form.secretTxt.Text = "changed";
			Ui.Click(form, "cancelBtn");
		});
		using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(Ui.Clsid))
		{
			Assert.Equal("testing123", key.GetValue("SharedSecret"));
		}
	}

	[Fact]
	public void NumberFieldsTakeDigitsAndBackspaceOnly()
	{
		Ui.Start(form =>
		{
			// OnKeyPress is protected, so it is called through reflection to raise KeyPress as
			// typing would.
			MethodInfo onKeyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
			foreach (string name in new[] { "portTxt", "timeOutTxt", "retryTxt" })
			{
				foreach (char c in "7\ba -")
				{
					KeyPressEventArgs e = new KeyPressEventArgs(c);
					onKeyPress.Invoke(Ui.Get<TextBox>(form, name), new object[] { e });
					// The digit 7 and backspace pass with Handled false, while the letter, space
					// and minus are swallowed.
					Assert.Equal("a -".IndexOf(c) >= 0, e.Handled);
				}
			}
			Ui.Click(form, "cancelBtn");
		});
	}

	[Fact]
	public void CheckSettingsAsksTheRadiusServer()
	{
		List<string> results = new List<string>();
		Ui.Start(form =>
		{
			foreach (string secret in new[] { "testing123", "wrong" })
			{
				form.secretTxt.Text = secret;
				Ui.Dialog<chkForm>(d => { results.AddRange(Ui.Get<ListBox>(d, "resultLst").Items.Cast<string>()); Ui.Click(d, "closeBtn"); });
				Ui.Click(form, "chkBtn");
			}
			Ui.Click(form, "cancelBtn");
		});
		Assert.Equal(new[] { "127.0.0.1 - OK", "127.0.0.1 - Failed" }, results);
	}
}
