/*
 * Fills its list once when it loads: each host in the main window's host list gets one line, "OK"
 * if mainForm.chkRadius returned more than zero for it and "Failed" otherwise. The port, shared
 * secret and NAS identifier come from the main window's fields, and the machine name is passed
 * along with them.
 */
using System;
using System.Windows.Forms;

namespace mfLogonConfig
{
	/// <summary>
	/// Check settings: on Load asks each host of the main window with its port, shared secret and
	/// NAS identifier, and lists whether it answered.
	/// </summary>
	public class chkForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		private mainForm main;
		public chkForm(mainForm main)
		{
			this.main = main;
			InitializeComponent();
		}

		private void chkForm_Load(object sender, EventArgs e)
		{
			int port;
			// A port field that is empty or not a whole number falls back to 1812, so "" gives
			// 1812 and "1645" gives 1645.
			if (!int.TryParse(main.portTxt.Text, out port))
			{
				port = 1812;
			}
			foreach (string host in main.hostsLst.Items)
			{
				if (mainForm.chkRadius(host, port, main.secretTxt.Text, main.nasTxt.Text, Environment.MachineName, 3, 1) > 0)
				{
					this.resultLst.Items.Add(host + " - OK");
				}
				else
				{
					this.resultLst.Items.Add(host + " - Failed");
				}
			}
		}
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
		private void InitializeComponent()
		{
			this.resultLst = new System.Windows.Forms.ListBox();
			this.closeBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// resultLst
			// 
			this.resultLst.FormattingEnabled = true;
			this.resultLst.Location = new System.Drawing.Point(12, 12);
			this.resultLst.Name = "resultLst";
			this.resultLst.Size = new System.Drawing.Size(360, 147);
			this.resultLst.TabIndex = 0;
			// 
			// closeBtn
			// 
			this.closeBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.closeBtn.Location = new System.Drawing.Point(297, 170);
			this.closeBtn.Name = "closeBtn";
			this.closeBtn.Size = new System.Drawing.Size(75, 23);
			this.closeBtn.TabIndex = 1;
			this.closeBtn.Text = "Close";
			this.closeBtn.UseVisualStyleBackColor = true;
			// 
			// chkForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.closeBtn;
			this.ClientSize = new System.Drawing.Size(384, 205);
			this.Controls.Add(this.closeBtn);
			this.Controls.Add(this.resultLst);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "chkForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Check settings";
			this.Load += new System.EventHandler(this.chkForm_Load);
			this.ResumeLayout(false);

		}
		private ListBox resultLst;
		private Button closeBtn;
	}
}
