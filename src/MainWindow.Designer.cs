using System.Collections.Generic;

namespace PSTConverterWizard
{
	partial class MainWindow
	{
		private System.ComponentModel.IContainer components = null;
		private List<string> cf134b99bc1c2ba9935ff0de06570a01d = new List<string>();
		private List<string> c750cc2eb15e49dc6fecd970859ca4244 = new List<string>();

		public MainWindow()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.cb59f67865b9c2183572d2aa2efc72947 = new System.Windows.Forms.CheckBox();
			this.c101a6e47d9ac4d10a05592844a13cc00 = new System.Windows.Forms.CheckBox();
			this.c6d3daad337a85e79cba65c023a8d4a42 = new System.Windows.Forms.CheckBox();
			this.cd89b95743dc8f7f10d898db868b1f5d3 = new System.Windows.Forms.CheckBox();
			this.c1ffe95799f2011add7db4444a5f0f4f2 = new System.Windows.Forms.CheckBox();
			this.c9791cd4db9ad0ffbd183fe4c45905101 = new System.Windows.Forms.CheckBox();
			this.buttonOpen = new System.Windows.Forms.Button();
			this.textBoxAddresses = new System.Windows.Forms.TextBox();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.SuspendLayout();
			//
			// cb59f67865b9c2183572d2aa2efc72947
			//
			this.cb59f67865b9c2183572d2aa2efc72947.AutoSize = true;
			this.cb59f67865b9c2183572d2aa2efc72947.Checked = true;
			this.cb59f67865b9c2183572d2aa2efc72947.Location = new System.Drawing.Point(12, 12);
			this.cb59f67865b9c2183572d2aa2efc72947.Name = "cb59f67865b9c2183572d2aa2efc72947";
			this.cb59f67865b9c2183572d2aa2efc72947.Text = "Collect addresses";
			//
			// c101a6e47d9ac4d10a05592844a13cc00
			//
			this.c101a6e47d9ac4d10a05592844a13cc00.AutoSize = true;
			this.c101a6e47d9ac4d10a05592844a13cc00.Checked = true;
			this.c101a6e47d9ac4d10a05592844a13cc00.Location = new System.Drawing.Point(30, 35);
			this.c101a6e47d9ac4d10a05592844a13cc00.Name = "c101a6e47d9ac4d10a05592844a13cc00";
			this.c101a6e47d9ac4d10a05592844a13cc00.Text = "Sender";
			//
			// c6d3daad337a85e79cba65c023a8d4a42
			//
			this.c6d3daad337a85e79cba65c023a8d4a42.AutoSize = true;
			this.c6d3daad337a85e79cba65c023a8d4a42.Checked = true;
			this.c6d3daad337a85e79cba65c023a8d4a42.Location = new System.Drawing.Point(30, 58);
			this.c6d3daad337a85e79cba65c023a8d4a42.Name = "c6d3daad337a85e79cba65c023a8d4a42";
			this.c6d3daad337a85e79cba65c023a8d4a42.Text = "To";
			//
			// cd89b95743dc8f7f10d898db868b1f5d3
			//
			this.cd89b95743dc8f7f10d898db868b1f5d3.AutoSize = true;
			this.cd89b95743dc8f7f10d898db868b1f5d3.Checked = true;
			this.cd89b95743dc8f7f10d898db868b1f5d3.Location = new System.Drawing.Point(30, 81);
			this.cd89b95743dc8f7f10d898db868b1f5d3.Name = "cd89b95743dc8f7f10d898db868b1f5d3";
			this.cd89b95743dc8f7f10d898db868b1f5d3.Text = "CC";
			//
			// c1ffe95799f2011add7db4444a5f0f4f2
			//
			this.c1ffe95799f2011add7db4444a5f0f4f2.AutoSize = true;
			this.c1ffe95799f2011add7db4444a5f0f4f2.Checked = true;
			this.c1ffe95799f2011add7db4444a5f0f4f2.Location = new System.Drawing.Point(30, 104);
			this.c1ffe95799f2011add7db4444a5f0f4f2.Name = "c1ffe95799f2011add7db4444a5f0f4f2";
			this.c1ffe95799f2011add7db4444a5f0f4f2.Text = "Bcc";
			//
			// c9791cd4db9ad0ffbd183fe4c45905101
			//
			this.c9791cd4db9ad0ffbd183fe4c45905101.AutoSize = true;
			this.c9791cd4db9ad0ffbd183fe4c45905101.Checked = true;
			this.c9791cd4db9ad0ffbd183fe4c45905101.Location = new System.Drawing.Point(30, 127);
			this.c9791cd4db9ad0ffbd183fe4c45905101.Name = "c9791cd4db9ad0ffbd183fe4c45905101";
			this.c9791cd4db9ad0ffbd183fe4c45905101.Text = "Addresses in the body";
			//
			// buttonOpen
			//
			this.buttonOpen.Location = new System.Drawing.Point(12, 155);
			this.buttonOpen.Name = "buttonOpen";
			this.buttonOpen.Size = new System.Drawing.Size(100, 25);
			this.buttonOpen.Text = "Open...";
			this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
			//
			// textBoxAddresses
			//
			this.textBoxAddresses.Location = new System.Drawing.Point(12, 190);
			this.textBoxAddresses.Multiline = true;
			this.textBoxAddresses.Name = "textBoxAddresses";
			this.textBoxAddresses.ReadOnly = true;
			this.textBoxAddresses.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxAddresses.Size = new System.Drawing.Size(576, 198);
			//
			// openFileDialog
			//
			this.openFileDialog.Filter = "Message files (*.eml)|*.eml";
			this.openFileDialog.Multiselect = true;
			//
			// MainWindow
			//
			this.ClientSize = new System.Drawing.Size(600, 400);
			this.Controls.Add(this.cb59f67865b9c2183572d2aa2efc72947);
			this.Controls.Add(this.c101a6e47d9ac4d10a05592844a13cc00);
			this.Controls.Add(this.c6d3daad337a85e79cba65c023a8d4a42);
			this.Controls.Add(this.cd89b95743dc8f7f10d898db868b1f5d3);
			this.Controls.Add(this.c1ffe95799f2011add7db4444a5f0f4f2);
			this.Controls.Add(this.c9791cd4db9ad0ffbd183fe4c45905101);
			this.Controls.Add(this.buttonOpen);
			this.Controls.Add(this.textBoxAddresses);
			this.Name = "MainWindow";
			this.Text = "PST Converter Wizard";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.CheckBox cb59f67865b9c2183572d2aa2efc72947;
		private System.Windows.Forms.CheckBox c101a6e47d9ac4d10a05592844a13cc00;
		private System.Windows.Forms.CheckBox c6d3daad337a85e79cba65c023a8d4a42;
		private System.Windows.Forms.CheckBox cd89b95743dc8f7f10d898db868b1f5d3;
		private System.Windows.Forms.CheckBox c1ffe95799f2011add7db4444a5f0f4f2;
		private System.Windows.Forms.CheckBox c9791cd4db9ad0ffbd183fe4c45905101;
		private System.Windows.Forms.Button buttonOpen;
		private System.Windows.Forms.TextBox textBoxAddresses;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
	}
}
