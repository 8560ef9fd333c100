//PYDOC<Name>SQLSetup.cs</Name>
//PYDOC<Overview>This file creates a dialog for entering in settings for creating SQL Files from various clearinghouse to-EDI combinations.</Overview>
using HIPAAClaimMaster;
using HIPAABase;
using HIPAAUtilities;
using System;
using System.Drawing;
using System.Windows.Forms;
using HIPAAUtilities.Database;
using System.Data.OleDb;

namespace HIPAAClaimMaster {
  public partial class FrmSQLSetup : System.Windows.Forms.Form {
    #region File/Claim Level methods
    /// <summary>
    /// Fills treeViewHeader with header groups and their field names. The result is only a side
    /// effect on the tree. The tree is only ever appended to: nothing in this method clears
    /// treeViewHeader.Nodes, and TreeNodeCollection.Add accepts a repeated key. Calling this twice
    /// on the same control therefore adds every Nodes.Add group a second time. Fields built with
    /// AddNodeOptional or SetOptionalNode are kept apart from those built with AddNode, and
    /// setStatusFieldsOptional decides which of the two builds the Claim Acknowledgement group.
    /// </summary>
    public static void HeaderFieldsInTree(TreeView treeViewHeader,bool setStatusFieldsOptional,Func<string,string> CheckName) {

      // oracleNames serves as the first-call check here. Because this method is static,
      // oracleNames and FillOracleNames must be static members too, so one initialization serves
      // every FrmSQLSetup instance. If FillOracleNames leaves oracleNames null, this block runs
      // again on the next call.
      if(oracleNames==null) {
        // FillOracleNames runs before SQLSetupUtil.CheckName is assigned on the next line, so
        // during this call CheckName still holds whatever value it had before.
        FillOracleNames();
        // CheckName is stored only when oracleNames was null on entry. On every later call the
        // CheckName argument is not read, and SQLSetupUtil keeps the delegate from the first
        // initialization, so a different delegate passed afterwards has no effect through this
        // method.
        SQLSetupUtil.CheckName=CheckName;
      }
      
      // File Level Data
      TreeNode tn=treeViewHeader.Nodes.Add("FileData","File Level Data");
      // 1.13c: New TradingPartnerIDType 
      SQLSetupUtil.AddNode(tn,"Filename");
      // Nodes.Add(key, text) gives the group the Name "FileData", which the collection can be
      // searched by; "File Level Data" is only its display Text. Every AddNode call until tn is
      // next assigned adds a child to this group. That makes twenty children, from Filename
      // through OrigAppTransactionID.
      SQLSetupUtil.AddNode(tn,"Version");
      SQLSetupUtil.AddNode(tn,"ImageFilename");
      SQLSetupUtil.AddNode(tn,"ImageFilePath");
      // The identifier type comes directly before the identifier it qualifies. The same
      // type-then-value pairing recurs in most groups below, for example BillProvIDType and
      // BillProvID, or PatientIDType and PatientID.
      SQLSetupUtil.AddNode(tn,"TradingPartnerIDType");
      SQLSetupUtil.AddNode(tn,"TradingPartnerID");
      SQLSetupUtil.AddNode(tn,"TransactionDate");
      SQLSetupUtil.AddNode(tn,"TransactionTime");
      // The file-level dates and times are kept as separate date and time names rather than one
      // combined field. ReceiveDate has no time counterpart in this list.
      SQLSetupUtil.AddNode(tn,"ReceiveDate");
      // 90: 150124: New SubmitterName
      SQLSetupUtil.AddNode(tn,"SubmitterName");
      // 1.13c: Renamed to SubmitterID
      SQLSetupUtil.AddNode(tn,"SubmitterID");
      // The submitter contact channels run contact, telephone, extension, fax and email. Billing
      // Provider below uses the same sequence, and Subscriber and Patient use contact, telephone,
      // extension and email without fax.
      SQLSetupUtil.AddNode(tn,"SubmitterContact");
      SQLSetupUtil.AddNode(tn,"SubmitterTel");
      SQLSetupUtil.AddNode(tn,"SubmitterTelExt");
      SQLSetupUtil.AddNode(tn,"SubmitterFax");
      SQLSetupUtil.AddNode(tn,"SubmitterEmail");
      // 1.13c: Renamed to ReceiverName 
      SQLSetupUtil.AddNode(tn,"ReceiverName");
      SQLSetupUtil.AddNode(tn,"ReceiverID");
      // This overload takes a second string that repeats the name followed by an element reference
      // in parentheses. The first argument is still the plain name "TransactionType", so that name
      // is what this field is known by.
      SQLSetupUtil.AddNode(tn,"TransactionType","TransactionType (BHT_06)");
      //  v1.3b: New (Mandatory) Field:
      SQLSetupUtil.AddNode(tn,"OrigAppTransactionID");
      // Unlike most groups, this top-level node is made by SQLSetupUtil.AddNodeOptional on the
      // TreeView itself rather than by Nodes.Add, and the node it returns becomes tn. All sixteen
      // of its children, AuthInfoType through TransactionSetControlNo, also go through
      // AddNodeOptional, so nothing in Additional File Level Data is added with AddNode.
      tn=SQLSetupUtil.AddNodeOptional(treeViewHeader,"AddiFileData","Additional File Level Data");

      SQLSetupUtil.AddNodeOptional(tn,"AuthInfoType");
      SQLSetupUtil.AddNodeOptional(tn,"AuthInfo");
      SQLSetupUtil.AddNodeOptional(tn,"SecurityInfoType");
      SQLSetupUtil.AddNodeOptional(tn,"SecurityInfo");
      // The interchange receiver fields repeat the type-then-value pairing, followed by the
      // interchange date, time and control number.
      SQLSetupUtil.AddNodeOptional(tn,"InterchangeReceiverIDType");
      SQLSetupUtil.AddNodeOptional(tn,"InterchangeReceiverID");
      SQLSetupUtil.AddNodeOptional(tn,"InterchangeDate");
      SQLSetupUtil.AddNodeOptional(tn,"InterchangeTime");
      SQLSetupUtil.AddNodeOptional(tn,"InterchangeControlNo");
      SQLSetupUtil.AddNodeOptional(tn,"AckRequested");
      SQLSetupUtil.AddNodeOptional(tn,"AppSenderCode");
      SQLSetupUtil.AddNodeOptional(tn,"AppRecieverCode");
      // The group creation date and time precede the group control number, just as the interchange
      // date and time precede the interchange control number above.
      SQLSetupUtil.AddNodeOptional(tn,"GroupCreationDate");
      SQLSetupUtil.AddNodeOptional(tn,"GroupCreationTime");
      SQLSetupUtil.AddNodeOptional(tn,"GroupControlNo");
      //  v1.9g: New Field:
      SQLSetupUtil.AddNodeOptional(tn,"TransactionSetControlNo");

      // Billing Provider
      tn=treeViewHeader.Nodes.Add("BillProvider","Billing Provider");
      // tn now points at the Billing Provider node, so the following calls fill that group. It
      // opens with the tax-ID qualifier and tax ID, then NPI and the ID type/ID pair. Name parts,
      // address, contact channels and five numbered other-ID pairs follow. That makes 32 children
      // in all.
      SQLSetupUtil.AddNode(tn,"FedTaxIDQual");
      SQLSetupUtil.AddNode(tn,"FedTaxID");
      // 1.12c: New
      SQLSetupUtil.AddNode(tn,"BillProvNPI");
      SQLSetupUtil.AddNode(tn,"BillProvIDType");
      SQLSetupUtil.AddNode(tn,"BillProvID");
      SQLSetupUtil.AddNode(tn,"BillProvLast");
      SQLSetupUtil.AddNode(tn,"BillProvFirst");
      // 2.2: New middle and suffix
      SQLSetupUtil.AddNode(tn,"BillProvMiddle");
      SQLSetupUtil.AddNode(tn,"BillProvSuffix");
      SQLSetupUtil.AddNode(tn,"BillProvSpecialty");			// 1.10f: New
      SQLSetupUtil.AddNode(tn,"BillProvAddress");
      SQLSetupUtil.AddNode(tn,"BillProvAddress2");
      SQLSetupUtil.AddNode(tn,"BillProvCity");
      SQLSetupUtil.AddNode(tn,"BillProvState");
      SQLSetupUtil.AddNode(tn,"BillProvZip");
      SQLSetupUtil.AddNode(tn,"BillProvCountry");
      SQLSetupUtil.AddNode(tn,"BillProvSubdivision");
      SQLSetupUtil.AddNode(tn,"BillProvContact");
      // 1.12c: new
      SQLSetupUtil.AddNode(tn,"BillProvTel");
      SQLSetupUtil.AddNode(tn,"BillProvTelExt");
      SQLSetupUtil.AddNode(tn,"BillProvFax");
      // 1.12c: new
      SQLSetupUtil.AddNode(tn,"BillProvEmail");
      // The numbered other-ID slots come in qualifier-then-value pairs, numbered 1 to 5 here.
      // Other groups reuse this naming with fewer slots: three for Rendering, Referring, Primary
      // Care and Supervising Provider, Facility and Destination Payer, and one for Attending,
      // Operating, Other Provider and Assistant Surgeon.
      SQLSetupUtil.AddNode(tn,"BillProvOtherIDQual1");
      SQLSetupUtil.AddNode(tn,"BillProvOtherID1");
      SQLSetupUtil.AddNode(tn,"BillProvOtherIDQual2");
      SQLSetupUtil.AddNode(tn,"BillProvOtherID2");
      SQLSetupUtil.AddNode(tn,"BillProvOtherIDQual3");
      SQLSetupUtil.AddNode(tn,"BillProvOtherID3");
      SQLSetupUtil.AddNode(tn,"BillProvOtherIDQual4");
      SQLSetupUtil.AddNode(tn,"BillProvOtherID4");
      SQLSetupUtil.AddNode(tn,"BillProvOtherIDQual5");
      SQLSetupUtil.AddNode(tn,"BillProvOtherID5");

      // Pay-to Provider
      tn=treeViewHeader.Nodes.Add("PayToProvider","Pay-to Provider");
      // Pay-to Provider puts ID type/ID, tax ID and NPI ahead of the name parts. It has none of
      // Billing Provider's country, subdivision, contact or numbered other-ID fields.
      SQLSetupUtil.AddNode(tn,"PayToProvIDType");
      SQLSetupUtil.AddNode(tn,"PayToProvID");
      SQLSetupUtil.AddNode(tn,"PayToProvTaxID");
      // 1.12c: New
      SQLSetupUtil.AddNode(tn,"PayToProvNPI");
      SQLSetupUtil.AddNode(tn,"PayToProvLast");
      SQLSetupUtil.AddNode(tn,"PayToProvFirst");

      // 2.2: New middle and suffix
      SQLSetupUtil.AddNode(tn,"PayToProvMiddle");
      SQLSetupUtil.AddNode(tn,"PayToProvSuffix");
      SQLSetupUtil.AddNode(tn,"PayToProvSpecialty");
      SQLSetupUtil.AddNode(tn,"PayToProvAddress");
      SQLSetupUtil.AddNode(tn,"PayToProvAddress2");
      SQLSetupUtil.AddNode(tn,"PayToProvCity");
      SQLSetupUtil.AddNode(tn,"PayToProvState");
      SQLSetupUtil.AddNode(tn,"PayToProvZip");

      // Pay-to Payer
      tn=treeViewHeader.Nodes.Add("PayToPayer","Pay-to Payer");
      // Pay-to Payer places its tax ID after the address, followed by a single unnumbered
      // OtherIDQual/OtherID pair instead of numbered slots.
      SQLSetupUtil.AddNode(tn,"PayToPayerIDType");
      SQLSetupUtil.AddNode(tn,"PayToPayerID");
      SQLSetupUtil.AddNode(tn,"PayToPayerLast");
      SQLSetupUtil.AddNode(tn,"PayToPayerFirst");

      // 2.2: New middle and suffix
      SQLSetupUtil.AddNode(tn,"PayToPayerMiddle");
      SQLSetupUtil.AddNode(tn,"PayToPayerSuffix");
      SQLSetupUtil.AddNode(tn,"PayToPayerAddress");
      SQLSetupUtil.AddNode(tn,"PayToPayerAddress2");
      SQLSetupUtil.AddNode(tn,"PayToPayerCity");
      SQLSetupUtil.AddNode(tn,"PayToPayerState");
      SQLSetupUtil.AddNode(tn,"PayToPayerZip");
      SQLSetupUtil.AddNode(tn,"PayToPayerTaxID");
      SQLSetupUtil.AddNode(tn,"PayToPayerOtherIDQual");
      SQLSetupUtil.AddNode(tn,"PayToPayerOtherID");

      // Subscriber
      tn=treeViewHeader.Nodes.Add("Subscriber","Subscriber");
      // Subscriber fields run from the name parts and ID type/ID through the address with country,
      // location and subdivision. After that come demographic fields, several alternate
      // identifiers and the contact channels, 27 children in all.
      SQLSetupUtil.AddNode(tn,"SubscriberLast");
      SQLSetupUtil.AddNode(tn,"SubscriberFirst");

      // 2.2: New middle and suffix
      SQLSetupUtil.AddNode(tn,"SubscriberMiddle");
      SQLSetupUtil.AddNode(tn,"SubscriberSuffix");
      SQLSetupUtil.AddNode(tn,"SubscriberIDType");
      SQLSetupUtil.AddNode(tn,"SubscriberID");
      SQLSetupUtil.AddNode(tn,"SubscriberAddress");
      SQLSetupUtil.AddNode(tn,"SubscriberAddress2");
      SQLSetupUtil.AddNode(tn,"SubscriberCity");
      SQLSetupUtil.AddNode(tn,"SubscriberState");
      SQLSetupUtil.AddNode(tn,"SubscriberZip");
      SQLSetupUtil.AddNode(tn,"SubscriberCountry");
      SQLSetupUtil.AddNode(tn,"SubscriberLocation");
      SQLSetupUtil.AddNode(tn,"SubscriberSubdivision");
      SQLSetupUtil.AddNode(tn,"SubscriberDOB");
      SQLSetupUtil.AddNode(tn,"SubscriberSex");
      SQLSetupUtil.AddNode(tn,"SubscriberEthnicity");
      SQLSetupUtil.AddNode(tn,"SubscriberMaritalStatus");
      SQLSetupUtil.AddNode(tn,"SubscriberCollectionMethod");
      // SSN, agency claim number, member ID and personal ID are separate names alongside
      // SubscriberID. Patient repeats the same alternates except that it has
      // PatientInsurancePolicy and no contact fax.
      SQLSetupUtil.AddNode(tn,"SubscriberSSN");
      SQLSetupUtil.AddNode(tn,"SubscriberAgencyClaimNo");
      SQLSetupUtil.AddNode(tn,"SubscriberMemberID");
      SQLSetupUtil.AddNode(tn,"SubscriberPersonalID");
      SQLSetupUtil.AddNode(tn,"SubscriberContact");
      SQLSetupUtil.AddNode(tn,"SubscriberTel");
      SQLSetupUtil.AddNode(tn,"SubscriberTelExt");
      SQLSetupUtil.AddNode(tn,"SubscriberEmail");

      //  v1.3b: New Field:
      tn=treeViewHeader.Nodes.Add("DataReceiver","Data Receiver");
      // Data Receiver holds a single field. CRC - Homebound further down is the only other group
      // with one child.
      SQLSetupUtil.AddNode(tn,"DataReceiverName");

      // Responsible
      tn=treeViewHeader.Nodes.Add("Responsible","Responsible");
      // Responsible places its ID type/ID pair after the address, whereas Subscriber lists them
      // before the address.
      SQLSetupUtil.AddNode(tn,"ResponsibleLast");
      SQLSetupUtil.AddNode(tn,"ResponsibleFirst");

      // 2.2: New middle and suffix
      SQLSetupUtil.AddNode(tn,"ResponsibleMiddle");
      SQLSetupUtil.AddNode(tn,"ResponsibleSuffix");

      SQLSetupUtil.AddNode(tn,"ResponsibleAddress");
      SQLSetupUtil.AddNode(tn,"ResponsibleAddress2");
      SQLSetupUtil.AddNode(tn,"ResponsibleCity");
      SQLSetupUtil.AddNode(tn,"ResponsibleState");
      SQLSetupUtil.AddNode(tn,"ResponsibleZip");
      SQLSetupUtil.AddNode(tn,"ResponsibleIDType");
      SQLSetupUtil.AddNode(tn,"ResponsibleID");

      // Patient
      tn=treeViewHeader.Nodes.Add("Patient","Patient");
      // Patient lists the name parts, then the full address with country, location and
      // subdivision. After that come ID type/ID, the alternate identifiers, demographic fields,
      // relationship and paid amount, the added clinical fields, and finally the contact channels.
      SQLSetupUtil.AddNode(tn,"PatientLast");
      SQLSetupUtil.AddNode(tn,"PatientFirst");

      // 2.2: New middle and suffix
      SQLSetupUtil.AddNode(tn,"PatientMiddle");
      SQLSetupUtil.AddNode(tn,"PatientSuffix");
      SQLSetupUtil.AddNode(tn,"PatientAddress");
      SQLSetupUtil.AddNode(tn,"PatientAddress2");
      SQLSetupUtil.AddNode(tn,"PatientCity");
      SQLSetupUtil.AddNode(tn,"PatientState");
      SQLSetupUtil.AddNode(tn,"PatientZip");
      SQLSetupUtil.AddNode(tn,"PatientCountry");
      SQLSetupUtil.AddNode(tn,"PatientLocation");
      SQLSetupUtil.AddNode(tn,"PatientSubdivision");
      SQLSetupUtil.AddNode(tn,"PatientIDType");
      SQLSetupUtil.AddNode(tn,"PatientID");
      SQLSetupUtil.AddNode(tn,"PatientSSN");
      SQLSetupUtil.AddNode(tn,"PatientMemberID");
      SQLSetupUtil.AddNode(tn,"PatientPersonalID");
      SQLSetupUtil.AddNode(tn,"PatientInsurancePolicy");
      SQLSetupUtil.AddNode(tn,"PatientAgencyClaimNo");
      SQLSetupUtil.AddNode(tn,"PatientDOB");
      SQLSetupUtil.AddNode(tn,"PatientSex");
      SQLSetupUtil.AddNode(tn,"PatientEthnicity");
      SQLSetupUtil.AddNode(tn,"PatientMaritalStatus");
      SQLSetupUtil.AddNode(tn,"PatientCollectionMethod");
      // PatientRelationship and PatientPaid are kept in Patient rather than in a subscriber or
      // payer group.
      SQLSetupUtil.AddNode(tn,"PatientRelationship");
      SQLSetupUtil.AddNode(tn,"PatientPaid");

      // 1.4c: New Fields:
      SQLSetupUtil.AddNode(tn,"PatientDeathDate");
      SQLSetupUtil.AddNode(tn,"PatientBirthweight");
      // PregnancyIndicator has no Patient prefix, but it still lands in the Patient group because
      // tn has not been reassigned since Patient was created.
      SQLSetupUtil.AddNode(tn,"PregnancyIndicator");

      SQLSetupUtil.AddNode(tn,"PatientContact");
      SQLSetupUtil.AddNode(tn,"PatientTel");
      SQLSetupUtil.AddNode(tn,"PatientTelExt");
      SQLSetupUtil.AddNode(tn,"PatientEmail");

      // Rendering Provider
      tn=treeViewHeader.Nodes.Add("RenderingProvider","Rendering Provider");
      // Rendering Provider puts ID type/ID, tax ID and NPI before the name parts, then specialty,
      // then three other-ID pairs.
      SQLSetupUtil.AddNode(tn,"RendProvIDType");
      SQLSetupUtil.AddNode(tn,"RendProvID");
      SQLSetupUtil.AddNode(tn,"RendProvTaxID");
      // 1.12c: New
      SQLSetupUtil.AddNode(tn,"RendProvNPI");
      SQLSetupUtil.AddNode(tn,"RendProvLast");
      SQLSetupUtil.AddNode(tn,"RendProvFirst");

      // 2.2: New middle and suffix
      SQLSetupUtil.AddNode(tn,"RendProvMiddle");
      SQLSetupUtil.AddNode(tn,"RendProvSuffix");
      SQLSetupUtil.AddNode(tn,"RendProvSpecialty");
      SQLSetupUtil.AddNode(tn,"RendProvOtherIDQual1");
      SQLSetupUtil.AddNode(tn,"RendProvOtherID1");
      SQLSetupUtil.AddNode(tn,"RendProvOtherIDQual2");
      SQLSetupUtil.AddNode(tn,"RendProvOtherID2");
      SQLSetupUtil.AddNode(tn,"RendProvOtherIDQual3");
      SQLSetupUtil.AddNode(tn,"RendProvOtherID3");

      // Attending Provider
      tn=treeViewHeader.Nodes.Add("AttendingProvider","Attending Provider");
      // Attending, Operating, Other Provider and Assistant Surgeon share one layout. Each has name
      // parts first, then ID type/ID, tax ID and NPI, one OtherIDQual1/OtherID1 pair, and
      // specialty last. Only the name prefix differs.
      SQLSetupUtil.AddNode(tn,"AttendProvLast");
      SQLSetupUtil.AddNode(tn,"AttendProvFirst");

      // 2.2: New middle and suffix
      SQLSetupUtil.AddNode(tn,"AttendProvMiddle");
      SQLSetupUtil.AddNode(tn,"AttendProvSuffix");
      SQLSetupUtil.AddNode(tn,"AttendProvIDType");
      SQLSetupUtil.AddNode(tn,"AttendProvID");
      SQLSetupUtil.AddNode(tn,"AttendProvTaxID");
      // 1.12c: New
      SQLSetupUtil.AddNode(tn,"AttendProvNPI");
      SQLSetupUtil.AddNode(tn,"AttendProvOtherIDQual1");
      SQLSetupUtil.AddNode(tn,"AttendProvOtherID1");
      SQLSetupUtil.AddNode(tn,"AttendProvSpecialty");

      // Operating Provider
      tn=treeViewHeader.Nodes.Add("OperatingProvider","Operating Provider");
      // Operating Provider follows the Attending layout exactly, with the prefix OperatingProv.
      SQLSetupUtil.AddNode(tn,"OperatingProvLast");
      SQLSetupUtil.AddNode(tn,"OperatingProvFirst");

      // 2.2: New middle and suffix
      SQLSetupUtil.AddNode(tn,"OperatingProvMiddle");
      SQLSetupUtil.AddNode(tn,"OperatingProvSuffix");
      SQLSetupUtil.AddNode(tn,"OperatingProvIDType");
      SQLSetupUtil.AddNode(tn,"OperatingProvID");
      SQLSetupUtil.AddNode(tn,"OperatingProvTaxID");
      // 1.12c: New
      SQLSetupUtil.AddNode(tn,"OperatingProvNPI");
      SQLSetupUtil.AddNode(tn,"OperatingProvOtherIDQual1");
      SQLSetupUtil.AddNode(tn,"OperatingProvOtherID1");
      SQLSetupUtil.AddNode(tn,"OperatingProvSpecialty");

      // Other Provider
      tn=treeViewHeader.Nodes.Add("OtherProvider","Other Provider");
      // Other Provider follows the same layout with the prefix OtherProv. Each name here still
      // begins with OtherProv even where the field itself is an other-ID, as in OtherProvOtherID1.
      SQLSetupUtil.AddNode(tn,"OtherProvLast");
      SQLSetupUtil.AddNode(tn,"OtherProvFirst");

      // 2.2: New middle and suffix
      SQLSetupUtil.AddNode(tn,"OtherProvMiddle");
      SQLSetupUtil.AddNode(tn,"OtherProvSuffix");
      SQLSetupUtil.AddNode(tn,"OtherProvIDType");
      SQLSetupUtil.AddNode(tn,"OtherProvID");
      SQLSetupUtil.AddNode(tn,"OtherProvTaxID");
      // 1.12c: New
      SQLSetupUtil.AddNode(tn,"OtherProvNPI");
      SQLSetupUtil.AddNode(tn,"OtherProvOtherIDQual1");
      SQLSetupUtil.AddNode(tn,"OtherProvOtherID1");
      SQLSetupUtil.AddNode(tn,"OtherProvSpecialty");

      // Facility
      tn=treeViewHeader.Nodes.Add("Facility","Facility");

      // 1.12c: New Fields:
      SQLSetupUtil.AddNode(tn,"FacilityType");
      // Facility puts type, ID type/ID, tax ID, NPI and three other-ID pairs before its name and
      // address. FacilitySpecialty falls between city and state, and the group ends with contact,
      // telephone and extension.
      SQLSetupUtil.AddNode(tn,"FacilityIDType");
      SQLSetupUtil.AddNode(tn,"FacilityID");
      SQLSetupUtil.AddNode(tn,"FacilityTaxID");
      SQLSetupUtil.AddNode(tn,"FacilityNPI");
      SQLSetupUtil.AddNode(tn,"FacilityOtherIDQual1");
      SQLSetupUtil.AddNode(tn,"FacilityOtherID1");
      SQLSetupUtil.AddNode(tn,"FacilityOtherIDQual2");
      SQLSetupUtil.AddNode(tn,"FacilityOtherID2");
      SQLSetupUtil.AddNode(tn,"FacilityOtherIDQual3");
      SQLSetupUtil.AddNode(tn,"FacilityOtherID3");
      SQLSetupUtil.AddNode(tn,"FacilityName");
      SQLSetupUtil.AddNode(tn,"FacilityAddress");
      SQLSetupUtil.AddNode(tn,"FacilityAddress2");
      SQLSetupUtil.AddNode(tn,"FacilityCity");
      SQLSetupUtil.AddNode(tn,"FacilitySpecialty");
      SQLSetupUtil.AddNode(tn,"FacilityState");
      SQLSetupUtil.AddNode(tn,"FacilityZip");
      SQLSetupUtil.AddNode(tn,"FacilityContact");
      SQLSetupUtil.AddNode(tn,"FacilityTel");
      SQLSetupUtil.AddNode(tn,"FacilityTelExt");

      // Ref Provider
      tn=treeViewHeader.Nodes.Add("ReferringProvider","Referring Provider");
      // Referring Provider has name parts, ID type/ID, tax ID, NPI and three other-ID pairs, with
      // specialty last.
      SQLSetupUtil.AddNode(tn,"RefProvLast");
      SQLSetupUtil.AddNode(tn,"RefProvFirst");

      // 2.2: New middle and suffix
      SQLSetupUtil.AddNode(tn,"RefProvMiddle");
      SQLSetupUtil.AddNode(tn,"RefProvSuffix");
      SQLSetupUtil.AddNode(tn,"RefProvIDType");
      SQLSetupUtil.AddNode(tn,"RefProvID");
      SQLSetupUtil.AddNode(tn,"RefProvTaxID");
      // 1.12c: New
      SQLSetupUtil.AddNode(tn,"RefProvNPI");
      SQLSetupUtil.AddNode(tn,"RefProvOtherIDQual1");
      SQLSetupUtil.AddNode(tn,"RefProvOtherID1");
      SQLSetupUtil.AddNode(tn,"RefProvOtherIDQual2");
      SQLSetupUtil.AddNode(tn,"RefProvOtherID2");
      SQLSetupUtil.AddNode(tn,"RefProvOtherIDQual3");
      SQLSetupUtil.AddNode(tn,"RefProvOtherID3");
      SQLSetupUtil.AddNode(tn,"RefProvSpecialty");

      // Primary Care Provider
      tn=treeViewHeader.Nodes.Add("PCProvider","Primary Care Provider");
      // Primary Care Provider has no tax ID or NPI. Its specialty comes right after ID type/ID and
      // before the three other-ID pairs.
      SQLSetupUtil.AddNode(tn,"PCProvLast");
      SQLSetupUtil.AddNode(tn,"PCProvFirst");

      // 2.2: New middle and suffix
      SQLSetupUtil.AddNode(tn,"PCProvMiddle");
      SQLSetupUtil.AddNode(tn,"PCProvSuffix");
      SQLSetupUtil.AddNode(tn,"PCProvIDType");
      SQLSetupUtil.AddNode(tn,"PCProvID");
      SQLSetupUtil.AddNode(tn,"PCProvSpecialty");
      SQLSetupUtil.AddNode(tn,"PCProvOtherIDQual1");
      SQLSetupUtil.AddNode(tn,"PCProvOtherID1");
      SQLSetupUtil.AddNode(tn,"PCProvOtherIDQual2");
      SQLSetupUtil.AddNode(tn,"PCProvOtherID2");
      SQLSetupUtil.AddNode(tn,"PCProvOtherIDQual3");
      SQLSetupUtil.AddNode(tn,"PCProvOtherID3");

      // Supervising Provider
      tn=treeViewHeader.Nodes.Add("SupervisingProvider","Supervising Provider");
      // Supervising Provider has name parts, ID type/ID, tax ID, NPI and three other-ID pairs, and
      // no specialty field.
      SQLSetupUtil.AddNode(tn,"SupervProvLast");
      SQLSetupUtil.AddNode(tn,"SupervProvFirst");

      // 2.2: New middle and suffix
      SQLSetupUtil.AddNode(tn,"SupervProvMiddle");
      SQLSetupUtil.AddNode(tn,"SupervProvSuffix");
      SQLSetupUtil.AddNode(tn,"SupervProvIDType");
      SQLSetupUtil.AddNode(tn,"SupervProvID");
      SQLSetupUtil.AddNode(tn,"SupervProvTaxID");
      // 1.12c: New
      SQLSetupUtil.AddNode(tn,"SupervProvNPI");
      SQLSetupUtil.AddNode(tn,"SupervProvOtherIDQual1");
      SQLSetupUtil.AddNode(tn,"SupervProvOtherID1");
      SQLSetupUtil.AddNode(tn,"SupervProvOtherIDQual2");
      SQLSetupUtil.AddNode(tn,"SupervProvOtherID2");
      SQLSetupUtil.AddNode(tn,"SupervProvOtherIDQual3");
      SQLSetupUtil.AddNode(tn,"SupervProvOtherID3");

      // Assistant Surgeon
      tn=treeViewHeader.Nodes.Add("AssistantSurgeon","Assistant Surgeon");
      // Assistant Surgeon uses the single-pair layout of Attending Provider, with the prefix
      // AssistSurg.
      SQLSetupUtil.AddNode(tn,"AssistSurgLast");
      SQLSetupUtil.AddNode(tn,"AssistSurgFirst");

      // 2.2: New middle and suffix
      SQLSetupUtil.AddNode(tn,"AssistSurgMiddle");
      SQLSetupUtil.AddNode(tn,"AssistSurgSuffix");
      SQLSetupUtil.AddNode(tn,"AssistSurgIDType");
      SQLSetupUtil.AddNode(tn,"AssistSurgID");
      SQLSetupUtil.AddNode(tn,"AssistSurgTaxID");
      // 1.12c: New
      SQLSetupUtil.AddNode(tn,"AssistSurgNPI");
      SQLSetupUtil.AddNode(tn,"AssistSurgOtherIDQual1");
      SQLSetupUtil.AddNode(tn,"AssistSurgOtherID1");
      SQLSetupUtil.AddNode(tn,"AssistSurgSpecialty");

      // Pick-up Location
      // 1.12c: New Node
      tn=treeViewHeader.Nodes.Add("PickUpLocation","Pick-up Location");
      // Pick-up Location holds only address fields. Drop-off Location below adds DropOffName in
      // front of the same address fields.
      SQLSetupUtil.AddNode(tn,"PickUpAddress");
      SQLSetupUtil.AddNode(tn,"PickUpAddress2");
      SQLSetupUtil.AddNode(tn,"PickUpCity");
      SQLSetupUtil.AddNode(tn,"PickUpState");
      SQLSetupUtil.AddNode(tn,"PickUpZip");

      // Drop-off Location
      // 1.12c: New Node
      tn=treeViewHeader.Nodes.Add("DropOffLocation","Drop-off Location");
      // DropOffName is the only name field among the two location groups.
      SQLSetupUtil.AddNode(tn,"DropOffName");
      SQLSetupUtil.AddNode(tn,"DropOffAddress");
      SQLSetupUtil.AddNode(tn,"DropOffAddress2");
      SQLSetupUtil.AddNode(tn,"DropOffCity");
      SQLSetupUtil.AddNode(tn,"DropOffState");
      SQLSetupUtil.AddNode(tn,"DropOffZip");

      // Destination Payer
      tn=treeViewHeader.Nodes.Add("DestinationPayer","Destination Payer");
      // 2015201-5010
      SQLSetupUtil.AddNode(tn,"PayerResponsibility");
      // Destination Payer opens with PayerResponsibility and continues with name, ID type/ID,
      // address and three other-ID pairs. It ends with the policy group number and name, insurance
      // type, filing indicator and COB indicator.
      SQLSetupUtil.AddNode(tn,"PayerName");
      SQLSetupUtil.AddNode(tn,"PayerIDType");
      SQLSetupUtil.AddNode(tn,"PayerID");
      SQLSetupUtil.AddNode(tn,"PayerAddress");
      SQLSetupUtil.AddNode(tn,"PayerAddress2");
      SQLSetupUtil.AddNode(tn,"PayerCity");
      SQLSetupUtil.AddNode(tn,"PayerState");
      SQLSetupUtil.AddNode(tn,"PayerZip");
      SQLSetupUtil.AddNode(tn,"PayerOtherIDQual1");
      SQLSetupUtil.AddNode(tn,"PayerOtherID1");
      SQLSetupUtil.AddNode(tn,"PayerOtherIDQual2");
      SQLSetupUtil.AddNode(tn,"PayerOtherID2");
      SQLSetupUtil.AddNode(tn,"PayerOtherIDQual3");
      SQLSetupUtil.AddNode(tn,"PayerOtherID3");
      SQLSetupUtil.AddNode(tn,"InsuranceType");
      SQLSetupUtil.AddNode(tn,"GroupNo");
      SQLSetupUtil.AddNode(tn,"GroupName");
      // 1.12c: Changed FilingIndicatorCode to FilingIndicator
      SQLSetupUtil.AddNode(tn,"FilingIndicator");
      SQLSetupUtil.AddNode(tn,"COBIndicator");

      // COB1
      tn=treeViewHeader.Nodes.Add("COB1","COB Payer 1");
      // tn stays on COB Payer 1 until COB Payer 2 is created. This one group therefore collects
      // the other-insured fields, the other-payer fields, the optional payment-detail region and
      // the other-patient fields.
      SQLSetupUtil.AddNode(tn,"OtherInsuredLast");
      SQLSetupUtil.AddNode(tn,"OtherInsuredFirst");
      SQLSetupUtil.AddNode(tn,"OtherInsuredMiddle");
      SQLSetupUtil.AddNode(tn,"OtherInsuredSuffix");
      SQLSetupUtil.AddNode(tn,"OtherInsuredIDQual");
      SQLSetupUtil.AddNode(tn,"OtherInsuredID");
      SQLSetupUtil.AddNode(tn,"OtherInsuredAddress");
      SQLSetupUtil.AddNode(tn,"OtherInsuredAddress2");
      SQLSetupUtil.AddNode(tn,"OtherInsuredCity");
      SQLSetupUtil.AddNode(tn,"OtherInsuredState");
      SQLSetupUtil.AddNode(tn,"OtherInsuredZip");
      SQLSetupUtil.AddNode(tn,"OtherInsuredCountry");
      SQLSetupUtil.AddNode(tn,"OtherInsuredSubdivision");
      SQLSetupUtil.AddNode(tn,"OtherInsuredPolicy");
      SQLSetupUtil.AddNode(tn,"OtherInsuredDOB");
      SQLSetupUtil.AddNode(tn,"OtherInsuredSex");
      // OtherInsuredRelationship ends the personal data of the other insured. The three numbered
      // other-insured ID pairs that follow still belong to the insured, ahead of any OtherPayer
      // field.
      SQLSetupUtil.AddNode(tn,"OtherInsuredRelationship");

      // 1.6c: Moved Other Insured (Payer) to be consistent
      SQLSetupUtil.AddNode(tn,"OtherInsuredOtherIDQual1");
      SQLSetupUtil.AddNode(tn,"OtherInsuredOtherID1");
      SQLSetupUtil.AddNode(tn,"OtherInsuredOtherIDQual2");
      SQLSetupUtil.AddNode(tn,"OtherInsuredOtherID2");
      SQLSetupUtil.AddNode(tn,"OtherInsuredOtherIDQual3");
      SQLSetupUtil.AddNode(tn,"OtherInsuredOtherID3");
      // The other-payer block starts with responsibility and name, then the qualifier/ID pair and
      // the address.
      SQLSetupUtil.AddNode(tn,"OtherPayerResponsibility");
      SQLSetupUtil.AddNode(tn,"OtherPayerName");
      SQLSetupUtil.AddNode(tn,"OtherPayerIDQual");
      SQLSetupUtil.AddNode(tn,"OtherPayerID");
      // The other-payer address uses the names Address1 and Address2, while the other-insured and
      // other-patient blocks use Address and Address2. Each string is passed exactly as written.
      SQLSetupUtil.AddNode(tn,"OtherPayerAddress1");
      SQLSetupUtil.AddNode(tn,"OtherPayerAddress2");
      SQLSetupUtil.AddNode(tn,"OtherPayerCity");
      SQLSetupUtil.AddNode(tn,"OtherPayerState");
      SQLSetupUtil.AddNode(tn,"OtherPayerZip");
      SQLSetupUtil.AddNode(tn,"OtherPayerPaid");

      // 1.7f: New Fields:
      SQLSetupUtil.AddNode(tn,"OtherPayerAmountOwed");
      SQLSetupUtil.AddNode(tn,"OtherPayerNoncoveredAmount");
      // :1.7f

      SQLSetupUtil.AddNode(tn,"OtherPayerGroupName");
      SQLSetupUtil.AddNode(tn,"OtherPayerGroupNo");
      SQLSetupUtil.AddNode(tn,"OtherPayerInsuranceType");
      SQLSetupUtil.AddNode(tn,"OtherPayerFilingIndicator");

      // 1.10f: New
      SQLSetupUtil.AddNode(tn,"OtherPayerCOBIndicator");

      // There is one set of adjustment fields here: group, reason, amount and quantity. Any
      // repetition of adjustments is not expressed by separate names.
      SQLSetupUtil.AddNode(tn,"OtherPayerAdjustmentReasonGroup");
      SQLSetupUtil.AddNode(tn,"OtherPayerAdjustmentReason");
      SQLSetupUtil.AddNode(tn,"OtherPayerAdjustmentAmount");
      SQLSetupUtil.AddNode(tn,"OtherPayerAdjustmentQuantity");
      SQLSetupUtil.AddNode(tn,"OtherPayerPaidDate");
      SQLSetupUtil.AddNode(tn,"OtherPayerInfoRelease");
      SQLSetupUtil.AddNode(tn,"OtherPayerBenefitAssign");
      // :1.7f

      // 1.10f: New
      SQLSetupUtil.AddNode(tn,"OtherPayerSignatureSource");

      // The document control number and prior authorization come before the numbered other-payer
      // ID pairs. In COB Payer 1 all three pairs are listed before the optional region.
      SQLSetupUtil.AddNode(tn,"OtherPayerDocControlNo");
      SQLSetupUtil.AddNode(tn,"OtherPayerPriorAuth");
      SQLSetupUtil.AddNode(tn,"OtherPayerOtherIDQual1");
      SQLSetupUtil.AddNode(tn,"OtherPayerOtherID1");
      SQLSetupUtil.AddNode(tn,"OtherPayerOtherIDQual2");
      SQLSetupUtil.AddNode(tn,"OtherPayerOtherID2");

      // 1.7f:
      SQLSetupUtil.AddNode(tn,"OtherPayerOtherIDQual3");
      SQLSetupUtil.AddNode(tn,"OtherPayerOtherID3");

      #region Optional Reporting 837P subsection loop 2430 specifically related to sample 5010 “web” files

      // The 32 names from here to OtherPayerPPS_Capital_Exception_Amount go through
      // AddNodeOptional, while the fields before and after them use AddNode. One group can
      // therefore mix optional and non-optional children. The names mix CamelCase and underscore
      // styles, and each string is passed as written.
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayerMOAReimbursementRate");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayerMOAHCPCSPayableAmt");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayerMOAESRDPaidAmt");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayerNonPayableProfessionalBilledAmt");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayerMOARemark1");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayerMOARemark2");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayerMOARemark3");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayerMOARemark4");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayerMOARemark5");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayerMIACoveredDaysOrVisitsCount");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayerMIALifeTimePsychiatricDaysCount");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayerMIACostReportDayCount");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayerMIARemark1");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayerMIARemark2");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayerMIARemark3");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayerMIARemark4");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayerMIARemark5");
      // The claim-amount names use underscores between words, unlike the MOA and MIA names above
      // them. The exact spelling is the field name.
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayerClaim_DRG_Amount");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayerClaim_Disproportionate_Share_Amount");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayerClaim_MSP_Pass_through_Amount");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayerClaim_PPS_Capital_Amount");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayerPPS_Capital_FSP_DRG_Amount");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayerPPS_Capital_HSP_DRG_Amount");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayerPPS_Capital_DSH_DRG_Amount");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayerOld_Capital_Amount");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayerPPS_Capital_IME_Amount");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayerPPS_Operating_Hospital_Specific_DRG_Amount");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayerPPS_Operating_Federal_Specific_DRG_Amount");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayerClaim_PPS_Capital_Outlier_Amount");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayerClaim_Indirect_Teaching_Amount");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayerNon_Payable_Professional_Component_Billed_Amount");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayerPPS_Capital_Exception_Amount");

      #endregion 


      // Other Patient (Payer)
      SQLSetupUtil.AddNode(tn,"OtherPatientLast");
      // The Other Patient names follow the optional region in the same COB Payer 1 group. They
      // repeat the Patient name and address layout with country and subdivision, preceded by a
      // qualifier/ID pair, and end with SSN.
      SQLSetupUtil.AddNode(tn,"OtherPatientFirst");
      SQLSetupUtil.AddNode(tn,"OtherPatientMiddle");
      SQLSetupUtil.AddNode(tn,"OtherPatientSuffix");
      SQLSetupUtil.AddNode(tn,"OtherPatientIDQual");
      SQLSetupUtil.AddNode(tn,"OtherPatientID");
      SQLSetupUtil.AddNode(tn,"OtherPatientAddress");
      SQLSetupUtil.AddNode(tn,"OtherPatientAddress2");
      SQLSetupUtil.AddNode(tn,"OtherPatientCity");
      SQLSetupUtil.AddNode(tn,"OtherPatientState");
      SQLSetupUtil.AddNode(tn,"OtherPatientZip");
      SQLSetupUtil.AddNode(tn,"OtherPatientCountry");
      SQLSetupUtil.AddNode(tn,"OtherPatientSubdivision");
      SQLSetupUtil.AddNode(tn,"OtherPatientSSN");

      // COB2
      tn=treeViewHeader.Nodes.Add("COB2","COB Payer 2");
      // COB Payer 2 repeats the COB Payer 1 list, adding a 2 after OtherInsured, OtherPayer or
      // OtherPatient in every name. Adding a field to one list leaves the other unchanged.
      SQLSetupUtil.AddNode(tn,"OtherInsured2Last");
      SQLSetupUtil.AddNode(tn,"OtherInsured2First");
      SQLSetupUtil.AddNode(tn,"OtherInsured2Middle");
      SQLSetupUtil.AddNode(tn,"OtherInsured2Suffix");
      SQLSetupUtil.AddNode(tn,"OtherInsured2IDQual");
      SQLSetupUtil.AddNode(tn,"OtherInsured2ID");
      SQLSetupUtil.AddNode(tn,"OtherInsured2Address");
      SQLSetupUtil.AddNode(tn,"OtherInsured2Address2");
      SQLSetupUtil.AddNode(tn,"OtherInsured2City");
      SQLSetupUtil.AddNode(tn,"OtherInsured2State");
      SQLSetupUtil.AddNode(tn,"OtherInsured2Zip");
      SQLSetupUtil.AddNode(tn,"OtherInsured2Country");
      SQLSetupUtil.AddNode(tn,"OtherInsured2Subdivision");
      SQLSetupUtil.AddNode(tn,"OtherInsured2Policy");
      SQLSetupUtil.AddNode(tn,"OtherInsured2DOB");
      SQLSetupUtil.AddNode(tn,"OtherInsured2Sex");
      SQLSetupUtil.AddNode(tn,"OtherInsured2Relationship");

      // 1.13c: moved this with Other Insured IDs in Other Payer (1)
      SQLSetupUtil.AddNode(tn,"OtherInsured2OtherIDQual1");
      SQLSetupUtil.AddNode(tn,"OtherInsured2OtherID1");
      SQLSetupUtil.AddNode(tn,"OtherInsured2OtherIDQual2");
      SQLSetupUtil.AddNode(tn,"OtherInsured2OtherID2");
      SQLSetupUtil.AddNode(tn,"OtherInsured2OtherIDQual3");
      SQLSetupUtil.AddNode(tn,"OtherInsured2OtherID3");
      // The second other-payer block starts here with the same responsibility, name, qualifier/ID
      // and Address1/Address2 layout as the first.
      SQLSetupUtil.AddNode(tn,"OtherPayer2Responsibility");
      SQLSetupUtil.AddNode(tn,"OtherPayer2Name");
      SQLSetupUtil.AddNode(tn,"OtherPayer2IDQual");
      SQLSetupUtil.AddNode(tn,"OtherPayer2ID");
      SQLSetupUtil.AddNode(tn,"OtherPayer2Address1");
      SQLSetupUtil.AddNode(tn,"OtherPayer2Address2");
      SQLSetupUtil.AddNode(tn,"OtherPayer2City");
      SQLSetupUtil.AddNode(tn,"OtherPayer2State");
      SQLSetupUtil.AddNode(tn,"OtherPayer2Zip");
      SQLSetupUtil.AddNode(tn,"OtherPayer2Paid");

      // 1.7f: New Fields:
      SQLSetupUtil.AddNode(tn,"OtherPayer2AmountOwed");
      SQLSetupUtil.AddNode(tn,"OtherPayer2NoncoveredAmount");
      // :1.7f

      SQLSetupUtil.AddNode(tn,"OtherPayer2GroupName");
      SQLSetupUtil.AddNode(tn,"OtherPayer2GroupNo");
      SQLSetupUtil.AddNode(tn,"OtherPayer2InsuranceType");
      SQLSetupUtil.AddNode(tn,"OtherPayer2FilingIndicator");

      // 1.10f: New
      SQLSetupUtil.AddNode(tn,"OtherPayer2COBIndicator");

      SQLSetupUtil.AddNode(tn,"OtherPayer2AdjustmentReasonGroup");
      SQLSetupUtil.AddNode(tn,"OtherPayer2AdjustmentReason");
      SQLSetupUtil.AddNode(tn,"OtherPayer2AdjustmentAmount");
      SQLSetupUtil.AddNode(tn,"OtherPayer2AdjustmentQuantity");
      SQLSetupUtil.AddNode(tn,"OtherPayer2PaidDate");
      SQLSetupUtil.AddNode(tn,"OtherPayer2InfoRelease");
      SQLSetupUtil.AddNode(tn,"OtherPayer2BenefitAssign");

      //  v1.10f: New
      SQLSetupUtil.AddNode(tn,"OtherPayer2SignatureSource");
      // :1.7f

      SQLSetupUtil.AddNode(tn,"OtherPayer2DocControlNo");
      SQLSetupUtil.AddNode(tn,"OtherPayer2PriorAuth");
      // Only two numbered other-payer ID pairs come before the optional region in COB Payer 2. The
      // third pair is added after the region.
      SQLSetupUtil.AddNode(tn,"OtherPayer2OtherIDQual1");
      SQLSetupUtil.AddNode(tn,"OtherPayer2OtherID1");
      SQLSetupUtil.AddNode(tn,"OtherPayer2OtherIDQual2");
      SQLSetupUtil.AddNode(tn,"OtherPayer2OtherID2");

      #region Optional Reporting 837P subsection loop 2430 specifically related to "prior payer to be removed"

      // These 32 optional names mirror the COB Payer 1 region one for one, with OtherPayer2 in
      // place of OtherPayer, and are added with AddNodeOptional.
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayer2MOAReimbursementRate");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayer2MOAHCPCSPayableAmt");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayer2MOAESRDPaidAmt");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayer2NonPayableProfessionalBilledAmt");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayer2MOARemark1");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayer2MOARemark2");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayer2MOARemark3");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayer2MOARemark4");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayer2MOARemark5");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayer2MIACoveredDaysOrVisitsCount");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayer2MIALifeTimePsychiatricDaysCount");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayer2MIACostReportDayCount");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayer2MIARemark1");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayer2MIARemark2");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayer2MIARemark3");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayer2MIARemark4");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayer2MIARemark5");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayer2Claim_DRG_Amount");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayer2Claim_Disproportionate_Share_Amount");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayer2Claim_MSP_Pass_through_Amount");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayer2Claim_PPS_Capital_Amount");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayer2PPS_Capital_FSP_DRG_Amount");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayer2PPS_Capital_HSP_DRG_Amount");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayer2PPS_Capital_DSH_DRG_Amount");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayer2Old_Capital_Amount");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayer2PPS_Capital_IME_Amount");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayer2PPS_Operating_Hospital_Specific_DRG_Amount");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayer2PPS_Operating_Federal_Specific_DRG_Amount");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayer2Claim_PPS_Capital_Outlier_Amount");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayer2Claim_Indirect_Teaching_Amount");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayer2Non_Payable_Professional_Component_Billed_Amount");
      SQLSetupUtil.AddNodeOptional(tn,"OtherPayer2PPS_Capital_Exception_Amount");

      #endregion 


      // OtherPayer2OtherIDQual3 and OtherPayer2OtherID3 come after the optional region. In COB
      // Payer 1 the matching third pair comes before it, so the two groups differ in position
      // here.
      SQLSetupUtil.AddNode(tn,"OtherPayer2OtherIDQual3");
      SQLSetupUtil.AddNode(tn,"OtherPayer2OtherID3");

      // Other Patient (Payer)
      SQLSetupUtil.AddNode(tn,"OtherPatient2Last");
      // The second Other Patient block repeats the first in COB Payer 2, ending with
      // OtherPatient2SSN.
      SQLSetupUtil.AddNode(tn,"OtherPatient2First");
      SQLSetupUtil.AddNode(tn,"OtherPatient2Middle");
      SQLSetupUtil.AddNode(tn,"OtherPatient2Suffix");
      SQLSetupUtil.AddNode(tn,"OtherPatient2IDQual");
      SQLSetupUtil.AddNode(tn,"OtherPatient2ID");
      SQLSetupUtil.AddNode(tn,"OtherPatient2Address");
      SQLSetupUtil.AddNode(tn,"OtherPatient2Address2");
      SQLSetupUtil.AddNode(tn,"OtherPatient2City");
      SQLSetupUtil.AddNode(tn,"OtherPatient2State");
      SQLSetupUtil.AddNode(tn,"OtherPatient2Zip");
      SQLSetupUtil.AddNode(tn,"OtherPatient2Country");
      SQLSetupUtil.AddNode(tn,"OtherPatient2Subdivision");
      SQLSetupUtil.AddNode(tn,"OtherPatient2SSN");

      // Claim Data
      tn=treeViewHeader.Nodes.Add("ClaimData","Claim Data");
      // Claim Data is the largest flat group. It holds amounts, place of service and frequency,
      // signature and assignment indicators, related causes, many dates, admission and discharge
      // details, day counts, reference numbers, remarks, lab fields and report attachments.
      SQLSetupUtil.AddNode(tn,"ClaimNo");
      SQLSetupUtil.AddNode(tn,"Amount");
      SQLSetupUtil.AddNode(tn,"EstimatedAmountDue");
      SQLSetupUtil.AddNode(tn,"PatientEstimatedAmountDue");
      SQLSetupUtil.AddNode(tn,"PlaceOfService");
      SQLSetupUtil.AddNode(tn,"ClaimFrequency");
      SQLSetupUtil.AddNode(tn,"SubmitReason");
      // 1.12c: New            
      SQLSetupUtil.AddNode(tn,"ProviderSignature");
      SQLSetupUtil.AddNode(tn,"ProviderAcceptsAssignment");
      SQLSetupUtil.AddNode(tn,"BenefitAssignment");
      SQLSetupUtil.AddNode(tn,"InfoReleaseCode");
      // 1.12c: Changed ProviderSignatureCode
      SQLSetupUtil.AddNode(tn,"PatientSignatureCode");
      // RelatedCauses and RelatedCauses2 are followed by a state and a country. Both location
      // fields belong to the causes as a whole, not to either numbered cause.
      SQLSetupUtil.AddNode(tn,"RelatedCauses");
      // 1.12c: New Fields:
      SQLSetupUtil.AddNode(tn,"RelatedCauses2");
      SQLSetupUtil .AddNode(tn,"RelatedCausesState");
      SQLSetupUtil.AddNode(tn,"RelatedCausesCountry");
      SQLSetupUtil.AddNode(tn,"SpecialProgramCode");
      SQLSetupUtil.AddNode(tn,"ProviderParticipation");
      SQLSetupUtil.AddNode(tn,"EOBIndicator");
      SQLSetupUtil.AddNode(tn,"DelayReasonCode");
      // The service period is a from/to pair. Disability and hospitalization further down also use
      // begin/end pairs.
      SQLSetupUtil.AddNode(tn,"ServiceDateFrom");
      SQLSetupUtil.AddNode(tn,"ServiceDateTo");
      SQLSetupUtil.AddNode(tn,"OnsetDate");

      // 1.12c: New Fields:
      SQLSetupUtil.AddNode(tn,"InitialTreatmentDate");
      SQLSetupUtil.AddNode(tn,"LastSeenDate");
      SQLSetupUtil.AddNode(tn,"AcuteManifestationDate");
      SQLSetupUtil.AddNode(tn,"LastDateWorked");
      SQLSetupUtil.AddNode(tn,"ReturnToWorkDate");

      SQLSetupUtil.AddNode(tn,"SimilarSymptomsDate");
      SQLSetupUtil.AddNode(tn,"DisabilityBegin");
      SQLSetupUtil.AddNode(tn,"DisabilityEnd");
      SQLSetupUtil.AddNode(tn,"HospitalizationBegin");
      SQLSetupUtil.AddNode(tn,"HospitalizationEnd");
      SQLSetupUtil.AddNode(tn,"AccidentDate");

      // 1.12c: New Fields:
      SQLSetupUtil.AddNode(tn,"LastMenstrualPeriod");
      SQLSetupUtil.AddNode(tn,"LastXRayDate");
      SQLSetupUtil.AddNode(tn,"PrescriptionDate");
      SQLSetupUtil.AddNode(tn,"AssumedCareDate");
      SQLSetupUtil.AddNode(tn,"RelinquishedCareDate");
      SQLSetupUtil.AddNode(tn,"FirstVisitDate");

      // The admission date, hour, type and source come together, but discharge has only an hour
      // field.
      SQLSetupUtil.AddNode(tn,"AdmissionDate");
      SQLSetupUtil.AddNode(tn,"AdmissionHour");
      SQLSetupUtil.AddNode(tn,"AdmissionType");
      SQLSetupUtil.AddNode(tn,"AdmissionSource");
      SQLSetupUtil.AddNode(tn,"DischargeHour");
      SQLSetupUtil.AddNode(tn,"PatientStatus");
      SQLSetupUtil.AddNode(tn,"CoveredDays");

      // 1.12c: New Fields:
      SQLSetupUtil.AddNode(tn,"NonCoveredDays");
      SQLSetupUtil.AddNode(tn,"COBDays");
      SQLSetupUtil.AddNode(tn,"LifeTimeReserveDays");
      SQLSetupUtil.AddNode(tn,"RepricerReceivedDate");

      // From here to PredeterminationID most fields use the overload whose second string is the
      // name plus a reference qualifier in parentheses. The label carries the qualifier while the
      // first string stays the plain field name.
      SQLSetupUtil.AddNode(tn,"PriorAuthorization","PriorAuthorization (G1)");
      // OrigRefNo is one of only two fields in Claim Data added with AddNodeOptional, the other
      // being K3. It sits between non-optional neighbours.
      SQLSetupUtil.AddNodeOptional(tn,"OrigRefNo");
      SQLSetupUtil.AddNode(tn,"ClearingHouseID","ClearingHouseID (D9)");
      SQLSetupUtil.AddNode(tn,"MedicalRecordNumber","MedicalRecordNumber (EA)");
      SQLSetupUtil.AddNode(tn,"MothersMedicalRecordNumber","MothersMedicalRecordNumber (MRN)");
      SQLSetupUtil.AddNode(tn,"ServiceAuthorizationException","ServiceAuthorizationException (4N)");
      SQLSetupUtil.AddNode(tn,"ReferralNumber","ReferralNumber (9F)");
      SQLSetupUtil.AddNode(tn,"PayerClaimControlNumber","PayerClaimControlNumber (F8)");
      SQLSetupUtil.AddNode(tn,"RepricedClaimNumber","RepricedClaimNumber (9A)");
      SQLSetupUtil.AddNode(tn,"AdjustedRepricedClaimNumber","AdjustedRepricedClaimNumber (9C)");
      SQLSetupUtil.AddNode(tn,"AutoAccidentState","AutoAccidentState (LU)");
      SQLSetupUtil.AddNode(tn,"MedicareCrossoverIndicator","MedicareCrossoverIndicator (F5)");
      SQLSetupUtil.AddNode(tn,"MammographyCertID","MammographyCertID (EW)");
      SQLSetupUtil.AddNode(tn,"CLIA","CLIA (X4)");
      SQLSetupUtil.AddNode(tn,"InvestDeviceExemptionNo","InvestDeviceExemptionNo (LX)");
      SQLSetupUtil.AddNode(tn,"DemonstrationProjectID","DemonstrationProjectID (P4)");
      SQLSetupUtil.AddNode(tn,"CarePlanOversight","CarePlanOversight (1J)");
      SQLSetupUtil.AddNode(tn,"PROApprovalNo","PROApprovalNo (G4)");
      SQLSetupUtil.AddNode(tn,"PredeterminationID","PredeterminationID (G3)");
      SQLSetupUtil.AddNode(tn,"ClaimType");
      SQLSetupUtil.AddNode(tn,"TypeOfBill");
      // The four remark fields are listed one by one rather than with a loop like the diagnosis
      // and procedure names.
      SQLSetupUtil.AddNode(tn,"Remark1");
      SQLSetupUtil.AddNode(tn,"Remark2");
      SQLSetupUtil.AddNode(tn,"Remark3");
      SQLSetupUtil.AddNode(tn,"Remark4");
      // The label says that K3 needs the fields K3_1 to K3_10. None of those ten names is added as
      // a node here, so they appear only in this label text.
      SQLSetupUtil.AddNodeOptional(tn,"K3","K3 (needs fields K3_1 to K3_10)");

      // 1.12c: New Fields:
      SQLSetupUtil.AddNode(tn,"OutsideLab");
      // OutsideLab and LabCharge come as a flag and an amount, and Test_Prod follows them in the
      // same Claim Data group.
      SQLSetupUtil.AddNode(tn,"LabCharge");
      SQLSetupUtil.AddNode(tn,"Test_Prod");

      // There are two report attachment sets, each with a report type code, transmission code and
      // attachment control number, numbered 1 and 2.
      SQLSetupUtil.AddNode(tn,"ReportTypeCode1");
      SQLSetupUtil.AddNode(tn,"ReportTransmissionCode1");
      SQLSetupUtil.AddNode(tn,"AttachmentControlNumber1");
      SQLSetupUtil.AddNode(tn,"ReportTypeCode2");
      SQLSetupUtil.AddNode(tn,"ReportTransmissionCode2");
      SQLSetupUtil.AddNode(tn,"AttachmentControlNumber2");

      // CN1 - Contract Information
      tn=treeViewHeader.Nodes.Add("CN1","CN1 - Contract Information");
      // 1.13c: New
      SQLSetupUtil.AddNode(tn,"ContractType");
      // The CN1 group gets its own top-level node. Type, amount, percentage, code, terms discount
      // percentage and version ID follow ContractType.
      SQLSetupUtil.AddNode(tn,"ContractAmount");
      SQLSetupUtil.AddNode(tn,"ContractPercentage");
      SQLSetupUtil.AddNode(tn,"ContractCode");
      SQLSetupUtil.AddNode(tn,"TermsDiscountPercentage");
      SQLSetupUtil.AddNode(tn,"ContractVersionID");

      // Dental Claims
      tn=treeViewHeader.Nodes.Add("DentalClaims","Dental Claims");
      // Dental Claims holds predetermination, three orthodontic fields, tooth status and the
      // appliance placement date.
      SQLSetupUtil.AddNode(tn,"Predetermination");
      SQLSetupUtil.AddNode(tn,"OrthodonticTotal");
      SQLSetupUtil.AddNode(tn,"OrthodonticRemaining");
      SQLSetupUtil.AddNode(tn,"OrthodonticYesNo");
      SQLSetupUtil.AddNode(tn,"ToothStatus");
      SQLSetupUtil.AddNode(tn,"AppliancePlacementDate");

      // Diagnosis Information
      tn=treeViewHeader.Nodes.Add("Diagnosis","Diagnosis Information");
      // Diagnosis Information is built partly by loops. The unnumbered ECode is followed by ECode2
      // onward, PrincipalDiagnosis by Diag2 onward, and DRG closes the group.
      SQLSetupUtil.AddNode(tn,"AdmitDiagnosis");
      SQLSetupUtil.AddNode(tn,"ECode");
      // i runs from 2 to 8, giving ECode2 to ECode8 (seven nodes) after the unnumbered ECode. The
      // same string is passed as both arguments.
      for(int i=2;i<=8;i++)
        SQLSetupUtil.AddNode(tn,"ECode"+i,"ECode"+i);
      // ECode9 to ECode12 are still added with AddNode, but the returned node gets a gray
      // ForeColor. Assigning after the call replaces any color set inside AddNode. The ranges 2..8
      // and 9..12 meet without overlap, so each ECodeN is added once.
      for(int i=9;i<=12;i++)
        SQLSetupUtil.AddNode(tn,"ECode"+i,"ECode"+i).ForeColor=Color.Gray;
      // 1.13c: New
      SQLSetupUtil.AddNode(tn,"ReasonForVisit");
      // The three reason-for-visit fields are added between the ECode loops and
      // PrincipalDiagnosis.
      SQLSetupUtil.AddNode(tn,"ReasonForVisit2");
      SQLSetupUtil.AddNode(tn,"ReasonForVisit3");
      SQLSetupUtil.AddNode(tn,"PrincipalDiagnosis");
      // PrincipalDiagnosis takes the first slot, so numbering starts at Diag2. The range 2..10
      // yields nine nodes added with AddNode.
      for(int i=2;i<=10;i++)
        SQLSetupUtil.AddNode(tn,"Diag"+i,"Diag"+i);
      // Diag11 to Diag25, fifteen nodes, go through AddNodeOptional instead of being grayed.
      // Nothing in this method checks for duplicates, so bounds that overlapped the 2..10 loop
      // would add the same DiagN twice.
      for(int i=11;i<=25;i++)
        SQLSetupUtil.AddNodeOptional(tn,"Diag"+i,"Diag"+i);
      // DRG is added after both loops and is the last child of Diagnosis Information.
      SQLSetupUtil.AddNode(tn,"DRG");

      // Procedure Information Codes
      tn=treeViewHeader.Nodes.Add("Procedure","Procedure Information");
      // PrincipalProcedure and its date occupy the first slot, so the loops below start numbering
      // at 2.
      SQLSetupUtil.AddNode(tn,"PrincipalProcedure");
      SQLSetupUtil.AddNode(tn,"PrincipalProcedureDate");
      // Each pass adds a code node and then its date node. For i from 2 to 10 the sequence is
      // Proc2, Proc2Date, Proc3 and so on through Proc10Date, which is 18 nodes.
      for(int i=2;i<=10;i++) {
        SQLSetupUtil.AddNode(tn,"Proc"+i,"Proc"+i);
        SQLSetupUtil.AddNode(tn,"Proc"+i+"Date","Proc"+i+"Date");
      }
      // i from 11 to 25 adds 15 more code/date pairs, 30 nodes, in the same code-then-date order.
      // All of them go through AddNodeOptional.
      for(int i=11;i<=25;i++) {
        SQLSetupUtil.AddNodeOptional(tn,"Proc"+i,"Proc"+i);
        SQLSetupUtil.AddNodeOptional(tn,"Proc"+i+"Date","Proc"+i+"Date");
      }

      // Value Information (1.4c)
      tn=treeViewHeader.Nodes.Add("ValueCodes","Value Codes");
      // Each pass adds ValueCodeN and then ValueAmountN, and keeps both returned nodes so they can
      // be recolored. For i from 1 to 24 this adds 48 nodes.
      for(int i=1;i<=24;i++) {
        TreeNode tnCode=SQLSetupUtil.AddNode(tn,"ValueCode"+i,"ValueCode"+i);
        TreeNode tnAmount=SQLSetupUtil.AddNode(tn,"ValueAmount"+i,"ValueAmount"+i);
        // i > 12 grays pairs 13 to 24, so ValueCode12/ValueAmount12 is the last pair left in the
        // default color. Both nodes of a pair always get the same color.
        if(i>12) {
          tnCode.ForeColor=Color.Gray;
          tnAmount.ForeColor=Color.Gray;
        }
      }

      // ConditionCodes
      tn=treeViewHeader.Nodes.Add("Condition","Condition Codes");
      // ConditionCode1 to ConditionCode24 are single nodes with no paired amount or date, 24
      // children in all.
      for(int i=1;i<=24;i++) {
        TreeNode tnCode=SQLSetupUtil.AddNode(tn,"ConditionCode"+i,"ConditionCode"+i);
        // ConditionCode1 to ConditionCode10 keep the default color, and 11 to 24 (fourteen nodes)
        // turn gray. The cut-off here is 10, not the 12 used for value codes.
        if(i>10) 
          tnCode.ForeColor=Color.Gray;
      }

      // Occurance Codes
      tn=treeViewHeader.Nodes.Add("Occurrence","Occurrence Codes");
      // The field strings use "Occurrance" while the group key is "Occurrence". Any code that
      // looks these nodes up by string must use each spelling as written. Each pass adds a code
      // and then its date, 48 nodes for i from 1 to 24.
      for(int i=1;i<=24;i++) {
        TreeNode tnCode=SQLSetupUtil.AddNode(tn,"OccurranceCode"+i,"OccurranceCode"+i);
        TreeNode tnDate=SQLSetupUtil.AddNode(tn,"OccurranceDate"+i,"OccurranceDate"+i);
        // i > 8 grays pairs 9 to 24, which is 32 nodes. Pairs 1 to 8 keep the default color.
        if(i>8) {
          tnCode.ForeColor=Color.Gray;
          tnDate.ForeColor=Color.Gray;
        }
      }

      // Occurance Span Codes
      SQLSetupUtil.AddNode(tn,"OccurranceSpanCode1","OccurranceSpanCode1");
      // The span fields, starting with OccurranceSpanCode1 just above, go into the Occurrence
      // Codes group because tn was not reassigned. They come in four numbered code/from/to sets,
      // adding twelve nodes after the 48 from the loop, and none of them is grayed.
      SQLSetupUtil.AddNode(tn,"OccurranceSpanFrom1","OccurranceSpanFrom1");
      SQLSetupUtil.AddNode(tn,"OccurranceSpanTo1","OccurranceSpanTo1");
      SQLSetupUtil.AddNode(tn,"OccurranceSpanCode2","OccurranceSpanCode2");
      SQLSetupUtil.AddNode(tn,"OccurranceSpanFrom2","OccurranceSpanFrom2");
      SQLSetupUtil.AddNode(tn,"OccurranceSpanTo2","OccurranceSpanTo2");
      SQLSetupUtil.AddNode(tn,"OccurranceSpanCode3","OccurranceSpanCode3");
      SQLSetupUtil.AddNode(tn,"OccurranceSpanFrom3","OccurranceSpanFrom3");
      SQLSetupUtil.AddNode(tn,"OccurranceSpanTo3","OccurranceSpanTo3");
      SQLSetupUtil.AddNode(tn,"OccurranceSpanCode4","OccurranceSpanCode4");
      SQLSetupUtil.AddNode(tn,"OccurranceSpanFrom4","OccurranceSpanFrom4");
      SQLSetupUtil.AddNode(tn,"OccurranceSpanTo4","OccurranceSpanTo4");

      // CR1 - Ambulance Transport Information CR*1* XX * 02-19 version
      tn=treeViewHeader.Nodes.Add("CR1","CR1 - Ambulance Transport Information");
      // CR1 holds patient weight, transport code and reason code, distance and two purpose
      // descriptions.
      SQLSetupUtil.AddNode(tn,"PatientWeight");
      SQLSetupUtil.AddNode(tn,"AmbulanceTransportCode");
      SQLSetupUtil.AddNode(tn,"AmbulanceTransportReasonCode");
      SQLSetupUtil.AddNode(tn,"TransportDistance");
      SQLSetupUtil.AddNode(tn,"RoundTripPurposeDescription");
      SQLSetupUtil.AddNode(tn,"StretcherPurposeDescription");

      // CR2 - Spinal Manipulation Service Information CR*2* 02-34 version
      tn=treeViewHeader.Nodes.Add("CR2","CR2 - Spinal Manipulation Service Information");
      // CR2 holds one patient condition code and two description lines.
      SQLSetupUtil.AddNode(tn,"SpinalManipulationPatCondCode");
      SQLSetupUtil.AddNode(tn,"SpinalManipulationPatCondDesc1");
      SQLSetupUtil.AddNode(tn,"SpinalManipulationPatCondDesc2");

      // Ambulance Certification CRC**AM*02-29 version
      tn=treeViewHeader.Nodes.Add("AmbulanceCertification","CRC - Ambulance Certification");
      // 1.13c: New
      SQLSetupUtil.AddNode(tn,"AmbulanceConditionIndicator");
      // The first ambulance certification set is an indicator plus five condition codes, all added
      // with AddNode.
      SQLSetupUtil.AddNode(tn,"AmbulanceConditionCode1");
      SQLSetupUtil.AddNode(tn,"AmbulanceConditionCode2");
      SQLSetupUtil.AddNode(tn,"AmbulanceConditionCode3");
      SQLSetupUtil.AddNode(tn,"AmbulanceConditionCode4");
      SQLSetupUtil.AddNode(tn,"AmbulanceConditionCode5");
      // 1.13c: New
      SQLSetupUtil.AddNodeOptional(tn,"Ambulance2ConditionIndicator");
      // The second and third ambulance sets repeat the first set's indicator-plus-five layout,
      // with 2 or 3 after Ambulance. Every node in them goes through AddNodeOptional, so only the
      // first set is added with AddNode.
      SQLSetupUtil.AddNodeOptional(tn,"Ambulance2ConditionCode1");
      SQLSetupUtil.AddNodeOptional(tn,"Ambulance2ConditionCode2");
      SQLSetupUtil.AddNodeOptional(tn,"Ambulance2ConditionCode3");
      SQLSetupUtil.AddNodeOptional(tn,"Ambulance2ConditionCode4");
      SQLSetupUtil.AddNodeOptional(tn,"Ambulance2ConditionCode5");
      // 1.13c: New
      SQLSetupUtil.AddNodeOptional(tn,"Ambulance3ConditionIndicator");
      SQLSetupUtil.AddNodeOptional(tn,"Ambulance3ConditionCode1");
      SQLSetupUtil.AddNodeOptional(tn,"Ambulance3ConditionCode2");
      SQLSetupUtil.AddNodeOptional(tn,"Ambulance3ConditionCode3");
      SQLSetupUtil.AddNodeOptional(tn,"Ambulance3ConditionCode4");
      SQLSetupUtil.AddNodeOptional(tn,"Ambulance3ConditionCode5");

      // Vision Certification CRC**VI*02-29 version
      tn=treeViewHeader.Nodes.Add("CRCVision","CRC - Vision");
      // 1.13c: New
      SQLSetupUtil.AddNode(tn,"SpectacleLensesCondIndicator");
      // CRC - Vision has three indicator-plus-five-code sets, for spectacle lenses, contact lenses
      // and spectacle frames. All of them use AddNode.
      SQLSetupUtil.AddNode(tn,"SpectacleLensesCondCode1");
      SQLSetupUtil.AddNode(tn,"SpectacleLensesCondCode2");
      SQLSetupUtil.AddNode(tn,"SpectacleLensesCondCode3");
      SQLSetupUtil.AddNode(tn,"SpectacleLensesCondCode4");
      SQLSetupUtil.AddNode(tn,"SpectacleLensesCondCode5");
      // 1.13c: New
      SQLSetupUtil.AddNode(tn,"ContactLensesCondIndicator");
      SQLSetupUtil.AddNode(tn,"ContactLensesCondCode1");
      SQLSetupUtil.AddNode(tn,"ContactLensesCondCode2");
      SQLSetupUtil.AddNode(tn,"ContactLensesCondCode3");
      SQLSetupUtil.AddNode(tn,"ContactLensesCondCode4");
      SQLSetupUtil.AddNode(tn,"ContactLensesCondCode5");
      // 1.13c: New
      SQLSetupUtil.AddNode(tn,"SpectacleFramesCondIndicator");
      SQLSetupUtil.AddNode(tn,"SpectacleFramesCondCode1");
      SQLSetupUtil.AddNode(tn,"SpectacleFramesCondCode2");
      SQLSetupUtil.AddNode(tn,"SpectacleFramesCondCode3");
      SQLSetupUtil.AddNode(tn,"SpectacleFramesCondCode4");
      SQLSetupUtil.AddNode(tn,"SpectacleFramesCondCode5");

      // Homebound Certification CRC**HH*02-29 version
      tn=treeViewHeader.Nodes.Add("CRCHomebound","CRC - Homebound");
      // CRC - Homebound has only its condition indicator and no condition codes.
      SQLSetupUtil.AddNode(tn,"HomeboundConditionIndicator");

      // EPSDT Referral CRC**AO*02-32 version
      tn=treeViewHeader.Nodes.Add("CRC_EPSDTReferral","CRC - EPSDT Referral");
      // The EPSDT referral set is an indicator plus three condition codes, rather than the five
      // used by the ambulance and vision sets.
      SQLSetupUtil.AddNode(tn,"EPSDTReferralCondIndicator");
      SQLSetupUtil.AddNode(tn,"EPSDTReferralCondCode1");
      SQLSetupUtil.AddNode(tn,"EPSDTReferralCondCode2");
      SQLSetupUtil.AddNode(tn,"EPSDTReferralCondCode3");

      // Repricing fields
      tn=treeViewHeader.Nodes.Add("Repricing","Repricing");
      // Repricing gathers the methodology, amounts, repricer ID and rate, the APG code and amount,
      // the approved revenue, procedure and unit codes, approved units, and the reject, compliance
      // and exception codes.
      SQLSetupUtil.AddNode(tn,"RepricingMethodology");
      SQLSetupUtil.AddNode(tn,"RepricedAmount");
      SQLSetupUtil.AddNode(tn,"SavingsAmount");
      SQLSetupUtil.AddNode(tn,"RepricerID");
      SQLSetupUtil.AddNode(tn,"RepricingRate");
      SQLSetupUtil.AddNode(tn,"APG_Code");
      SQLSetupUtil.AddNode(tn,"APG_Amount");
      SQLSetupUtil.AddNode(tn,"ApprovedRevenueCode");
      SQLSetupUtil.AddNode(tn,"ApprovedProcedureCode");
      SQLSetupUtil.AddNode(tn,"ApprovedUnitCode");
      SQLSetupUtil.AddNode(tn,"ApprovedUnits");
      SQLSetupUtil.AddNode(tn,"RejectReason");
      // 1.13c: New
      SQLSetupUtil.AddNode(tn,"ComplianceCode");
      // ExceptionCode is the last field added through tn before the Claim Acknowledgement group.
      // That group is built through the separate node variable.
      SQLSetupUtil.AddNode(tn,"ExceptionCode");

      // 9010:
      TreeNode node=setStatusFieldsOptional ? SetOptionalNode(treeViewHeader,"Claim Acknowledgement","Claim Acknowledgement") : SQLSetupUtil.AddNode(treeViewHeader,"Claim Acknowledgement");
      // StatusFieldsHeader supplies the names for Claim Acknowledgement, added in the order it
      // yields them. The loop tests setStatusFieldsOptional on every pass and gets the same answer
      // as the conditional above. When the flag is true, SetOptionalNode creates the group and
      // every name goes through AddNodeOptional. When it is false, AddNode on the TreeView creates
      // the group and every name goes through AddNode.
      foreach(string name in StatusFieldsHeader()) {
        if(setStatusFieldsOptional)
          SQLSetupUtil.AddNodeOptional(node,name);
        else
          SQLSetupUtil.AddNode(node,name);
      }

      // SQL To EDI is built with SetOptionalNode whatever setStatusFieldsOptional is. It is the
      // last top-level node this method adds.
      tn=SetOptionalNode(treeViewHeader,"SQL To EDI","SQL To EDI");
      // ClaimAction and ErrorMessage are the group's only children, and both go through
      // AddNodeOptional.
      SQLSetupUtil.AddNodeOptional(tn,"ClaimAction");
      SQLSetupUtil.AddNodeOptional(tn,"ErrorMessage");

    }
    #endregion 		// File/Claim Level methods

    
  }
}
