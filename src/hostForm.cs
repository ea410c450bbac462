/*
 * Modal dialog that holds one host name in hostTxt, which the caller fills before showing it and
 * reads back afterwards.
 */
using System;
using System.Windows.Forms;

namespace mfLogonConfig
{
	/// <summary>
	/// Asks for one RADIUS host name or address; the Hosts group's Add and Edit set and read hostTxt.
	/// </summary>
	public class hostForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		public hostForm()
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
			this.hostTxt = new System.Windows.Forms.TextBox();
			this.okBtn = new System.Windows.Forms.Button();
			this.cancelBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(32, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Host:";
			// 
			// hostTxt
			// 
			this.hostTxt.Location = new System.Drawing.Point(50, 12);
			this.hostTxt.Name = "hostTxt";
			this.hostTxt.Size = new System.Drawing.Size(272, 20);
			this.hostTxt.TabIndex = 1;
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
			// hostForm
			// 
			this.AcceptButton = this.okBtn;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelBtn;
			this.ClientSize = new System.Drawing.Size(334, 79);
			this.Controls.Add(this.cancelBtn);
			this.Controls.Add(this.okBtn);
			this.Controls.Add(this.hostTxt);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "hostForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Host";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		private Label label1;
		/// <summary>
		/// Public so the caller can set and read it; Enter triggers Ok and Escape triggers Cancel,
		/// each closing with its dialog result.
		/// </summary>
		public TextBox hostTxt;
		private Button okBtn;
		private Button cancelBtn;
	}
}
