namespace Fishoku
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;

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
            txtConsole = new TextBox();
            pictureBox1 = new PictureBox();
            lbReceipts = new ListBox();
            txtVKN = new TextBox();
            btnRunOCR = new Button();
            panel1 = new Panel();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // txtConsole
            // 
            txtConsole.Font = new Font("Segoe UI", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtConsole.Location = new Point(220, 27);
            txtConsole.Multiline = true;
            txtConsole.Name = "txtConsole";
            txtConsole.Size = new Size(390, 655);
            txtConsole.TabIndex = 0;
            // 
            // pictureBox1
            // 
            pictureBox1.Location = new Point(12, 12);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(566, 677);
            pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBox1.TabIndex = 1;
            pictureBox1.TabStop = false;
            // 
            // lbReceipts
            // 
            lbReceipts.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbReceipts.FormattingEnabled = true;
            lbReceipts.ItemHeight = 21;
            lbReceipts.Location = new Point(12, 27);
            lbReceipts.Name = "lbReceipts";
            lbReceipts.Size = new Size(202, 655);
            lbReceipts.TabIndex = 2;
            lbReceipts.SelectedIndexChanged += lbReceipts_SelectedIndexChanged;
            // 
            // txtVKN
            // 
            txtVKN.Location = new Point(12, 699);
            txtVKN.Name = "txtVKN";
            txtVKN.Size = new Size(202, 23);
            txtVKN.TabIndex = 3;
            // 
            // btnRunOCR
            // 
            btnRunOCR.Location = new Point(12, 728);
            btnRunOCR.Name = "btnRunOCR";
            btnRunOCR.Size = new Size(202, 23);
            btnRunOCR.TabIndex = 4;
            btnRunOCR.Text = "Resmi Yazıya Çevir";
            btnRunOCR.UseVisualStyleBackColor = true;
            btnRunOCR.Click += btnRunOCR_Click;
            // 
            // panel1
            // 
            panel1.AutoScroll = true;
            panel1.BackColor = Color.Black;
            panel1.Controls.Add(pictureBox1);
            panel1.Dock = DockStyle.Right;
            panel1.Location = new Point(616, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(655, 829);
            panel1.TabIndex = 5;
            // 
            // frmMain
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1271, 829);
            Controls.Add(panel1);
            Controls.Add(btnRunOCR);
            Controls.Add(txtVKN);
            Controls.Add(lbReceipts);
            Controls.Add(txtConsole);
            StartPosition = FormStartPosition.CenterScreen;
            Name = "frmMain";
            Text = "FİŞ OKU";
            Load += frmMain_Load;
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private TextBox txtConsole;
        private PictureBox pictureBox1;
        private ListBox lbReceipts;
        private TextBox txtVKN;
        private Button btnRunOCR;
        private Panel panel1;
    }
}
