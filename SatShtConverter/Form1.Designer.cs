namespace SatShtConverter
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.opensat = new System.Windows.Forms.Button();
            this.PicBox = new System.Windows.Forms.PictureBox();
            this.SATFD = new System.Windows.Forms.OpenFileDialog();
            this.SHTFD = new System.Windows.Forms.OpenFileDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.t_width = new System.Windows.Forms.TextBox();
            this.t_height = new System.Windows.Forms.TextBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.writebitmap = new System.Windows.Forms.Button();
            this.process = new System.Windows.Forms.Button();
            this.openbitmap = new System.Windows.Forms.Button();
            this.writesat = new System.Windows.Forms.Button();
            this.status = new System.Windows.Forms.ToolStripStatusLabel();
            this.pbar = new System.Windows.Forms.ProgressBar();
            this.bworker = new System.ComponentModel.BackgroundWorker();
            this.bmpfd = new System.Windows.Forms.OpenFileDialog();
            this.bworker2 = new System.ComponentModel.BackgroundWorker();
            this.Satsfd = new System.Windows.Forms.SaveFileDialog();
            this.bmpsfd = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.PicBox)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // opensat
            // 
            this.opensat.Location = new System.Drawing.Point(12, 568);
            this.opensat.Name = "opensat";
            this.opensat.Size = new System.Drawing.Size(89, 23);
            this.opensat.TabIndex = 0;
            this.opensat.Text = "Open SAT";
            this.opensat.UseVisualStyleBackColor = true;
            this.opensat.Click += new System.EventHandler(this.opensat_Click);
            // 
            // PicBox
            // 
            this.PicBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PicBox.Location = new System.Drawing.Point(12, 12);
            this.PicBox.Name = "PicBox";
            this.PicBox.Size = new System.Drawing.Size(550, 550);
            this.PicBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PicBox.TabIndex = 1;
            this.PicBox.TabStop = false;
            // 
            // SATFD
            // 
            this.SATFD.Filter = "Sat File|*.sat";
            // 
            // SHTFD
            // 
            this.SHTFD.Filter = "SHT File|*.sht";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(177, 574);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Width";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(283, 574);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Height";
            // 
            // t_width
            // 
            this.t_width.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.t_width.Location = new System.Drawing.Point(218, 572);
            this.t_width.Name = "t_width";
            this.t_width.Size = new System.Drawing.Size(55, 20);
            this.t_width.TabIndex = 4;
            this.t_width.TextChanged += new System.EventHandler(this.t_width_TextChanged);
            // 
            // t_height
            // 
            this.t_height.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.t_height.Location = new System.Drawing.Point(327, 572);
            this.t_height.Name = "t_height";
            this.t_height.Size = new System.Drawing.Size(55, 20);
            this.t_height.TabIndex = 5;
            this.t_height.TextChanged += new System.EventHandler(this.t_height_TextChanged);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.status});
            this.statusStrip1.Location = new System.Drawing.Point(0, 627);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(574, 22);
            this.statusStrip1.TabIndex = 6;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // writebitmap
            // 
            this.writebitmap.Enabled = false;
            this.writebitmap.Location = new System.Drawing.Point(475, 567);
            this.writebitmap.Name = "writebitmap";
            this.writebitmap.Size = new System.Drawing.Size(87, 23);
            this.writebitmap.TabIndex = 7;
            this.writebitmap.Text = "Write Bitmap";
            this.writebitmap.UseVisualStyleBackColor = true;
            this.writebitmap.Click += new System.EventHandler(this.writebitmap_Click);
            // 
            // process
            // 
            this.process.Location = new System.Drawing.Point(180, 598);
            this.process.Name = "process";
            this.process.Size = new System.Drawing.Size(75, 23);
            this.process.TabIndex = 8;
            this.process.Text = "Process";
            this.process.UseVisualStyleBackColor = true;
            this.process.Click += new System.EventHandler(this.process_Click);
            // 
            // openbitmap
            // 
            this.openbitmap.Location = new System.Drawing.Point(13, 598);
            this.openbitmap.Name = "openbitmap";
            this.openbitmap.Size = new System.Drawing.Size(88, 23);
            this.openbitmap.TabIndex = 9;
            this.openbitmap.Text = "Open Bitmap";
            this.openbitmap.UseVisualStyleBackColor = true;
            this.openbitmap.Click += new System.EventHandler(this.openbitmap_Click);
            // 
            // writesat
            // 
            this.writesat.Location = new System.Drawing.Point(475, 598);
            this.writesat.Name = "writesat";
            this.writesat.Size = new System.Drawing.Size(87, 23);
            this.writesat.TabIndex = 10;
            this.writesat.Text = "Write SAT";
            this.writesat.UseVisualStyleBackColor = true;
            this.writesat.Click += new System.EventHandler(this.writesat_Click);
            // 
            // status
            // 
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(0, 17);
            // 
            // pbar
            // 
            this.pbar.Location = new System.Drawing.Point(261, 605);
            this.pbar.Name = "pbar";
            this.pbar.Size = new System.Drawing.Size(121, 11);
            this.pbar.TabIndex = 11;
            // 
            // bworker
            // 
            this.bworker.WorkerReportsProgress = true;
            this.bworker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bworker_DoWork);
            this.bworker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bworker_ProgressChanged);
            this.bworker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bworker_RunWorkerCompleted);
            // 
            // bmpfd
            // 
            this.bmpfd.Filter = "Bitmap|*.bmp";
            // 
            // bworker2
            // 
            this.bworker2.WorkerReportsProgress = true;
            this.bworker2.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bworker2_DoWork);
            this.bworker2.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bworker2_ProgressChanged);
            this.bworker2.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bworker2_RunWorkerCompleted);
            // 
            // Satsfd
            // 
            this.Satsfd.DefaultExt = "sat";
            this.Satsfd.Filter = "Sat Files|*.sat";
            // 
            // bmpsfd
            // 
            this.bmpsfd.DefaultExt = "bmp";
            this.bmpsfd.Filter = "Bitmap|*.bmp";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(574, 649);
            this.Controls.Add(this.pbar);
            this.Controls.Add(this.writesat);
            this.Controls.Add(this.openbitmap);
            this.Controls.Add(this.process);
            this.Controls.Add(this.writebitmap);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.t_height);
            this.Controls.Add(this.t_width);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.PicBox);
            this.Controls.Add(this.opensat);
            this.Name = "Form1";
            this.Text = "Sat file converter by Northwind Tools";
            ((System.ComponentModel.ISupportInitialize)(this.PicBox)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button opensat;
        private System.Windows.Forms.PictureBox PicBox;
        private System.Windows.Forms.OpenFileDialog SATFD;
        private System.Windows.Forms.OpenFileDialog SHTFD;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox t_width;
        private System.Windows.Forms.TextBox t_height;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Button writebitmap;
        private System.Windows.Forms.Button process;
        private System.Windows.Forms.Button openbitmap;
        private System.Windows.Forms.Button writesat;
        private System.Windows.Forms.ToolStripStatusLabel status;
        private System.Windows.Forms.ProgressBar pbar;
        private System.ComponentModel.BackgroundWorker bworker;
        private System.Windows.Forms.OpenFileDialog bmpfd;
        private System.ComponentModel.BackgroundWorker bworker2;
        private System.Windows.Forms.SaveFileDialog Satsfd;
        private System.Windows.Forms.SaveFileDialog bmpsfd;
    }
}
