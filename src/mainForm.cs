/*
 * A Windows Forms dialog that edits the registry settings of the credential provider whose
 * registered name is "MultifactorCredentialProvider". On load it reads every subkey under the HKLM
 * Credential Providers key into providers, finds that provider's CLSID, and fills the controls
 * from values under HKCR\CLSID\{that CLSID}. White lists are stored as comma-separated CLSIDs but
 * shown as provider names, and providers translates in both directions. Ok writes every control
 * back to the same key and exits the application, while Cancel exits without writing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace mfLogonConfig
{
	public class mainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Maps each upper-cased Credential Providers subkey name to that subkey's default value as
		/// a string. loadProviders fills it, so mainForm_Load must run before any handler reads it.
		/// </summary>
		public Dictionary<string, string> providers;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Imported from mainModule.dll with strings marshalled as ANSI, and returns an int.
		/// </summary>
		[DllImport("mainModule.dll", CharSet = CharSet.Ansi)]
		public static extern int chkRadius(string ip, int port, string secret, string nas, string stationId, int timeout, int retry);
		/// <summary>
		/// Replaces providers with a new dictionary on each call. Keys are upper-cased so that the
		/// upper-cased white-list entries read in mainForm_Load match them.
		/// </summary>
		private void loadProviders()
		{
			providers = new Dictionary<string, string>();
			Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Authentication\Credential Providers");
			foreach (string s in key.GetSubKeyNames())
			{
				Microsoft.Win32.RegistryKey key2 = key.OpenSubKey(s);
				providers.Add(s.ToUpper(), (key2.GetValue("")).ToString());
				key2.Close();
			}
			key.Close();
		}
		public mainForm()
		{
			InitializeComponent();
		}

		private void okBtn_Click(object sender, EventArgs e)
		{
			try
			{
				// The key is opened writable. If it does not exist, nothing is written, but the
				// application still exits below.
				Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(@"CLSID\" + mfGuid, true);
				if (key != null)
				{
					string list = "";
					foreach (string host in this.hostsLst.Items)
					{
						if (list.Length > 0) list += ",";
						list += host;
					}
					key.SetValue("RadiusHost", list);
					list = "";
					// Each displayed name maps back to every CLSID whose name equals it. If two
					// providers share a name, both CLSIDs are written.
					foreach (string wl in this.wlLocalLst.Items)
					{
						foreach (string guid in providers.Keys)
						{
							if (providers[guid] == wl)
							{
								if (list.Length > 0) list += ",";
								list += guid;
							}
						}
					}
					key.SetValue("WhiteList", list);
					list = "";
					foreach (string wl in this.wlRdpLst.Items)
					{
						foreach (string guid in providers.Keys)
						{
							if (providers[guid] == wl)
							{
								if (list.Length > 0) list += ",";
								list += guid;
							}
						}
					}
					key.SetValue("RDPWhiteList", list);
					// Each check box is stored as the int 1 or 0, which SetValue writes as a
					// DWORD. mainForm_Load relies on this when it casts the value back to int.
					if (this.bypassChk.Checked)
					{
						key.SetValue("Bypass", 1);
					}
					else
					{
						key.SetValue("Bypass", 0);
					}
					if (this.hostChk.Checked)
					{
						key.SetValue("UseHostNameAsClientId", 1);
					}
					else
					{
						key.SetValue("UseHostNameAsClientId", 0);
					}
					if (this.filtrChk.Checked)
					{
						key.SetValue("SignInFiltr", 1);
					}
					else
					{
						key.SetValue("SignInFiltr", 0);
					}
					if (this.debugChk.Checked)
					{
						key.SetValue("DebugLog", 1);
					}
					else
					{
						key.SetValue("DebugLog", 0);
					}
					if (this.incDomainChk.Checked)
					{
						key.SetValue("IncludeDomain", 1);
					}
					else
					{
						key.SetValue("IncludeDomain", 0);
					}
					int number;
					// Empty or unparsable text, such as "" or "99999999999" (too large for int),
					// fails TryParse. Such text falls back to 1 for Timeout, 1 for RetransmitCount
					// and 1812 for Port.
					if (!int.TryParse(this.timeOutTxt.Text, out number)) number = 1;
					key.SetValue("Timeout", number);
					if (!int.TryParse(this.retryTxt.Text, out number)) number = 1;
					key.SetValue("RetransmitCount", number);
					if (!int.TryParse(this.portTxt.Text, out number)) number = 1812;
					key.SetValue("Port", number);
					key.SetValue("SharedSecret", this.secretTxt.Text);
					key.SetValue("NasIdentifier", this.nasTxt.Text);
					key.SetValue("Domain", this.domainTxt.Text);
					key.SetValue("NetworkBypassList", this.bypassNetTxt.Text);
					key.SetValue("SkipUsers", this.usersText.Text);
					key.Close();
				}
			}
			catch
			{
				MessageBox.Show("Cant write in registry. Try run config as Admin.");
			}
			// Runs whether saving succeeded or failed, so the dialog always closes after Ok.
			Application.Exit();
		}

		/// <summary>
		/// Stays empty until mainForm_Load finds the provider, and then holds its upper-cased
		/// dictionary key. Ok uses it to build the registry path.
		/// </summary>
		public string mfGuid = "";
		/// <summary>
		/// The order matters: providers are loaded, the CLSID is located, and only then are the
		/// controls filled from that CLSID's key.
		/// </summary>
		private void mainForm_Load(object sender, EventArgs e)
		{
			this.loadProviders();
			foreach (string guid in providers.Keys)
			{
				if (providers[guid] == "MultifactorCredentialProvider")
				{
					this.mfGuid = guid;
					break;
				}
			}
			// The return keeps the rest of the method from running, because Application.Exit does
			// not stop it.
			if (mfGuid == "")
			{
				MessageBox.Show("Multifactor logon not installed");
				Application.Exit();
				return;
			}
			try
			{
				Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(@"CLSID\" + mfGuid, true);
				// RemoveEmptyEntries makes a missing or empty value give no hosts, and turns
				// "a,,b" into "a" and "b".
				string[] entries = key.GetValue("RadiusHost", "").ToString().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
				foreach (string host in entries)
				{
					this.hostsLst.Items.Add(host);
				}
				// A selected item keeps SelectedIndex valid for the Edit and Remove handlers,
				// which index by it. With no items, those buttons are disabled instead.
				if (this.hostsLst.Items.Count > 0)
				{
					this.hostsLst.SelectedIndex = 0;
				}
				else
				{
					this.removeHostBtn.Enabled = false;
					this.editHostBtn.Enabled = false;
				}

				// SetValue with an int writes REG_DWORD, so unboxing to int matches what
				// okBtn_Click stores.
				int flag = (int)key.GetValue("Bypass", 0);
				if (flag != 0) this.bypassChk.Checked = true;
				flag = (int)key.GetValue("UseHostNameAsClientId", 0);
				if (flag != 0) this.hostChk.Checked = true;
				flag = (int)key.GetValue("SignInFiltr", 0);
				if (flag != 0) this.filtrChk.Checked = true;
				flag = (int)key.GetValue("DebugLog", 0);
				if (flag != 0) this.debugChk.Checked = true;
				flag = (int)key.GetValue("IncludeDomain", 0);
				if (flag != 0) this.incDomainChk.Checked = true;
				// A missing value becomes "". A stored DWORD comes back as a boxed int whose
				// ToString gives its digits.
				this.timeOutTxt.Text = (key.GetValue("Timeout", "")).ToString();
				this.retryTxt.Text = (key.GetValue("RetransmitCount", "")).ToString();
				this.portTxt.Text = (key.GetValue("Port", "")).ToString();
				this.secretTxt.Text = (key.GetValue("SharedSecret", "")).ToString();
				this.nasTxt.Text = (key.GetValue("NasIdentifier", "")).ToString();
				this.domainTxt.Text = (key.GetValue("Domain", "")).ToString();
				this.bypassNetTxt.Text = (key.GetValue("NetworkBypassList", "")).ToString();
				this.usersText.Text = (key.GetValue("SkipUsers", "")).ToString();
				// Empty pieces here just miss the lookup. CLSIDs that are no longer registered are
				// dropped from the list, so the next Ok removes them from the registry too.
				entries = key.GetValue("WhiteList", "").ToString().Split(new char[] { ',' });
				foreach (string guid in entries)
				{
					string prov;
					if (providers.TryGetValue(guid.ToUpper(), out prov))
					{
						this.wlLocalLst.Items.Add(prov);
					}
				}
				if (this.wlLocalLst.Items.Count <= 0)
				{
					this.wlLocalRemoveBtn.Enabled = false;
				}
				else
				{
					this.wlLocalLst.SelectedIndex = 0;
				}
				entries = key.GetValue("RDPWhiteList", "").ToString().Split(new char[] { ',' });
				foreach (string guid in entries)
				{
					string prov;
					if (providers.TryGetValue(guid.ToUpper(), out prov))
					{
						this.wlRdpLst.Items.Add(prov);
					}
				}
				if (this.wlRdpLst.Items.Count <= 0)
				{
					this.wlRdpRemoveBtn.Enabled = false;
				}
				else
				{
					this.wlRdpLst.SelectedIndex = 0;
				}
				key.Close();
			}
			catch
			{
				MessageBox.Show("Try run config as Admin.");
				Application.Exit();
			}
		}

		/// <summary>
		/// The typed host is added without checks. The new last item is selected, and Edit and
		/// Remove are re-enabled.
		/// </summary>
		private void addHostBtn_Click(object sender, EventArgs e)
		{
			hostForm newForm = new hostForm();
			newForm.hostTxt.Text = "";
			if (newForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				this.hostsLst.Items.Add(newForm.hostTxt.Text);
				this.hostsLst.SelectedIndex = this.hostsLst.Items.Count - 1;
				removeHostBtn.Enabled = true;
				editHostBtn.Enabled = true;
			}
			newForm.Dispose();
		}

		/// <summary>
		/// Relies on a valid SelectedIndex, which load, add and remove keep by disabling this
		/// button whenever the list is empty.
		/// </summary>
		private void editHostBtn_Click(object sender, EventArgs e)
		{
			hostForm newForm = new hostForm();
			newForm.hostTxt.Text = this.hostsLst.Items[this.hostsLst.SelectedIndex].ToString();
			if (newForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				this.hostsLst.Items[this.hostsLst.SelectedIndex] = newForm.hostTxt.Text;
			}
			newForm.Dispose();
		}

		/// <summary>
		/// Keeps the selection at the same position, or on the new last item. For example, removing
		/// index 2 of three items leaves count 2, and since 2 &gt;= 2 index 1 is selected.
		/// </summary>
		private void removeHostBtn_Click(object sender, EventArgs e)
		{
			int index = this.hostsLst.SelectedIndex;
			this.hostsLst.Items.RemoveAt(index);
			if (this.hostsLst.Items.Count <= 0)
			{
				this.removeHostBtn.Enabled = false;
				this.editHostBtn.Enabled = false;
			}
			else
			{
				if (index >= this.hostsLst.Items.Count)
				{
					this.hostsLst.SelectedIndex = this.hostsLst.Items.Count - 1;
				}
				else
				{
					this.hostsLst.SelectedIndex = index;
				}
			}
		}

		/// <summary>
		/// Only names not already in the list are offered. If all are present, no dialog is shown.
		/// Because the list is Sorted, the added item's position is found with IndexOf.
		/// </summary>
		private void wlLocalAddBtn_Click(object sender, EventArgs e)
		{
			providerForm newForm = new providerForm();
			foreach (string guid in providers.Keys)
			{
				if (this.wlLocalLst.Items.IndexOf(providers[guid]) < 0)
				{
					newForm.providerCbox.Items.Add(providers[guid]);
				}
			}
			if (newForm.providerCbox.Items.Count > 0)
			{
				newForm.providerCbox.SelectedIndex = 0;
				if (newForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					this.wlLocalLst.Items.Add(newForm.providerCbox.Items[newForm.providerCbox.SelectedIndex]);
					this.wlLocalLst.SelectedIndex = this.wlLocalLst.Items.IndexOf(newForm.providerCbox.Items[newForm.providerCbox.SelectedIndex]);
					wlLocalRemoveBtn.Enabled = true;
				}
			}
			newForm.Dispose();
		}

		/// <summary>
		/// Moves the selection the same way host removal does, and disables Remove when the list
		/// becomes empty.
		/// </summary>
		private void wlLocalRemoveBtn_Click(object sender, EventArgs e)
		{
			int index = this.wlLocalLst.SelectedIndex;
			this.wlLocalLst.Items.RemoveAt(index);
			if (this.wlLocalLst.Items.Count <= 0)
			{
				this.wlLocalRemoveBtn.Enabled = false;
			}
			else
			{
				if (index >= this.wlLocalLst.Items.Count)
				{
					this.wlLocalLst.SelectedIndex = this.wlLocalLst.Items.Count - 1;
				}
				else
				{
					this.wlLocalLst.SelectedIndex = index;
				}
			}
		}

		/// <summary>
		/// Works like the local white-list handler, but on the RDP list.
		/// </summary>
		private void wlRdpAddBtn_Click(object sender, EventArgs e)
		{
			providerForm newForm = new providerForm();
			foreach (string guid in providers.Keys)
			{
				if (this.wlRdpLst.Items.IndexOf(providers[guid]) < 0)
				{
					newForm.providerCbox.Items.Add(providers[guid]);
				}
			}
			if (newForm.providerCbox.Items.Count > 0)
			{
				newForm.providerCbox.SelectedIndex = 0;
				if (newForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					this.wlRdpLst.Items.Add(newForm.providerCbox.Items[newForm.providerCbox.SelectedIndex]);
					this.wlRdpLst.SelectedIndex = this.wlRdpLst.Items.IndexOf(newForm.providerCbox.Items[newForm.providerCbox.SelectedIndex]);
					this.wlRdpRemoveBtn.Enabled = true;
				}
			}
			newForm.Dispose();
		}

		private void wlRdpRemoveBtn_Click(object sender, EventArgs e)
		{
			int index = this.wlRdpLst.SelectedIndex;
			this.wlRdpLst.Items.RemoveAt(index);
			if (this.wlRdpLst.Items.Count <= 0)
			{
				this.wlRdpRemoveBtn.Enabled = false;
			}
			else
			{
				if (index >= this.wlRdpLst.Items.Count)
				{
					this.wlRdpLst.SelectedIndex = this.wlRdpLst.Items.Count - 1;
				}
				else
				{
					this.wlRdpLst.SelectedIndex = index;
				}
			}
		}

		/// <summary>
		/// Passes this form to chkForm, so that form can reach the public fields declared at the
		/// end of this class.
		/// </summary>
		private void chkBtn_Click(object sender, EventArgs e)
		{
			chkForm newForm = new chkForm(this);
			newForm.ShowDialog();
			newForm.Dispose();
		}

		private void cancelBtn_Click(object sender, EventArgs e)
		{
			Application.Exit();
		}

		/// <summary>
		/// Shared by the port, timeout and retry boxes. It lets through only digits and backspace
		/// (char 8) and swallows every other key.
		/// </summary>
		private void portTxt_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!(char.IsDigit(e.KeyChar) || e.KeyChar == (char)8))
			{
				e.Handled = true;
			}
		}
		/// <summary>
		/// Disposes the designer container when disposing is true, and then the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds the two tabs and wires every click handler plus Load. Both white-list boxes are
		/// Sorted, which the add handlers account for.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.usersText = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.debugChk = new System.Windows.Forms.CheckBox();
			this.bypassNetTxt = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.filtrChk = new System.Windows.Forms.CheckBox();
			this.hostChk = new System.Windows.Forms.CheckBox();
			this.label6 = new System.Windows.Forms.Label();
			this.domainTxt = new System.Windows.Forms.TextBox();
			this.chkBtn = new System.Windows.Forms.Button();
			this.nasTxt = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.secretTxt = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.bypassChk = new System.Windows.Forms.CheckBox();
			this.retryTxt = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.timeOutTxt = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.portTxt = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.HostsGroup = new System.Windows.Forms.GroupBox();
			this.removeHostBtn = new System.Windows.Forms.Button();
			this.editHostBtn = new System.Windows.Forms.Button();
			this.addHostBtn = new System.Windows.Forms.Button();
			this.hostsLst = new System.Windows.Forms.ListBox();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.wlRdpRemoveBtn = new System.Windows.Forms.Button();
			this.wlRdpAddBtn = new System.Windows.Forms.Button();
			this.wlRdpLst = new System.Windows.Forms.ListBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.wlLocalRemoveBtn = new System.Windows.Forms.Button();
			this.wlLocalAddBtn = new System.Windows.Forms.Button();
			this.wlLocalLst = new System.Windows.Forms.ListBox();
			this.okBtn = new System.Windows.Forms.Button();
			this.cancelBtn = new System.Windows.Forms.Button();
			this.incDomainChk = new System.Windows.Forms.CheckBox();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.HostsGroup.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Location = new System.Drawing.Point(12, 12);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(631, 401);
			this.tabControl1.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.BackColor = System.Drawing.Color.Transparent;
			this.tabPage1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.tabPage1.Controls.Add(this.incDomainChk);
			this.tabPage1.Controls.Add(this.usersText);
			this.tabPage1.Controls.Add(this.label8);
			this.tabPage1.Controls.Add(this.debugChk);
			this.tabPage1.Controls.Add(this.bypassNetTxt);
			this.tabPage1.Controls.Add(this.label7);
			this.tabPage1.Controls.Add(this.filtrChk);
			this.tabPage1.Controls.Add(this.hostChk);
			this.tabPage1.Controls.Add(this.label6);
			this.tabPage1.Controls.Add(this.domainTxt);
			this.tabPage1.Controls.Add(this.chkBtn);
			this.tabPage1.Controls.Add(this.nasTxt);
			this.tabPage1.Controls.Add(this.label5);
			this.tabPage1.Controls.Add(this.secretTxt);
			this.tabPage1.Controls.Add(this.label4);
			this.tabPage1.Controls.Add(this.bypassChk);
			this.tabPage1.Controls.Add(this.retryTxt);
			this.tabPage1.Controls.Add(this.label3);
			this.tabPage1.Controls.Add(this.timeOutTxt);
			this.tabPage1.Controls.Add(this.label2);
			this.tabPage1.Controls.Add(this.portTxt);
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Controls.Add(this.HostsGroup);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(623, 375);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "General";
			// 
			// usersText
			// 
			this.usersText.Location = new System.Drawing.Point(115, 298);
			this.usersText.Name = "usersText";
			this.usersText.Size = new System.Drawing.Size(500, 20);
			this.usersText.TabIndex = 14;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(49, 301);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(56, 13);
			this.label8.TabIndex = 18;
			this.label8.Text = "Skip users";
			// 
			// debugChk
			// 
			this.debugChk.AutoSize = true;
			this.debugChk.Location = new System.Drawing.Point(536, 169);
			this.debugChk.Name = "debugChk";
			this.debugChk.Size = new System.Drawing.Size(79, 17);
			this.debugChk.TabIndex = 10;
			this.debugChk.Text = "Debug Log";
			this.debugChk.UseVisualStyleBackColor = true;
			// 
			// bypassNetTxt
			// 
			this.bypassNetTxt.Location = new System.Drawing.Point(113, 268);
			this.bypassNetTxt.Name = "bypassNetTxt";
			this.bypassNetTxt.Size = new System.Drawing.Size(500, 20);
			this.bypassNetTxt.TabIndex = 13;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(6, 271);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(101, 13);
			this.label7.TabIndex = 17;
			this.label7.Text = "Network bypass list:";
			// 
			// filtrChk
			// 
			this.filtrChk.AutoSize = true;
			this.filtrChk.Location = new System.Drawing.Point(400, 171);
			this.filtrChk.Name = "filtrChk";
			this.filtrChk.Size = new System.Drawing.Size(81, 17);
			this.filtrChk.TabIndex = 9;
			this.filtrChk.Text = "SignIn Filter";
			this.filtrChk.UseVisualStyleBackColor = true;
			// 
			// hostChk
			// 
			this.hostChk.AutoSize = true;
			this.hostChk.Location = new System.Drawing.Point(400, 153);
			this.hostChk.Name = "hostChk";
			this.hostChk.Size = new System.Drawing.Size(129, 17);
			this.hostChk.TabIndex = 7;
			this.hostChk.Text = "Use Host as StationId";
			this.hostChk.UseVisualStyleBackColor = true;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(60, 332);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(46, 13);
			this.label6.TabIndex = 14;
			this.label6.Text = "Domain:";
			// 
			// domainTxt
			// 
			this.domainTxt.Location = new System.Drawing.Point(115, 328);
			this.domainTxt.Name = "domainTxt";
			this.domainTxt.Size = new System.Drawing.Size(335, 20);
			this.domainTxt.TabIndex = 15;
			// 
			// chkBtn
			// 
			this.chkBtn.Location = new System.Drawing.Point(515, 326);
			this.chkBtn.Name = "chkBtn";
			this.chkBtn.Size = new System.Drawing.Size(100, 23);
			this.chkBtn.TabIndex = 16;
			this.chkBtn.Text = "Check settings";
			this.chkBtn.UseVisualStyleBackColor = true;
			this.chkBtn.Click += new System.EventHandler(this.chkBtn_Click);
			// 
			// nasTxt
			// 
			this.nasTxt.Location = new System.Drawing.Point(113, 238);
			this.nasTxt.Name = "nasTxt";
			this.nasTxt.Size = new System.Drawing.Size(500, 20);
			this.nasTxt.TabIndex = 12;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(33, 242);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(71, 13);
			this.label5.TabIndex = 10;
			this.label5.Text = "Nas identifier:";
			// 
			// secretTxt
			// 
			this.secretTxt.Location = new System.Drawing.Point(113, 208);
			this.secretTxt.Name = "secretTxt";
			this.secretTxt.Size = new System.Drawing.Size(500, 20);
			this.secretTxt.TabIndex = 11;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(29, 211);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(76, 13);
			this.label4.TabIndex = 8;
			this.label4.Text = "Shared secret:";
			// 
			// bypassChk
			// 
			this.bypassChk.AutoSize = true;
			this.bypassChk.Location = new System.Drawing.Point(536, 153);
			this.bypassChk.Name = "bypassChk";
			this.bypassChk.Size = new System.Drawing.Size(60, 17);
			this.bypassChk.TabIndex = 8;
			this.bypassChk.Text = "Bypass";
			this.bypassChk.UseVisualStyleBackColor = true;
			// 
			// retryTxt
			// 
			this.retryTxt.Location = new System.Drawing.Point(300, 156);
			this.retryTxt.Name = "retryTxt";
			this.retryTxt.Size = new System.Drawing.Size(44, 20);
			this.retryTxt.TabIndex = 6;
			this.retryTxt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.retryTxt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.portTxt_KeyPress);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(208, 159);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(90, 13);
			this.label3.TabIndex = 5;
			this.label3.Text = "Retransmit count:";
			// 
			// timeOutTxt
			// 
			this.timeOutTxt.Location = new System.Drawing.Point(161, 156);
			this.timeOutTxt.Name = "timeOutTxt";
			this.timeOutTxt.Size = new System.Drawing.Size(44, 20);
			this.timeOutTxt.TabIndex = 4;
			this.timeOutTxt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.timeOutTxt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.portTxt_KeyPress);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(85, 159);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(74, 13);
			this.label2.TabIndex = 3;
			this.label2.Text = "Timeout(sec.):";
			// 
			// portTxt
			// 
			this.portTxt.Location = new System.Drawing.Point(38, 156);
			this.portTxt.Name = "portTxt";
			this.portTxt.Size = new System.Drawing.Size(44, 20);
			this.portTxt.TabIndex = 2;
			this.portTxt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.portTxt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.portTxt_KeyPress);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 159);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(29, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "Port:";
			// 
			// HostsGroup
			// 
			this.HostsGroup.Controls.Add(this.removeHostBtn);
			this.HostsGroup.Controls.Add(this.editHostBtn);
			this.HostsGroup.Controls.Add(this.addHostBtn);
			this.HostsGroup.Controls.Add(this.hostsLst);
			this.HostsGroup.Location = new System.Drawing.Point(6, 6);
			this.HostsGroup.Name = "HostsGroup";
			this.HostsGroup.Size = new System.Drawing.Size(607, 142);
			this.HostsGroup.TabIndex = 0;
			this.HostsGroup.TabStop = false;
			this.HostsGroup.Text = "Hosts";
			// 
			// removeHostBtn
			// 
			this.removeHostBtn.Location = new System.Drawing.Point(527, 78);
			this.removeHostBtn.Name = "removeHostBtn";
			this.removeHostBtn.Size = new System.Drawing.Size(75, 23);
			this.removeHostBtn.TabIndex = 3;
			this.removeHostBtn.Text = "Remove";
			this.removeHostBtn.UseVisualStyleBackColor = true;
			this.removeHostBtn.Click += new System.EventHandler(this.removeHostBtn_Click);
			// 
			// editHostBtn
			// 
			this.editHostBtn.Location = new System.Drawing.Point(527, 49);
			this.editHostBtn.Name = "editHostBtn";
			this.editHostBtn.Size = new System.Drawing.Size(75, 23);
			this.editHostBtn.TabIndex = 2;
			this.editHostBtn.Text = "Edit";
			this.editHostBtn.UseVisualStyleBackColor = true;
			this.editHostBtn.Click += new System.EventHandler(this.editHostBtn_Click);
			// 
			// addHostBtn
			// 
			this.addHostBtn.Location = new System.Drawing.Point(527, 20);
			this.addHostBtn.Name = "addHostBtn";
			this.addHostBtn.Size = new System.Drawing.Size(75, 23);
			this.addHostBtn.TabIndex = 1;
			this.addHostBtn.Text = "Add";
			this.addHostBtn.UseVisualStyleBackColor = true;
			this.addHostBtn.Click += new System.EventHandler(this.addHostBtn_Click);
			// 
			// hostsLst
			// 
			this.hostsLst.FormattingEnabled = true;
			this.hostsLst.Location = new System.Drawing.Point(7, 20);
			this.hostsLst.Name = "hostsLst";
			this.hostsLst.Size = new System.Drawing.Size(514, 108);
			this.hostsLst.TabIndex = 0;
			// 
			// tabPage2
			// 
			this.tabPage2.BackColor = System.Drawing.Color.Transparent;
			this.tabPage2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.tabPage2.Controls.Add(this.groupBox2);
			this.tabPage2.Controls.Add(this.groupBox1);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(623, 342);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "White Lists";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.wlRdpRemoveBtn);
			this.groupBox2.Controls.Add(this.wlRdpAddBtn);
			this.groupBox2.Controls.Add(this.wlRdpLst);
			this.groupBox2.Location = new System.Drawing.Point(6, 157);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(607, 145);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Rdp";
			// 
			// wlRdpRemoveBtn
			// 
			this.wlRdpRemoveBtn.Location = new System.Drawing.Point(526, 48);
			this.wlRdpRemoveBtn.Name = "wlRdpRemoveBtn";
			this.wlRdpRemoveBtn.Size = new System.Drawing.Size(75, 23);
			this.wlRdpRemoveBtn.TabIndex = 4;
			this.wlRdpRemoveBtn.Text = "Remove";
			this.wlRdpRemoveBtn.UseVisualStyleBackColor = true;
			this.wlRdpRemoveBtn.Click += new System.EventHandler(this.wlRdpRemoveBtn_Click);
			// 
			// wlRdpAddBtn
			// 
			this.wlRdpAddBtn.Location = new System.Drawing.Point(526, 19);
			this.wlRdpAddBtn.Name = "wlRdpAddBtn";
			this.wlRdpAddBtn.Size = new System.Drawing.Size(75, 23);
			this.wlRdpAddBtn.TabIndex = 3;
			this.wlRdpAddBtn.Text = "Add";
			this.wlRdpAddBtn.UseVisualStyleBackColor = true;
			this.wlRdpAddBtn.Click += new System.EventHandler(this.wlRdpAddBtn_Click);
			// 
			// wlRdpLst
			// 
			this.wlRdpLst.FormattingEnabled = true;
			this.wlRdpLst.Location = new System.Drawing.Point(6, 19);
			this.wlRdpLst.Name = "wlRdpLst";
			this.wlRdpLst.Size = new System.Drawing.Size(514, 121);
			this.wlRdpLst.Sorted = true;
			this.wlRdpLst.TabIndex = 0;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.wlLocalRemoveBtn);
			this.groupBox1.Controls.Add(this.wlLocalAddBtn);
			this.groupBox1.Controls.Add(this.wlLocalLst);
			this.groupBox1.Location = new System.Drawing.Point(6, 6);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(607, 145);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Local";
			// 
			// wlLocalRemoveBtn
			// 
			this.wlLocalRemoveBtn.Location = new System.Drawing.Point(526, 48);
			this.wlLocalRemoveBtn.Name = "wlLocalRemoveBtn";
			this.wlLocalRemoveBtn.Size = new System.Drawing.Size(75, 23);
			this.wlLocalRemoveBtn.TabIndex = 2;
			this.wlLocalRemoveBtn.Text = "Remove";
			this.wlLocalRemoveBtn.UseVisualStyleBackColor = true;
			this.wlLocalRemoveBtn.Click += new System.EventHandler(this.wlLocalRemoveBtn_Click);
			// 
			// wlLocalAddBtn
			// 
			this.wlLocalAddBtn.Location = new System.Drawing.Point(526, 19);
			this.wlLocalAddBtn.Name = "wlLocalAddBtn";
			this.wlLocalAddBtn.Size = new System.Drawing.Size(75, 23);
			this.wlLocalAddBtn.TabIndex = 1;
			this.wlLocalAddBtn.Text = "Add";
			this.wlLocalAddBtn.UseVisualStyleBackColor = true;
			this.wlLocalAddBtn.Click += new System.EventHandler(this.wlLocalAddBtn_Click);
			// 
			// wlLocalLst
			// 
			this.wlLocalLst.FormattingEnabled = true;
			this.wlLocalLst.Location = new System.Drawing.Point(6, 19);
			this.wlLocalLst.Name = "wlLocalLst";
			this.wlLocalLst.Size = new System.Drawing.Size(514, 121);
			this.wlLocalLst.Sorted = true;
			this.wlLocalLst.TabIndex = 0;
			// 
			// okBtn
			// 
			this.okBtn.Location = new System.Drawing.Point(483, 419);
			this.okBtn.Name = "okBtn";
			this.okBtn.Size = new System.Drawing.Size(75, 23);
			this.okBtn.TabIndex = 17;
			this.okBtn.Text = "Ok";
			this.okBtn.UseVisualStyleBackColor = true;
			this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
			// 
			// cancelBtn
			// 
			this.cancelBtn.Location = new System.Drawing.Point(564, 419);
			this.cancelBtn.Name = "cancelBtn";
			this.cancelBtn.Size = new System.Drawing.Size(75, 23);
			this.cancelBtn.TabIndex = 18;
			this.cancelBtn.Text = "Cancel";
			this.cancelBtn.UseVisualStyleBackColor = true;
			this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
			// 
			// incDomainChk
			// 
			this.incDomainChk.AutoSize = true;
			this.incDomainChk.Location = new System.Drawing.Point(400, 189);
			this.incDomainChk.Name = "incDomainChk";
			this.incDomainChk.Size = new System.Drawing.Size(148, 17);
			this.incDomainChk.TabIndex = 19;
			this.incDomainChk.Text = "Use DOMAIN\\user format";
			this.incDomainChk.UseVisualStyleBackColor = true;
			// 
			// mainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(653, 451);
			this.Controls.Add(this.cancelBtn);
			this.Controls.Add(this.okBtn);
			this.Controls.Add(this.tabControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "mainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Multifactor Logon Config";
			this.Load += new System.EventHandler(this.mainForm_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.HostsGroup.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		private TabControl tabControl1;
		private TabPage tabPage1;
		private TabPage tabPage2;
		private GroupBox HostsGroup;
		private Button okBtn;
		private Button chkBtn;
		private Label label5;
		private Label label4;
		private CheckBox bypassChk;
		private TextBox retryTxt;
		private Label label3;
		private TextBox timeOutTxt;
		private Label label2;
		private Label label1;
		private Button removeHostBtn;
		private Button editHostBtn;
		private Button addHostBtn;
		private Button cancelBtn;
		private GroupBox groupBox2;
		private Button wlRdpRemoveBtn;
		private Button wlRdpAddBtn;
		private ListBox wlRdpLst;
		private GroupBox groupBox1;
		private Button wlLocalRemoveBtn;
		private Button wlLocalAddBtn;
		private ListBox wlLocalLst;
		/// <summary>
		/// These controls are public, so code outside this class, such as chkForm, can read them.
		/// </summary>
		public TextBox nasTxt;
		public TextBox secretTxt;
		public TextBox portTxt;
		public ListBox hostsLst;
		private Label label6;
		private TextBox domainTxt;
		private CheckBox hostChk;
		private TextBox bypassNetTxt;
		private Label label7;
		private CheckBox filtrChk;
		private CheckBox debugChk;
		private TextBox usersText;
		private Label label8;
		private CheckBox incDomainChk;
	}
}
