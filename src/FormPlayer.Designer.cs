using System;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;

namespace YoutubeSearch
{
	partial class FormPlayer : System.Windows.Forms.Form
	{

		//Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
        public System.Windows.Forms.ComboBox ComboStream;
		public System.Windows.Forms.Button CommandPlay;
		public System.Windows.Forms.ComboBox ComboStreamType;
		public System.Windows.Forms.TextBox TextInfo;
		public System.Windows.Forms.Timer Timer1;
		public System.Windows.Forms.Label Label2;
		public System.Windows.Forms.Label Label3;
        public System.Windows.Forms.PictureBox PictureVideoPosition;
        public System.Windows.Forms.GroupBox Frame1;
        public System.Windows.Forms.Button CommandPausePlayback;
        public System.Windows.Forms.Button CommandStopPlayback;
        public System.Windows.Forms.Label LabelPlayerStatus;
        public System.Windows.Forms.Button CommandDownloadAndPlay;
        public System.Windows.Forms.Button CommandAbort;
        public System.Windows.Forms.PictureBox Picture1;
        public System.Windows.Forms.Label LabelStatus;
        public System.Windows.Forms.Timer TimerSearchDone;
        public System.Windows.Forms.GroupBox Frame3;
        public System.Windows.Forms.Label Label1;
        private System.Windows.Forms.Label labelLeft;
        private System.Windows.Forms.Label labelRight;
        private Button CommandClose;


		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.ComboStream = new System.Windows.Forms.ComboBox();
            this.CommandPlay = new System.Windows.Forms.Button();
            this.ComboStreamType = new System.Windows.Forms.ComboBox();
            this.TextInfo = new System.Windows.Forms.TextBox();
            this.Timer1 = new System.Windows.Forms.Timer(this.components);
            this.Label2 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.PictureVideoPosition = new System.Windows.Forms.PictureBox();
            this.Frame1 = new System.Windows.Forms.GroupBox();
            this.labelLeft = new System.Windows.Forms.Label();
            this.labelRight = new System.Windows.Forms.Label();
            this.CommandPausePlayback = new System.Windows.Forms.Button();
            this.CommandStopPlayback = new System.Windows.Forms.Button();
            this.LabelPlayerStatus = new System.Windows.Forms.Label();
            this.CommandDownloadAndPlay = new System.Windows.Forms.Button();
            this.CommandAbort = new System.Windows.Forms.Button();
            this.Picture1 = new System.Windows.Forms.PictureBox();
            this.LabelStatus = new System.Windows.Forms.Label();
            this.TimerSearchDone = new System.Windows.Forms.Timer(this.components);
            this.Frame3 = new System.Windows.Forms.GroupBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.CommandClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.PictureVideoPosition)).BeginInit();
            this.Frame1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Picture1)).BeginInit();
            this.Frame3.SuspendLayout();
            this.SuspendLayout();
            // 
            // ComboStream
            // 
            this.ComboStream.BackColor = System.Drawing.SystemColors.Window;
            this.ComboStream.Cursor = System.Windows.Forms.Cursors.Default;
            this.ComboStream.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboStream.Enabled = false;
            this.ComboStream.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ComboStream.Location = new System.Drawing.Point(11, 308);
            this.ComboStream.Name = "ComboStream";
            this.ComboStream.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ComboStream.Size = new System.Drawing.Size(327, 21);
            this.ComboStream.TabIndex = 23;
            // 
            // CommandPlay
            // 
            this.CommandPlay.BackColor = System.Drawing.SystemColors.Control;
            this.CommandPlay.Cursor = System.Windows.Forms.Cursors.Default;
            this.CommandPlay.Enabled = false;
            this.CommandPlay.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CommandPlay.Location = new System.Drawing.Point(248, 24);
            this.CommandPlay.Name = "CommandPlay";
            this.CommandPlay.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CommandPlay.Size = new System.Drawing.Size(89, 25);
            this.CommandPlay.TabIndex = 14;
            this.CommandPlay.Text = "Play";
            this.CommandPlay.UseVisualStyleBackColor = false;
            this.CommandPlay.Click += new System.EventHandler(this.CommandPlay_Click);
            // 
            // ComboStreamType
            // 
            this.ComboStreamType.BackColor = System.Drawing.SystemColors.Window;
            this.ComboStreamType.Cursor = System.Windows.Forms.Cursors.Default;
            this.ComboStreamType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboStreamType.Enabled = false;
            this.ComboStreamType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ComboStreamType.Location = new System.Drawing.Point(10, 252);
            this.ComboStreamType.Name = "ComboStreamType";
            this.ComboStreamType.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ComboStreamType.Size = new System.Drawing.Size(217, 21);
            this.ComboStreamType.TabIndex = 21;
            this.ComboStreamType.SelectedIndexChanged += new System.EventHandler(this.ComboStreamType_SelectedIndexChanged);
            // 
            // TextInfo
            // 
            this.TextInfo.AcceptsReturn = true;
            this.TextInfo.BackColor = System.Drawing.SystemColors.Window;
            this.TextInfo.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.TextInfo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TextInfo.Location = new System.Drawing.Point(10, 29);
            this.TextInfo.MaxLength = 0;
            this.TextInfo.Multiline = true;
            this.TextInfo.Name = "TextInfo";
            this.TextInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TextInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TextInfo.Size = new System.Drawing.Size(569, 184);
            this.TextInfo.TabIndex = 2;
            // 
            // Timer1
            // 
            this.Timer1.Enabled = true;
            this.Timer1.Tick += new System.EventHandler(this.Timer1_Tick);
            // 
            // Label2
            // 
            this.Label2.BackColor = System.Drawing.SystemColors.Control;
            this.Label2.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label2.Location = new System.Drawing.Point(10, 228);
            this.Label2.Name = "Label2";
            this.Label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label2.Size = new System.Drawing.Size(249, 17);
            this.Label2.TabIndex = 22;
            this.Label2.Text = "Select the type of stream to download or play";
            // 
            // Label3
            // 
            this.Label3.BackColor = System.Drawing.SystemColors.Control;
            this.Label3.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label3.Location = new System.Drawing.Point(9, 284);
            this.Label3.Name = "Label3";
            this.Label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label3.Size = new System.Drawing.Size(249, 17);
            this.Label3.TabIndex = 24;
            this.Label3.Text = "Select between the available streams";
            // 
            // PictureVideoPosition
            // 
            this.PictureVideoPosition.BackColor = System.Drawing.Color.Black;
            this.PictureVideoPosition.Cursor = System.Windows.Forms.Cursors.Default;
            this.PictureVideoPosition.ForeColor = System.Drawing.SystemColors.WindowText;
            this.PictureVideoPosition.Location = new System.Drawing.Point(89, 64);
            this.PictureVideoPosition.Name = "PictureVideoPosition";
            this.PictureVideoPosition.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.PictureVideoPosition.Size = new System.Drawing.Size(365, 206);
            this.PictureVideoPosition.TabIndex = 16;
            this.PictureVideoPosition.TabStop = false;
            // 
            // Frame1
            // 
            this.Frame1.BackColor = System.Drawing.SystemColors.Control;
            this.Frame1.Controls.Add(this.labelLeft);
            this.Frame1.Controls.Add(this.labelRight);
            this.Frame1.Controls.Add(this.PictureVideoPosition);
            this.Frame1.Controls.Add(this.CommandPlay);
            this.Frame1.Controls.Add(this.CommandPausePlayback);
            this.Frame1.Controls.Add(this.CommandStopPlayback);
            this.Frame1.Controls.Add(this.LabelPlayerStatus);
            this.Frame1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Frame1.Location = new System.Drawing.Point(13, 452);
            this.Frame1.Name = "Frame1";
            this.Frame1.Padding = new System.Windows.Forms.Padding(0);
            this.Frame1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Frame1.Size = new System.Drawing.Size(575, 282);
            this.Frame1.TabIndex = 25;
            this.Frame1.TabStop = false;
            this.Frame1.Text = "Player";
            // 
            // labelLeft
            // 
            this.labelLeft.BackColor = System.Drawing.Color.Black;
            this.labelLeft.Location = new System.Drawing.Point(462, 64);
            this.labelLeft.Name = "labelLeft";
            this.labelLeft.Size = new System.Drawing.Size(10, 206);
            this.labelLeft.TabIndex = 85;
            // 
            // labelRight
            // 
            this.labelRight.BackColor = System.Drawing.Color.Black;
            this.labelRight.Location = new System.Drawing.Point(470, 64);
            this.labelRight.Name = "labelRight";
            this.labelRight.Size = new System.Drawing.Size(10, 206);
            this.labelRight.TabIndex = 84;
            // 
            // CommandPausePlayback
            // 
            this.CommandPausePlayback.BackColor = System.Drawing.SystemColors.Control;
            this.CommandPausePlayback.Cursor = System.Windows.Forms.Cursors.Default;
            this.CommandPausePlayback.Enabled = false;
            this.CommandPausePlayback.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CommandPausePlayback.Location = new System.Drawing.Point(344, 24);
            this.CommandPausePlayback.Name = "CommandPausePlayback";
            this.CommandPausePlayback.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CommandPausePlayback.Size = new System.Drawing.Size(89, 25);
            this.CommandPausePlayback.TabIndex = 13;
            this.CommandPausePlayback.Text = "Pause";
            this.CommandPausePlayback.UseVisualStyleBackColor = false;
            this.CommandPausePlayback.Click += new System.EventHandler(this.CommandPausePlayback_Click);
            // 
            // CommandStopPlayback
            // 
            this.CommandStopPlayback.BackColor = System.Drawing.SystemColors.Control;
            this.CommandStopPlayback.Cursor = System.Windows.Forms.Cursors.Default;
            this.CommandStopPlayback.Enabled = false;
            this.CommandStopPlayback.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CommandStopPlayback.Location = new System.Drawing.Point(440, 24);
            this.CommandStopPlayback.Name = "CommandStopPlayback";
            this.CommandStopPlayback.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CommandStopPlayback.Size = new System.Drawing.Size(89, 25);
            this.CommandStopPlayback.TabIndex = 12;
            this.CommandStopPlayback.Text = "Stop";
            this.CommandStopPlayback.UseVisualStyleBackColor = false;
            this.CommandStopPlayback.Click += new System.EventHandler(this.CommandStopPlayback_Click);
            // 
            // LabelPlayerStatus
            // 
            this.LabelPlayerStatus.BackColor = System.Drawing.SystemColors.Control;
            this.LabelPlayerStatus.Cursor = System.Windows.Forms.Cursors.Default;
            this.LabelPlayerStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LabelPlayerStatus.Location = new System.Drawing.Point(24, 24);
            this.LabelPlayerStatus.Name = "LabelPlayerStatus";
            this.LabelPlayerStatus.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.LabelPlayerStatus.Size = new System.Drawing.Size(217, 17);
            this.LabelPlayerStatus.TabIndex = 8;
            this.LabelPlayerStatus.Text = "Player status: Empty";
            // 
            // CommandDownloadAndPlay
            // 
            this.CommandDownloadAndPlay.BackColor = System.Drawing.SystemColors.Control;
            this.CommandDownloadAndPlay.Cursor = System.Windows.Forms.Cursors.Default;
            this.CommandDownloadAndPlay.Enabled = false;
            this.CommandDownloadAndPlay.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CommandDownloadAndPlay.Location = new System.Drawing.Point(16, 16);
            this.CommandDownloadAndPlay.Name = "CommandDownloadAndPlay";
            this.CommandDownloadAndPlay.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CommandDownloadAndPlay.Size = new System.Drawing.Size(297, 25);
            this.CommandDownloadAndPlay.TabIndex = 21;
            this.CommandDownloadAndPlay.Text = "Download selected stream and load on player directly";
            this.CommandDownloadAndPlay.UseVisualStyleBackColor = false;
            this.CommandDownloadAndPlay.Click += new System.EventHandler(this.CommandDownloadAndPlay_Click);
            // 
            // CommandAbort
            // 
            this.CommandAbort.BackColor = System.Drawing.SystemColors.Control;
            this.CommandAbort.Cursor = System.Windows.Forms.Cursors.Default;
            this.CommandAbort.Enabled = false;
            this.CommandAbort.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CommandAbort.Location = new System.Drawing.Point(400, 16);
            this.CommandAbort.Name = "CommandAbort";
            this.CommandAbort.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CommandAbort.Size = new System.Drawing.Size(153, 25);
            this.CommandAbort.TabIndex = 18;
            this.CommandAbort.Text = "Abort download";
            this.CommandAbort.UseVisualStyleBackColor = false;
            this.CommandAbort.Click += new System.EventHandler(this.CommandAbort_Click);
            // 
            // Picture1
            // 
            this.Picture1.BackColor = System.Drawing.SystemColors.Control;
            this.Picture1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Picture1.Cursor = System.Windows.Forms.Cursors.Default;
            this.Picture1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Picture1.Location = new System.Drawing.Point(350, 220);
            this.Picture1.Name = "Picture1";
            this.Picture1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Picture1.Size = new System.Drawing.Size(230, 129);
            this.Picture1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Picture1.TabIndex = 29;
            this.Picture1.TabStop = false;
            // 
            // LabelStatus
            // 
            this.LabelStatus.BackColor = System.Drawing.SystemColors.Control;
            this.LabelStatus.Cursor = System.Windows.Forms.Cursors.Default;
            this.LabelStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LabelStatus.Location = new System.Drawing.Point(13, 44);
            this.LabelStatus.Name = "LabelStatus";
            this.LabelStatus.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.LabelStatus.Size = new System.Drawing.Size(545, 41);
            this.LabelStatus.TabIndex = 20;
            this.LabelStatus.Text = "Status: Idle";
            // 
            // TimerSearchDone
            // 
            this.TimerSearchDone.Interval = 50;
            this.TimerSearchDone.Tick += new System.EventHandler(this.TimerSearchDone_Tick);
            // 
            // Frame3
            // 
            this.Frame3.BackColor = System.Drawing.SystemColors.Control;
            this.Frame3.Controls.Add(this.CommandDownloadAndPlay);
            this.Frame3.Controls.Add(this.CommandAbort);
            this.Frame3.Controls.Add(this.LabelStatus);
            this.Frame3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Frame3.Location = new System.Drawing.Point(11, 348);
            this.Frame3.Name = "Frame3";
            this.Frame3.Padding = new System.Windows.Forms.Padding(0);
            this.Frame3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Frame3.Size = new System.Drawing.Size(577, 98);
            this.Frame3.TabIndex = 30;
            this.Frame3.TabStop = false;
            this.Frame3.Text = "Downloader";
            // 
            // Label1
            // 
            this.Label1.BackColor = System.Drawing.SystemColors.Control;
            this.Label1.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label1.Location = new System.Drawing.Point(10, 9);
            this.Label1.Name = "Label1";
            this.Label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label1.Size = new System.Drawing.Size(185, 17);
            this.Label1.TabIndex = 19;
            this.Label1.Text = "Video info:";
            // 
            // CommandClose
            // 
            this.CommandClose.Location = new System.Drawing.Point(244, 740);
            this.CommandClose.Name = "CommandClose";
            this.CommandClose.Size = new System.Drawing.Size(113, 36);
            this.CommandClose.TabIndex = 33;
            this.CommandClose.Text = "Close";
            this.CommandClose.UseVisualStyleBackColor = true;
            this.CommandClose.Click += new System.EventHandler(this.CommandClose_Click);
            // 
            // FormPlayer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 790);
            this.Controls.Add(this.CommandClose);
            this.Controls.Add(this.ComboStream);
            this.Controls.Add(this.ComboStreamType);
            this.Controls.Add(this.TextInfo);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.Frame1);
            this.Controls.Add(this.Picture1);
            this.Controls.Add(this.Frame3);
            this.Controls.Add(this.Label1);
            this.Name = "FormPlayer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Youtube player sample";
            this.Load += new System.EventHandler(this.FormPlayer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PictureVideoPosition)).EndInit();
            this.Frame1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Picture1)).EndInit();
            this.Frame3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
