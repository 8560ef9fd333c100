namespace HIPAADashboardLicensingStd.Data
{
    public class Features
    {
        public Features()
        {
            ClaimMaster = false;
            ClaimPaymentMaster = false;
            EnrollmentMaster = false;
			ClaimStatus = false;
			SingleUser = false;
			TwoUsers = false;
			FiveUsers = false;
			TenUsers = false;

		}
		public bool ClaimMaster { get; set; }
		public bool ClaimPaymentMaster { get; set; }
		public bool EnrollmentMaster { get; set; }
        public bool ClaimStatus { get; set; }
        public bool SingleUser { get; set; }
        public bool TwoUsers { get; set; }
        public bool FiveUsers { get; set; }
        public bool TenUsers { get; set; }  
    }
}
