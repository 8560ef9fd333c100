/*
 * Supplies the fixed claim-status column names and rebuilds the detail tree view while its layout
 * is suspended.
 */
using HIPAABase;
using HIPAAUtilities;
using System.Windows.Forms;

namespace HIPAAClaimMaster
{
    public partial class FrmSQLSetup : Form
    {
        public static string[] StatusFieldsHeader()
        {
            // Order runs receiver, then billing provider, then claim fields, ending with second
            // and third claim status sets; a new array is built on each call.
            return new string[] {"ReceiverStatusCategory","ReceiverStatus","ReceiverStatusEntity","ReceiverActionCode","ReceiverStatusMessage","BillProvStatusCategory","BillProvStatus","BillProvStatusEntity","BillProvActionCode","BillProvStatusMessage","ClaimStatusCategory","ClaimStatus","ClaimStatusEntity","ClaimStatusCodeListQualifier","EffectiveDate","ClaimActionCode","PaidAmount","AdjudicationDate","PaidDate","CheckNo","ClaimStatusCategory2","ClaimStatus2","ClaimStatusEntity2","ClaimStatusCodeListQualifier2","ClaimStatusCategory3","ClaimStatus3","ClaimStatusEntity3","ClaimStatusCodeListQualifier3","ClaimStatusMessage"};
        }

        /// <summary>
        /// Hiding the tree and suspending its layout during the refill keeps it from redrawing as
        /// nodes are added.
        /// </summary>
        void FillTreeViewDetail() {
			tvwDetail.Visible = false;
			tvwDetail.Nodes.Clear();
			tvwDetail.SuspendLayout();
			DetailFieldsInTree(tvwDetail, true);
			tvwDetail.Visible = true;
			tvwDetail.ExpandAll();
			tvwDetail.ResumeLayout(false);
			tvwDetail.PerformLayout();
			// Nodes[0] throws if DetailFieldsInTree added no nodes.
			tvwDetail.SelectedNode = tvwDetail.Nodes[0];
		}
	}
}
