namespace DJ_Required_Setup
{
    partial class Support
    {
        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // label1
            // 
            label1.Dock = DockStyle.Fill;
            label1.Name = "label1";
            label1.Padding = new Padding(10);
            label1.TabIndex = 0;
            // 
            // Support
            // 
            ClientSize = new System.Drawing.Size(400, 80);
            Controls.Add(label1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Support";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Support And Feedback";
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label label1;
    }
}
