namespace FloppySim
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
            this.btnB = new System.Windows.Forms.Button();
            this.btnL = new System.Windows.Forms.Button();
            this.btnF = new System.Windows.Forms.Button();
            this.btnR = new System.Windows.Forms.Button();
            this.btnMix = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnB
            // 
            this.btnB.Location = new System.Drawing.Point(8, 229);
            this.btnB.Name = "btnB";
            this.btnB.Size = new System.Drawing.Size(43, 33);
            this.btnB.TabIndex = 0;
            this.btnB.Text = "B";
            this.btnB.UseVisualStyleBackColor = true;
            this.btnB.Click += new System.EventHandler(this.btnB_Click);
            // 
            // btnL
            // 
            this.btnL.Location = new System.Drawing.Point(155, 229);
            this.btnL.Name = "btnL";
            this.btnL.Size = new System.Drawing.Size(43, 33);
            this.btnL.TabIndex = 1;
            this.btnL.Text = "L";
            this.btnL.UseVisualStyleBackColor = true;
            this.btnL.Click += new System.EventHandler(this.btnL_Click);
            // 
            // btnF
            // 
            this.btnF.Location = new System.Drawing.Point(106, 229);
            this.btnF.Name = "btnF";
            this.btnF.Size = new System.Drawing.Size(43, 33);
            this.btnF.TabIndex = 2;
            this.btnF.Text = "F";
            this.btnF.UseVisualStyleBackColor = true;
            this.btnF.Click += new System.EventHandler(this.btnF_Click);
            // 
            // btnR
            // 
            this.btnR.Location = new System.Drawing.Point(57, 229);
            this.btnR.Name = "btnR";
            this.btnR.Size = new System.Drawing.Size(43, 33);
            this.btnR.TabIndex = 3;
            this.btnR.Text = "R";
            this.btnR.UseVisualStyleBackColor = true;
            this.btnR.Click += new System.EventHandler(this.btnR_Click);
            // 
            // btnMix
            // 
            this.btnMix.Location = new System.Drawing.Point(57, 268);
            this.btnMix.Name = "btnMix";
            this.btnMix.Size = new System.Drawing.Size(92, 33);
            this.btnMix.TabIndex = 4;
            this.btnMix.Text = "Mix";
            this.btnMix.UseVisualStyleBackColor = true;
            this.btnMix.Click += new System.EventHandler(this.btnMix_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(208, 309);
            this.Controls.Add(this.btnMix);
            this.Controls.Add(this.btnR);
            this.Controls.Add(this.btnF);
            this.Controls.Add(this.btnL);
            this.Controls.Add(this.btnB);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Form1";
            this.Text = "Floppy Cube Simulator";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnB;
        private System.Windows.Forms.Button btnL;
        private System.Windows.Forms.Button btnF;
        private System.Windows.Forms.Button btnR;
        private System.Windows.Forms.Button btnMix;
    }
}
