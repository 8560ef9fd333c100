namespace EDI_Exchange.Classes
{
    /// <summary>One trading partner as the exchange keeps it.</summary>
    public class TradingPartnerUtility
    {
        public string TradingPartnerId { get; set; } = "";
        public string Name { get; set; } = "";
        /// <summary>e.g. "Payer", "Clearinghouse", "Service Bureau".</summary>
        public string Type { get; set; } = "";
        /// <summary>"FTP" sends files through the transport; anything else leaves them in the outbox.</summary>
        public string SendMethod { get; set; } = "";
        /// <summary>"FAKE" for a partner made up from file data.</summary>
        public string Fake { get; set; } = "";
        public EdiIdentificationInfo EdiIdentification { get; set; } = new EdiIdentificationInfo();
        public OptionsInfo Options { get; set; } = new OptionsInfo();
        public FoldersInfo Folders { get; set; } = new FoldersInfo();
        public ClaimsLimitation ClaimsLimitationOption { get; set; } = new ClaimsLimitation();

        public override string ToString() => TradingPartnerId;

        public class EdiIdentificationInfo
        {
            /// <summary>The partner's interchange ID (ISA08 of files sent to it).</summary>
            public string EDINo { get; set; } = "";
            /// <summary>The partner's application code (GS03).</summary>
            public string ReceiverAppCode { get; set; } = "";
        }

        public class OptionsInfo
        {
            public bool SeparateClaims { get; set; }
            public bool ReceiveDateInBHT04 { get; set; }
            public bool Create277U { get; set; }
            public bool AddCRLFAfterST { get; set; }
        }

        public class FoldersInfo
        {
            public string OutFolder { get; set; } = "";
            /// <summary>File name pattern; see CustomFileNaming.</summary>
            public string FilenamingScheme { get; set; } = "";
        }

        public class ClaimsLimitation
        {
            public bool LimitClaimsPerInterchange { get; set; }
            public int ClaimsPerInterchange { get; set; }
            public bool LimitClaimsPerTransactionSet { get; set; }
            public int ClaimsPerTransactionSet { get; set; }
        }
    }
}
