namespace DJ_Required_Setup
{
    partial class Updater
    {
        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new System.Windows.Forms.Label();
            button1 = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // label1
            // 
            label1.Location = new System.Drawing.Point(12, 12);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(300, 40);
            label1.TabIndex = 0;
            label1.Text = "A New Version Of DJ Requester Is Available.";
            // 
            // button1
            // 
            button1.Location = new System.Drawing.Point(12, 60);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(300, 30);
            button1.TabIndex = 1;
            button1.Text = "Install Update";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            // 
            // Updater
            // 
            ClientSize = new System.Drawing.Size(324, 102);
            Controls.Add(button1);
            Controls.Add(label1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Updater";
            StartPosition = FormStartPosition.CenterParent;
            Text = "DJ Requester Update";
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;
    }
}
