namespace HIPAAClaimMaster.Classes
{
    /// <summary>Field numbers of the claim record, as Handlers837 fills them.</summary>
    public enum Claim837Fields
    {
        /// <summary>SBR01 of each payer; one value a payer.</summary>
        NumbOtherInsuredInfo = 50,
        /// <summary>P, I, D or R.</summary>
        TypeOfClaim = 130,
        /// <summary>The last LX number of the claim.</summary>
        NumbServiceLines = 131
    }

    /// <summary>Field numbers of the claim record used by the additional-info pages.</summary>
    public static class ClaimICL
    {
        public const int cEntity_qualifier = 17;        // PRV01 of the billing provider (value 1)
        public const int cProvider_code = 17;           // PRV of the billing provider (value 3)
        public const int cPayToPlan_name1 = 35;         // NM1*PE: NM103 ... (value = pay-to entry)
        public const int cPayToPlan_name2 = 36;
        public const int cPayToPlan_name3 = 37;
        public const int cPayToPlan_name4 = 38;
        public const int cPayToPlan_id_codeq = 39;      // NM108
        public const int cPayToPlan_id_code = 40;       // NM109
        public const int cPayToPlan_address1 = 41;      // N3 (sub-values N301, N302)
        public const int cPayToPlan_city = 42;          // N4
        public const int cPayToPlan_state = 43;
        public const int cPayToPlan_zip = 44;
        public const int cPayToPlan_reference_identificationq = 45;   // REF01
        public const int cPayToPlan_reference_identification = 46;    // REF02
        public const int cSubsRelationship2 = 54;       // SBR02
        public const int cSubscriberextra_identification = 72;        // REF01 in 2010BA
        public const int cSubscriberextra_identification1 = 73;       // REF02 in 2010BA
        public const int cCreditCardHolderName = 74;    // NM1*AO (value 1) and NM1*ZD (value 2)
        public const int cCreditCardNumber = 75;        // NM109 of NM1*AO
        public const int cCreditReference = 76;         // REF01 in 2010BB
        public const int cCreditRefNumber = 77;         // REF02 in 2010BB
        public const int cSubscriberextra4 = 78;        // DMG05 of the subscriber (race)
        public const int cPatientextra_identification = 100;          // REF01 of the patient
        public const int cPatientextra_identification1 = 101;         // REF02 of the patient
        public const int cPatientextra4 = 105;          // DMG05 of the patient (race)
        public const int cSubscriber_two = 106;         // DMG04 (value 1), DMG11 (value 2) of the subscriber
        public const int cPatient_two = 107;            // DMG04 (value 1), DMG11 (value 2) of the patient
        public const int cRP_first_name = 265;          // NM1*QD: NM104, NM105, NM107
        public const int cRP_last_name = 266;           // NM1*QD: NM103
        public const int cRP_address1 = 269;            // N3 in 2010BD
        public const int cRP_city = 270;                // N4 in 2010BD
        public const int cRP_state = 271;
        public const int cRP_zip = 272;
    }

    /// <summary>Field numbers of the CR1 (ambulance) and CR2 (spinal manipulation) segments.</summary>
    public static class Fields
    {
        public const int AmbulanceTransportCode = 139;
        public const int SpinalManipulationServiceCode = 140;
        public const int LineAmbulanceTransportCode = 335;
        public const int LineSpinalManipulationServiceCode = 336;
    }

    /// <summary>Which line provider box 17 of the CMS-1500 shows.</summary>
    public enum ReferenceProviderTypes
    {
        Referring,
        Rendering
    }
}
