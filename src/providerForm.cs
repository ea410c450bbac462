/*
 * Modal dialog in which the caller fills providerCbox with provider names before showing it and
 * reads the selected item once it closes with OK.
 */
using System;
using System.Windows.Forms;

namespace mfLogonConfig
{
	/// <summary>
	/// Offers the credential providers for a white list; the white lists' Add fills providerCbox
	/// and reads the chosen one from it.
	/// </summary>
	public class providerForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		public providerForm()
		{
			InitializeComponent();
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
			this.label1 = new System.Windows.Forms.Label();
			this.providerCbox = new System.Windows.Forms.ComboBox();
			this.okBtn = new System.Windows.Forms.Button();
			this.cancelBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(49, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Provider:";
			// 
			// providerCbox
			// 
			this.providerCbox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.providerCbox.FormattingEnabled = true;
			this.providerCbox.Location = new System.Drawing.Point(67, 12);
			this.providerCbox.Name = "providerCbox";
			this.providerCbox.Size = new System.Drawing.Size(255, 21);
			this.providerCbox.TabIndex = 1;
			// 
			// okBtn
			// 
			this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okBtn.Location = new System.Drawing.Point(166, 44);
			this.okBtn.Name = "okBtn";
			this.okBtn.Size = new System.Drawing.Size(75, 23);
			this.okBtn.TabIndex = 2;
			this.okBtn.Text = "Ok";
			this.okBtn.UseVisualStyleBackColor = true;
			// 
			// cancelBtn
			// 
			this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelBtn.Location = new System.Drawing.Point(247, 44);
			this.cancelBtn.Name = "cancelBtn";
			this.cancelBtn.Size = new System.Drawing.Size(75, 23);
			this.cancelBtn.TabIndex = 3;
			this.cancelBtn.Text = "Cancel";
			this.cancelBtn.UseVisualStyleBackColor = true;
			// 
			// providerForm
			// 
			this.AcceptButton = this.okBtn;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelBtn;
			this.ClientSize = new System.Drawing.Size(334, 79);
			this.Controls.Add(this.cancelBtn);
			this.Controls.Add(this.okBtn);
			this.Controls.Add(this.providerCbox);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "providerForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Credential provider";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		private Label label1;
		/// <summary>
		/// DropDownList style, so only a name the caller put in the list can be chosen, never free
		/// text.
		/// </summary>
		public ComboBox providerCbox;
		private Button okBtn;
		private Button cancelBtn;
	}
}
