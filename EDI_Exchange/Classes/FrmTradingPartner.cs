/*
 * Edits one trading partner. ShowDialog(tradingPartnerID) loads the stored partner with that ID,
 * or a new one carrying the ID, into the four text boxes, and OK copies the boxes back into it and
 * rewrites the partner store. The partner is held in _tp between the two steps, so Ok_Click relies
 * on ShowDialog(tradingPartnerID) having set it first.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace EDI_Exchange.Classes
{
    /// <summary>Sets up a trading partner's name, IDs and out folder.</summary>
    public class FrmTradingPartner : Form
    {
        private readonly TextBox _name = new TextBox(), _ediNo = new TextBox(), _appCode = new TextBox(), _outFolder = new TextBox();
        private TradingPartnerUtility _tp;

        public FrmTradingPartner()
        {
            Text = "Trading Partner";
            Width = 420;
            Height = 230;
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            // Each pair adds a label cell and then its box; with two columns, the table lays them
            // out one field per row, with the OK button after them.
            foreach (var (label, box) in new[] { ("Name", _name), ("EDI No.", _ediNo), ("Application code", _appCode), ("Outbox", _outFolder) })
            {
                table.Controls.Add(new Label { Text = label, AutoSize = true });
                box.Width = 250;
                table.Controls.Add(box);
            }
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            ok.Click += Ok_Click;
            table.Controls.Add(ok);
            AcceptButton = ok;
            Controls.Add(table);
        }

        public DialogResult ShowDialog(string tradingPartnerID)
        {
            // Find matches IDs trimmed and ignoring case; a new partner keeps the ID exactly as
            // given.
            _tp = TradingPartner.Find(tradingPartnerID) ?? new TradingPartnerUtility { TradingPartnerId = tradingPartnerID };
            _name.Text = _tp.Name;
            _ediNo.Text = _tp.EdiIdentification.EDINo;
            _appCode.Text = _tp.EdiIdentification.ReceiverAppCode;
            _outFolder.Text = _tp.Folders.OutFolder;
            return ShowDialog();
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            _tp.Name = _name.Text;
            _tp.EdiIdentification.EDINo = _ediNo.Text;
            _tp.EdiIdentification.ReceiverAppCode = _appCode.Text;
            _tp.Folders.OutFolder = _outFolder.Text;
            // The stored partner with the same trimmed ID is dropped and the edited one appended,
            // so the save replaces it and moves it to the end. This comparison is case-sensitive,
            // unlike Find.
            var partners = XmlStore.Load<TradingPartnerUtility>(TradingPartner.StoreFile)
                .Where(tp => tp.TradingPartnerId.Trim() != _tp.TradingPartnerId.Trim()).ToList();
            partners.Add(_tp);
            XmlStore.Save(TradingPartner.StoreFile, partners);
        }
    }
}
