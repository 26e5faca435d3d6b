namespace DropOff_EDI_Connect.Views
{
    /// <summary>
    /// The Jalratro Club queue screen (frmQueueLoyalty) with Dropoff and one of Fastlane and Easyship on: the club-member entry, the 1-5 and 6+ box tickets and those two services.
    /// </summary>
    public partial class frmQueueLoyalty4btn : frmQueueLoyalty
    {
        public frmQueueLoyalty4btn()
        {
            InitializeComponent();
        }
    }
}
