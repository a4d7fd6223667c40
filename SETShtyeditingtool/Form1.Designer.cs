namespace SET_Shty_editing_tool_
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
            this.opensht = new System.Windows.Forms.Button();
            this.newmap = new System.Windows.Forms.Button();
            this.savesht = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.t_x = new System.Windows.Forms.TextBox();
            this.t_y = new System.Windows.Forms.TextBox();
            this.t_baseheight = new System.Windows.Forms.TextBox();
            this.SHTFD = new System.Windows.Forms.OpenFileDialog();
            this.shtsfd = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // opensht
            // 
            this.opensht.Location = new System.Drawing.Point(12, 64);
            this.opensht.Name = "opensht";
            this.opensht.Size = new System.Drawing.Size(89, 23);
            this.opensht.TabIndex = 6;
            this.opensht.Text = "Open SHT";
            this.opensht.UseVisualStyleBackColor = true;
            this.opensht.Click += new System.EventHandler(this.opensht_Click);
            // 
            // newmap
            // 
            this.newmap.Location = new System.Drawing.Point(107, 64);
            this.newmap.Name = "newmap";
            this.newmap.Size = new System.Drawing.Size(89, 23);
            this.newmap.TabIndex = 7;
            this.newmap.Text = "New";
            this.newmap.UseVisualStyleBackColor = true;
            this.newmap.Click += new System.EventHandler(this.newmap_Click);
            // 
            // savesht
            // 
            this.savesht.Location = new System.Drawing.Point(202, 64);
            this.savesht.Name = "savesht";
            this.savesht.Size = new System.Drawing.Size(89, 23);
            this.savesht.TabIndex = 8;
            this.savesht.Text = "Save SHT";
            this.savesht.UseVisualStyleBackColor = true;
            this.savesht.Click += new System.EventHandler(this.savesht_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(14, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "X";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(93, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(14, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Y";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(174, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Base height (m)";
            // 
            // t_x
            // 
            this.t_x.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.t_x.Location = new System.Drawing.Point(32, 13);
            this.t_x.Name = "t_x";
            this.t_x.Size = new System.Drawing.Size(55, 20);
            this.t_x.TabIndex = 1;
            // 
            // t_y
            // 
            this.t_y.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.t_y.Location = new System.Drawing.Point(113, 13);
            this.t_y.Name = "t_y";
            this.t_y.Size = new System.Drawing.Size(55, 20);
            this.t_y.TabIndex = 3;
            // 
            // t_baseheight
            // 
            this.t_baseheight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.t_baseheight.Location = new System.Drawing.Point(264, 13);
            this.t_baseheight.Name = "t_baseheight";
            this.t_baseheight.Size = new System.Drawing.Size(55, 20);
            this.t_baseheight.TabIndex = 5;
            // 
            // SHTFD
            // 
            this.SHTFD.Filter = "SHT File|*.sht";
            // 
            // shtsfd
            // 
            this.shtsfd.DefaultExt = "sht";
            this.shtsfd.Filter = "SHT File|*.sht";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 101);
            this.Controls.Add(this.savesht);
            this.Controls.Add(this.newmap);
            this.Controls.Add(this.opensht);
            this.Controls.Add(this.t_baseheight);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.t_y);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.t_x);
            this.Controls.Add(this.label1);
            this.Name = "Form1";
            this.Text = "SET Shty editing tool";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button opensht;
        private System.Windows.Forms.Button newmap;
        private System.Windows.Forms.Button savesht;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox t_x;
        private System.Windows.Forms.TextBox t_y;
        private System.Windows.Forms.TextBox t_baseheight;
        private System.Windows.Forms.OpenFileDialog SHTFD;
        private System.Windows.Forms.SaveFileDialog shtsfd;
    }
}
