namespace DJ_Required_Setup
{
    partial class Form4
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
            label1.Text = "1. The list shows the requests left for you; it refreshes every 30 seconds and on ReFresh Data.\r\n" +
                "2. Pick the request's ID, then a status: Played, Ignored, Rejected or Pending.\r\n" +
                "3. Type a message for the listener in the box below the list.\r\n" +
                "4. Press Submit to answer the request.\r\n" +
                "5. Tick Auto Reject Requests to reject every request left for you.\r\n" +
                "6. The File menu holds Always On Top, Save DJ Responses, Start On System Boot, Change Theme, Font, Open Config and Exit.";
            // 
            // Form4
            // 
            ClientSize = new System.Drawing.Size(480, 220);
            Controls.Add(label1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Form4";
            StartPosition = FormStartPosition.CenterParent;
            Text = "How To Use";
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label label1;
    }
}
