namespace DropOff_EDI_Connect.Views
{
    partial class frmQueueLoyalty3btn
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmQueueLoyalty3btn
            // 
            this.Name = "frmQueueLoyalty3btn";
            this.ResumeLayout(false);
        }
    }
}
