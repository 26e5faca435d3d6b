namespace DropOff_EDI_Connect.Views
{
    /// <summary>
    /// The Jalratro Club queue screen (frmQueueLoyalty) with none of Fastlane, Easyship and Dropoff on: the club-member entry and the 1-5 and 6+ box tickets.
    /// </summary>
    public partial class frmQueueLoyalty2btn : frmQueueLoyalty
    {
        public frmQueueLoyalty2btn()
        {
            InitializeComponent();
        }
    }
}
