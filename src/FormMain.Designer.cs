using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using YoutubeSearch.Properties;
using AudioDjStudioApi;

namespace YoutubeSearch
{
	public partial class FormMain : Form
	{
		private delegate void CallbackForYoutubeEventsDelegate(enumYoutubeEvents nEvent, enumErrorCodes nResult, int nData1, int nData2, IntPtr pBufferUnicode, int nBufferLength);

		private global::System.ComponentModel.IContainer components;

		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(global::YoutubeSearch.FormMain));
			this.Picture1 = new global::System.Windows.Forms.PictureBox();
			this.CommandSearchVideos = new global::System.Windows.Forms.Button();
			this.Label3 = new global::System.Windows.Forms.Label();
			this.ComboResults = new global::System.Windows.Forms.ComboBox();
			this.TextSearch = new global::System.Windows.Forms.TextBox();
			this.TextInfo = new global::System.Windows.Forms.TextBox();
			this.Label2 = new global::System.Windows.Forms.Label();
			this.Label1 = new global::System.Windows.Forms.Label();
			this.CommandSearchChannels = new global::System.Windows.Forms.Button();
			this.CommandListChannelItems = new global::System.Windows.Forms.Button();
			this.CommandPlay = new global::System.Windows.Forms.Button();
			((global::System.ComponentModel.ISupportInitialize)(this.Picture1)).BeginInit();
			base.SuspendLayout();
			this.Picture1.BackColor = global::System.Drawing.SystemColors.Control;
			this.Picture1.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
			this.Picture1.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.Picture1.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this.Picture1.Location = new global::System.Drawing.Point(543, 33);
			this.Picture1.Name = "Picture1";
			this.Picture1.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.Picture1.Size = new global::System.Drawing.Size(230, 129);
			this.Picture1.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.Picture1.TabIndex = 13;
			this.Picture1.TabStop = false;
			this.CommandSearchVideos.BackColor = global::System.Drawing.SystemColors.Control;
			this.CommandSearchVideos.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.CommandSearchVideos.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this.CommandSearchVideos.Location = new global::System.Drawing.Point(106, 59);
			this.CommandSearchVideos.Name = "CommandSearchVideos";
			this.CommandSearchVideos.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.CommandSearchVideos.Size = new global::System.Drawing.Size(300, 25);
			this.CommandSearchVideos.TabIndex = 2;
			this.CommandSearchVideos.Text = "Use the above string to search videos on Youtube";
			this.CommandSearchVideos.UseVisualStyleBackColor = false;
			this.CommandSearchVideos.Click += new global::System.EventHandler(this.CommandSearchVideos_Click);
			this.Label3.BackColor = global::System.Drawing.SystemColors.Control;
			this.Label3.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.Label3.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this.Label3.Location = new global::System.Drawing.Point(12, 274);
			this.Label3.Name = "Label3";
			this.Label3.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.Label3.Size = new global::System.Drawing.Size(345, 17);
			this.Label3.TabIndex = 15;
			this.Label3.Text = "Information about selected item:";
			this.ComboResults.BackColor = global::System.Drawing.SystemColors.Window;
			this.ComboResults.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.ComboResults.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboResults.ForeColor = global::System.Drawing.SystemColors.WindowText;
			this.ComboResults.Location = new global::System.Drawing.Point(12, 206);
			this.ComboResults.Name = "ComboResults";
			this.ComboResults.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.ComboResults.Size = new global::System.Drawing.Size(489, 21);
			this.ComboResults.TabIndex = 3;
			this.ComboResults.SelectedIndexChanged += new global::System.EventHandler(this.ComboResults_SelectedIndexChanged);
			this.TextSearch.AcceptsReturn = true;
			this.TextSearch.BackColor = global::System.Drawing.SystemColors.Window;
			this.TextSearch.Cursor = global::System.Windows.Forms.Cursors.IBeam;
			this.TextSearch.ForeColor = global::System.Drawing.SystemColors.WindowText;
			this.TextSearch.Location = new global::System.Drawing.Point(12, 33);
			this.TextSearch.Name = "TextSearch";
			this.TextSearch.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.TextSearch.Size = new global::System.Drawing.Size(489, 20);
			this.TextSearch.TabIndex = 1;
			this.TextInfo.AcceptsReturn = true;
			this.TextInfo.BackColor = global::System.Drawing.SystemColors.Window;
			this.TextInfo.Cursor = global::System.Windows.Forms.Cursors.IBeam;
			this.TextInfo.ForeColor = global::System.Drawing.SystemColors.WindowText;
			this.TextInfo.Location = new global::System.Drawing.Point(12, 294);
			this.TextInfo.Multiline = true;
			this.TextInfo.Name = "TextInfo";
			this.TextInfo.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.TextInfo.ScrollBars = global::System.Windows.Forms.ScrollBars.Vertical;
			this.TextInfo.Size = new global::System.Drawing.Size(761, 323);
			this.TextInfo.TabIndex = 4;
			this.Label2.BackColor = global::System.Drawing.SystemColors.Control;
			this.Label2.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.Label2.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this.Label2.Location = new global::System.Drawing.Point(12, 182);
			this.Label2.Name = "Label2";
			this.Label2.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.Label2.Size = new global::System.Drawing.Size(337, 17);
			this.Label2.TabIndex = 12;
			this.Label2.Text = "Select one of the available items found by the latest search";
			this.Label1.BackColor = global::System.Drawing.SystemColors.Control;
			this.Label1.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.Label1.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this.Label1.Location = new global::System.Drawing.Point(12, 9);
			this.Label1.Name = "Label1";
			this.Label1.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.Label1.Size = new global::System.Drawing.Size(217, 17);
			this.Label1.TabIndex = 11;
			this.Label1.Text = "Enter a search string:";
			this.CommandSearchChannels.BackColor = global::System.Drawing.SystemColors.Control;
			this.CommandSearchChannels.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.CommandSearchChannels.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this.CommandSearchChannels.Location = new global::System.Drawing.Point(106, 90);
			this.CommandSearchChannels.Name = "CommandSearchChannels";
			this.CommandSearchChannels.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.CommandSearchChannels.Size = new global::System.Drawing.Size(300, 25);
			this.CommandSearchChannels.TabIndex = 17;
			this.CommandSearchChannels.Text = "Use the above string to search channels on Youtube";
			this.CommandSearchChannels.UseVisualStyleBackColor = false;
			this.CommandSearchChannels.Click += new global::System.EventHandler(this.CommandSearchChannels_Click);
			this.CommandListChannelItems.BackColor = global::System.Drawing.SystemColors.Control;
			this.CommandListChannelItems.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.CommandListChannelItems.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this.CommandListChannelItems.Location = new global::System.Drawing.Point(106, 233);
			this.CommandListChannelItems.Name = "CommandListChannelItems";
			this.CommandListChannelItems.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.CommandListChannelItems.Size = new global::System.Drawing.Size(300, 25);
			this.CommandListChannelItems.TabIndex = 18;
			this.CommandListChannelItems.Text = "List video items available on the selected channel";
			this.CommandListChannelItems.UseVisualStyleBackColor = false;
			this.CommandListChannelItems.Visible = false;
			this.CommandListChannelItems.Click += new global::System.EventHandler(this.CommandListChannelItems_Click);
			this.CommandPlay.BackColor = global::System.Drawing.SystemColors.Control;
			this.CommandPlay.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.CommandPlay.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this.CommandPlay.Location = new global::System.Drawing.Point(556, 176);
			this.CommandPlay.Name = "CommandPlay";
			this.CommandPlay.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.CommandPlay.Size = new global::System.Drawing.Size(202, 25);
			this.CommandPlay.TabIndex = 19;
			this.CommandPlay.Text = "Download and play this video";
			this.CommandPlay.UseVisualStyleBackColor = false;
			this.CommandPlay.Visible = false;
			this.CommandPlay.Click += new global::System.EventHandler(this.CommandPlay_Click);
			this.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new global::System.Drawing.Size(788, 629);
			base.Controls.Add(this.CommandPlay);
			base.Controls.Add(this.CommandListChannelItems);
			base.Controls.Add(this.CommandSearchChannels);
			base.Controls.Add(this.Picture1);
			base.Controls.Add(this.CommandSearchVideos);
			base.Controls.Add(this.Label3);
			base.Controls.Add(this.ComboResults);
			base.Controls.Add(this.TextSearch);
			base.Controls.Add(this.TextInfo);
			base.Controls.Add(this.Label2);
			base.Controls.Add(this.Label1);
			base.Icon = (global::System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
			base.Name = "FormMain";
			base.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Youtube video search";
			base.Load += new global::System.EventHandler(this.FormMain_Load);
			base.FormClosed += new global::System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
			((global::System.ComponentModel.ISupportInitialize)(this.Picture1)).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
