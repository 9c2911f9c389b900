/*
 * A fixed-size About dialog that shows the running assembly's version and a set of clickable
 * links, each of which opens a web page through the system shell. InitializeComponent builds and
 * positions the controls and wires their handlers. The constructor then fills in the version
 * label, and the Close button dismisses the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace GarviLio.Controls.XPanel {
	/// <summary>
	/// About form for XPanel
	/// </summary>
	public class About : Form {
		private LinkLabel linkLabel1;
		private Button close;
		private Label label4;
		private Label version;
		private Label label5;
		private GroupBox groupBox1;
		private LinkLabel linkLabel3;
		private Label label3;
		private LinkLabel linkLabel2;
		private Label label2;
		/// <summary>
		/// Stays null because no component in InitializeComponent registers with a container, which
		/// is why Dispose checks it before use.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Default Constructor
		/// </summary>
		public About() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			version.Text = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
				// The owned container is released only on an explicit dispose and only if it
				// exists.
				if( disposing && components != null )
					components.Dispose();
					// This is outside the if, so base cleanup runs on every call, whether or not
					// disposing is true.
					base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.close = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.version = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.linkLabel3 = new System.Windows.Forms.LinkLabel();
			this.label3 = new System.Windows.Forms.Label();
			this.linkLabel2 = new System.Windows.Forms.LinkLabel();
			this.label2 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// linkLabel1
			// 
			this.linkLabel1.Location = new System.Drawing.Point(48, 200);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(376, 16);
			this.linkLabel1.TabIndex = 0;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "Visit www.GarviLio.com/Development/XPanel for the latest updates.";
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// close
			// 
			this.close.Location = new System.Drawing.Point(200, 232);
			this.close.Name = "close";
			this.close.TabIndex = 1;
			this.close.Text = "Close";
			this.close.Click += new System.EventHandler(this.close_Click);
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label4.Location = new System.Drawing.Point(168, 8);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(128, 40);
			this.label4.TabIndex = 7;
			this.label4.Text = "XPanel";
			// 
			// version
			// 
			this.version.Location = new System.Drawing.Point(168, 48);
			this.version.Name = "version";
			this.version.Size = new System.Drawing.Size(128, 16);
			this.version.TabIndex = 8;
			this.version.Text = "label5";
			this.version.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(64, 72);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(344, 23);
			this.label5.TabIndex = 9;
			this.label5.Text = "Written using Visual Studio .Net 2003 and the .Net Framework v1.1";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.linkLabel3);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.linkLabel2);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Location = new System.Drawing.Point(48, 112);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(368, 80);
			this.groupBox1.TabIndex = 10;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Special thanks to the following individuals for their help and ideas:";
			// 
			// linkLabel3
			// 
			this.linkLabel3.Location = new System.Drawing.Point(168, 47);
			this.linkLabel3.Name = "linkLabel3";
			this.linkLabel3.Size = new System.Drawing.Size(112, 23);
			this.linkLabel3.TabIndex = 10;
			this.linkLabel3.TabStop = true;
			this.linkLabel3.Text = "www.helper-two.example";
			this.linkLabel3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel3_LinkClicked);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(88, 47);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(80, 16);
			this.label3.TabIndex = 9;
			this.label3.Text = "Sam Placeholder";
			// 
			// linkLabel2
			// 
			this.linkLabel2.Location = new System.Drawing.Point(168, 31);
			this.linkLabel2.Name = "linkLabel2";
			this.linkLabel2.Size = new System.Drawing.Size(112, 23);
			this.linkLabel2.TabIndex = 8;
			this.linkLabel2.TabStop = true;
			this.linkLabel2.Text = "www.helper-one.example";
			this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(88, 31);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 16);
			this.label2.TabIndex = 7;
			this.label2.Text = "Alex Sample";
			// 
			// About
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(458, 266);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.version);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.close);
			this.Controls.Add(this.linkLabel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "About";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About XPanel...";
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region Event Handlers
		/// <summary>
		/// Click event for the Close button
		/// </summary>
		/// <param name="sender">Button being clicked</param>
		/// <param name="e">Event arguments</param>
		private void close_Click(object sender, EventArgs e) {
			this.Close();
		}

		/// <summary>
		/// LinkLabel Click event.  Launches the first contributor's website
		/// </summary>
		/// <param name="sender">LinkLabel being clicked</param>
		/// <param name="e">Event arguments</param>
		private void linkLabel2_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
			// Passing a bare URL to Process.Start lets the shell open it in the default browser;
			// the same pattern is used by the other link handlers.
			System.Diagnostics.Process.Start("http://www.helper-one.example");
		}

		/// <summary>
		/// LinkLabel Click event.  Launches the second contributor's website
		/// </summary>
		/// <param name="sender">LinkLabel being clicked</param>
		/// <param name="e">Event arguments</param>
		private void linkLabel3_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
			System.Diagnostics.Process.Start("http://www.helper-two.example");
		}

		/// <summary>
		/// LinkLabel Click event.  Launches XPanel's web page
		/// </summary>
		/// <param name="sender">LinkLabel being clicked</param>
		/// <param name="e">Event arguments</param>
		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
			System.Diagnostics.Process.Start("http://www.GarviLio.com/Development/XPanel");
		}
		#endregion
	}
}
