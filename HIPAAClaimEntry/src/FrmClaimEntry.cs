/*
 * Hosts a claim-entry window with a tab strip down the left side: a Home page, five claim pages,
 * and a last tab that is drawn as back and next arrow buttons. The claim itself is kept in static
 * members of ClaimEntry and ClaimEntrySettings, not in the form. Each page's user control reads
 * and writes that shared state through IClaimControl when its tab is selected. Page controls are
 * created lazily in the Selecting handler and filled in FillTab. Before the user leaves a page or
 * saves, the page is checked through CanCloseControl. Saving, viewing and loading claims are
 * handed to callbacks supplied by the caller, and a search raises SearchInDB so the caller can
 * answer with SetDataTable.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using CodeSets;
using DynamicArrayNamespace;
using HIPAABase;
using HIPAABase.Messages;
using HIPAAClaimEntry.Classes;
using HIPAAClaimEntry.Properties;
using HIPAAUtilities;
using HIPAAUtilities.Database;

namespace HIPAAClaimEntry
{
    public class FrmClaimEntry : Form
    {
        /// <summary>
        /// Callback that loads a saved claim by its id; DgvClaims_DoubleClick passes its result to
        /// SetClaimFromDB.
        /// </summary>
        public delegate DynamicArray GetClaimDelegate(string id, string connectionType);

        /// <summary>
        /// Callback that stores a claim. The id is passed by ref so the callee can assign an id to
        /// a new claim, which SaveClaim then shows in the window title.
        /// </summary>
        public delegate bool SaveClaimDelegate(DynamicArray itemClaim, ref string id, string connectionType,
            bool checkOnCompliance, bool saveWithWarnings);

        /// <summary>
        /// Callback that displays or prints the current claim; ViewClaim invokes it only when it is
        /// not null.
        /// </summary>
        public delegate void ViewClaimDelegate(DynamicArray itemClaim);

        #region Variables

        private CntrlProviders _cntrlProviders;
        private CntrlSubscriberPatient _cntrlSubscriber;
        private CntrlOtherInsured _cntrlOtherInsured;
        private CntrlProfessionalClaim _cntrlProfessionalClaim;
        private CntrlInstitutionalClaim _cntrlInstitutionalClaim;
        private CntrlDentalClaim _cntrlDentalClaim;
        private CntrlProfessionalLines _cntrlProfessionalLines;
        private CntrlInstitutionalLines _cntrlInstitutionalLines;
        private CntrlDentalLines _cntrlDentalLines;

        /// <summary>
        /// Connection type chosen when a claim was loaded or a result table was set. SaveClaim
        /// falls back to ClaimEntrySettings.DefaultConnectionType while this is empty, then keeps
        /// whatever it used.
        /// </summary>
        private string _connectionType;

        private readonly ViewClaimDelegate _viewClaimDelegate;
        /// <summary>
        /// Assigned only in SetDataTable, so double-clicking a grid row does nothing until that
        /// method has been called.
        /// </summary>
        private GetClaimDelegate _getClaimDelegate;
        private readonly SaveClaimDelegate _saveClaimDelegate;

        /// <summary>
        /// Left and right halves of the Navigation tab, worked out in TabControlMain_DrawItem and
        /// then used for hit-testing by the mouse handlers and for redrawing arrows in Selecting.
        /// </summary>
        private Rectangle _leftButtonRect;
        private Rectangle _rightButtonRect;
        /// <summary>
        /// Flags that decide whether each arrow is drawn active and whether a click on it moves;
        /// they are recomputed in TabControlMain_Selecting.
        /// </summary>
        private bool canGoNext;
        private bool canGoBack;

        /// <summary>
        /// Table bound to dgvClaims; SaveClaim refills it through _dbDataAdapter so the grid
        /// reflects a claim just saved.
        /// </summary>
        private DataTable _dataTable;

        /// <summary>
        /// Graphics for the tab control, created in the Load handler and used to repaint only the
        /// arrow images and borders instead of refreshing the whole control.
        /// </summary>
        private Graphics g;

        /// <summary>
        /// Becomes true after any successful save; BtnExit_Click turns it into DialogResult.OK,
        /// otherwise the form closes with Cancel.
        /// </summary>
        private bool _claimWasSaved;

        /// <summary>
        /// Only SetEntities changes this; once it is -1, autocomplete setup is skipped for the rest
        /// of the form's life.
        /// </summary>
        private int _canWorkWithDB; // 0 - still not tried to work with Db yet, 1 - can work, -1 - can't

        /// <summary>
        /// Adapter whose SelectCommand connection SaveClaim opens if needed to refresh _dataTable.
        /// </summary>
        private DbDataAdapter _dbDataAdapter;
        #endregion

        #region Controls

        private TabPage profTabProviders;
        private TabPage profTabPatient;
        public Button btnSave;
        private TabPage profTabClaimInfo;
        private TabPage profTabCOB;
        private TabPage profTabLines;
        public Button btnHelp;
        public ToolTip ToolTipMain;
        public Button btnExit;
        public Button btnViewClaim;
        public TabControl tabControlMain;
        public Button btnNewClaim;
        private Button btnSetup;
        private TabPage tabHome;
        private TabPage tabNavigation;
        private ImageList imageList1;
        public Button btnSearchInDb;
        private Panel panelDB;
        private DataGridView dgvClaims;
        private Button btnBackHome;
        public Button btnCodesets;
        private Panel panelHome;
        private Button btnHomeSetup;
        private Button btnHomeNewClaim;
        private Button btnHomeViewClaim;
        private Button btnHomeCodesets;
        private Button btnHomeSearchDB;
        private ToolTip toolTipButtons;
        public Button btnSaveAsNew;
        private IContainer components = null;

        #endregion

        #region Constructors

        /// <summary>
        /// Shared constructor. It writes the database settings and licence flag into static
        /// settings read by the rest of the entry code, then builds the designer controls. The wait
        /// cursor is reset in finally so an exception during setup cannot leave it showing.
        /// </summary>
        public FrmClaimEntry(DatabaseSettings dbSettings, ViewClaimDelegate viewClaimDelegate,
            SaveClaimDelegate exportClaimDelegate, bool ediExchangeIsLicensed)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                Codeset.SetConnectionSettings(dbSettings);

                ClaimEntrySettings.DbSettings = dbSettings;
                ClaimEntrySettings.EdiExchangeIsLicensed = ediExchangeIsLicensed;

                var dicEntry = new DictionariesEntry();

                InitializeComponent();
                dgvClaims.ColumnAdded += DgvClaims_ColumnAdded;

                _viewClaimDelegate = viewClaimDelegate;
                _saveClaimDelegate = exportClaimDelegate;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void DgvClaims_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            if (e.Column.FillWeight > 10)
            {
                e.Column.FillWeight = 10;
            }
        }

        /// <summary>
        /// Starts with no claim loaded. Because ItemClaim is null, the Load handler disables view
        /// and save, and the Selecting handler refuses every tab but Home until NewClaim creates a
        /// claim.
        /// </summary>
        public FrmClaimEntry(ClaimTypes type, DatabaseSettings dbSettings, ViewClaimDelegate viewClaimDelegate,
            SaveClaimDelegate exportClaimDelegate, bool ediExchangeIsLicensed)
            : this(dbSettings, viewClaimDelegate, exportClaimDelegate, ediExchangeIsLicensed)
        {
            ClaimEntry.ClaimType = type;
            ClaimEntry.ItemClaim = null;
            Text = type + " Claim";
        }

        /// <summary>
        /// Opens an existing claim straight into editing. The claim type and id in the title are
        /// read from ClaimEntry's static members after the ClaimEntry constructor has run with an
        /// empty id, so the title ends in ": " and Save as New stays disabled.
        /// </summary>
        public FrmClaimEntry(DynamicArray claim, DatabaseSettings dbSettings, ViewClaimDelegate viewClaimDelegate,
            SaveClaimDelegate exportClaimDelegate, bool ediExchangeIsLicensed)
            : this(dbSettings, viewClaimDelegate, exportClaimDelegate, ediExchangeIsLicensed)
        {
            ClaimEntry.gstrEditClaimID = "";
            new ClaimEntry(claim, "");
            Text = "Edit " + ClaimEntry.ClaimType + " Claim : " + ClaimEntry.gstrEditClaimID;
            // Selecting index 1 fires the Selecting and Selected events while the Providers page
            // is still empty. FillTabs then has to create and fill that page itself.
            tabControlMain.SelectedIndex = 1;
            FillTabs();
            EnableControls();
        }

        /// <summary>
        /// Hides the search and new-claim entry points on both the bottom bar and the Home panel,
        /// so the window can only work on the claim it was given.
        /// </summary>
        public void SetOnlyOneClaim()
        {
            btnSearchInDb.Visible = false;
            btnHomeSearchDB.Visible = false;
            btnNewClaim.Visible = false;
            btnHomeNewClaim.Visible = false;
        }

        /// <summary>
        ///     In this method next actions will be done:
        ///     - claim will be set to the entry
        ///     - text of window will be changed
        ///     - tabControl will be filled with the claim
        ///     - all controls on tabs will be enabled
        /// </summary>
        /// <param name="claim">Claim which is to be set to the entry</param>
        /// <param name="id">Id of the claim that is to be set</param>
        /// <param name="connectionType">Type of connection to DB</param>
        public void SetClaimFromDB(DynamicArray claim, string id, string connectionType)
        {
            _connectionType = connectionType;
            new ClaimEntry(claim, id);
            Text = "Edit " + ClaimEntry.ClaimType + " Claim : " + ClaimEntry.gstrEditClaimID;
            tabControlMain.SelectedIndex = 1;
            FillTabs();
            EnableControls();
        }

        #endregion

        #region Autocomplete

        /// <summary>
        /// Gives an autocomplete control a database utility when the registry switches allow
        /// claim-id or name suggestions. The connection is attempted only on the first call. A
        /// failure is recorded in _canWorkWithDB, so tabs opened later do not try again.
        /// </summary>
        private void SetEntities(IAutocompleteCtrl ctrl)
        {
            if (_canWorkWithDB < 0)
            {
                return;
            }
            RegistryEntry rEntry = RegistryEntry.GetRegistryWrapper();
            bool bClaimsIds = !rEntry.BooleanValue("TurnOffAutocompleteIDs");
            bool bNames = !rEntry.BooleanValue("TurnOffAutocompleteNames");

            DatabaseUtil dUtil = new DatabaseUtil(ClaimEntrySettings.DbSettings, true, false, true);
            // With both registry switches on, for example, the control gets suggestions for ids
            // and names; with both off, this returns before any connection is tried and
            // _canWorkWithDB stays 0.
            if (!bClaimsIds && !bNames)
            {
                // there is no need to open connection
                return;
            }
            if (_canWorkWithDB == 0 && !dUtil.OpenDataConnectionWithOracle(new LogEntry(), true))
            {
                _canWorkWithDB = -1;
                return;
            }
            _canWorkWithDB = 1;

            ctrl.SetEntities(dUtil, bClaimsIds, bNames);
        }

        /// <summary>
        /// Page controls that were never created are still null, so the null-conditional call keeps
        /// Dispose from failing for tabs the user never opened.
        /// </summary>
        private static void DisposeControl(UserControl control)
        {
            control?.Dispose();
        }

        /// <summary>
        /// Hides Component.Dispose rather than overriding it, so this version, which also frees the
        /// lazily created page controls, runs only when called through a FrmClaimEntry reference.
        /// </summary>
        public new void Dispose()
        {
            DisposeControl(_cntrlProviders);
            DisposeControl(_cntrlSubscriber);
            DisposeControl(_cntrlOtherInsured);
            DisposeControl(_cntrlProfessionalClaim);
            DisposeControl(_cntrlInstitutionalClaim);
            DisposeControl(_cntrlDentalClaim);
            DisposeControl(_cntrlProfessionalLines);
            DisposeControl(_cntrlInstitutionalLines);
            DisposeControl(_cntrlDentalLines);
            base.Dispose();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Fills the page with the control. Because each claim page receives exactly one control
        /// this way, Controls[0] is treated as that page's claim control everywhere else in this
        /// form.
        /// </summary>
        private static void SetControlOnTab(UserControl control, TabPage tab)
        {
            control.Dock = DockStyle.Fill;
            tab.Controls.Add(control);
        }

        /// <summary>
        /// Only the Providers control is created here, because the other pages are built in
        /// TabControlMain_Selecting when first visited. This runs after index 1 is selected, so
        /// FillTab fills the Providers page and focuses it.
        /// </summary>
        private void FillTabs()
        {
            if (_cntrlProviders == null)
            {
                _cntrlProviders = new CntrlProviders();
                SetControlOnTab(_cntrlProviders, profTabProviders);
            }

            FillTab();
            SetEntities(_cntrlProviders);
        }

        /// <summary>
        /// Tells every page control that has already been created to clear its fields. Home,
        /// Navigation and pages never visited are skipped.
        /// </summary>
        private void ClearTabs()
        {
            foreach (TabPage p in tabControlMain.TabPages)
            {
                if (p.Controls.Count > 0)
                {
                    var cntrlClaimInfo = p.Controls[0] as IClaimControl;
                    if (cntrlClaimInfo == null)
                    {
                        continue;
                    }
                    cntrlClaimInfo.ClearControl();
                }

            }
        }

        /// <summary>
        /// Passes a code-set or version change on to every created page control. ShowCodesets and
        /// NewClaim call it after state that these controls depend on may have changed.
        /// </summary>
        private void SetVersionChanges()
        {
            foreach (TabPage p in tabControlMain.TabPages)
            {
                if (p.Controls.Count > 0)
                {
                    var cntrlClaimInfo = p.Controls[0] as IClaimControl;
                    if (cntrlClaimInfo == null)
                    {
                        continue;
                    }
                    cntrlClaimInfo.SetVersionChanges();
                }
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Shows the result grid instead of the Home buttons when SetDataTable was called before
        /// the form was shown. With no claim loaded, the view and save buttons start disabled.
        /// </summary>
        private void FrmProfessionalMain_Load(object sender, EventArgs e)
        {
            tabControlMain.TabPages[0].Select();

            if (dgvClaims.DataSource != null)
            {
                panelDB.Visible = true;
                panelHome.Visible = false;
            }
            else
            {
                panelDB.Visible = false;
                panelHome.Visible = true;
            }

            if (ClaimEntry.ItemClaim == null)
            {
                btnViewClaim.Enabled = false;
                btnHomeViewClaim.Enabled = false;
                btnHomeViewClaim.BackgroundImage = Resources.Print_disable;
                btnSave.Enabled = false;
                btnSaveAsNew.Enabled = false;
            }
            // Needs the control's handle, so it is created here rather than in the constructor;
            // the Selecting and MouseMove handlers draw through it.
            g = tabControlMain.CreateGraphics();
        }

        /// <summary>
        /// Called whenever a claim has been loaded or created. It turns on the claim actions and
        /// makes the next arrow active.
        /// </summary>
        public void EnableControls()
        {
            tabControlMain.Enabled = true;
            btnViewClaim.Enabled = true;
            btnHomeViewClaim.Enabled = true;
            btnHomeViewClaim.BackgroundImage = Resources.Print;
            btnSave.Enabled = true;
            EnableBtnSaveAsNew();

            canGoNext = true;
        }

        /// <summary>
        /// Save as New is offered only when the claim already has an id, meaning it was loaded or
        /// saved before.
        /// </summary>
        private void EnableBtnSaveAsNew()
        {
            btnSaveAsNew.Enabled = ClaimEntry.gstrEditClaimID != "";
        }

        private void BtnExit_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = _claimWasSaved ? DialogResult.OK : DialogResult.Cancel;
                Close();
            }
            catch (Exception ex)
            {
                LogEntry.MessageBoxWithError(ex);
            }
        }

        /// <summary>
        /// Resets the shared claim, moves to the Providers page, applies version changes and clears
        /// the existing page controls, then creates and fills the Providers control. The final
        /// Refresh redraws the arrows and the Home icon for the new claim type.
        /// </summary>
        private void NewClaim()
        {
            ClaimEntry.NewClaim();
            tabControlMain.SelectedIndex = 1;
            SetVersionChanges();
            ClearTabs();
            FillTabs();
            Text = "New " + ClaimEntry.ClaimType + " Claim";
            EnableControls();

            tabControlMain.Refresh();
        }

        /// <summary>
        /// Owner-draws every tab. The Navigation tab is split into a left and a right half, each
        /// with an arrow image and a border; for example a 160-pixel-wide tab gives two 80-pixel
        /// halves. Every other tab is filled with its configured colour, or with system colours
        /// when tab colours are off. Its text is centred, in a larger bold font when the tab is
        /// selected.
        /// </summary>
        private void TabControlMain_DrawItem(object sender, DrawItemEventArgs e)
        {
            Graphics graph = e.Graphics;

            Brush bgBrush;
            Brush foreBrush;

            TabPage page = tabControlMain.TabPages[e.Index];
            Rectangle r = tabControlMain.GetTabRect(e.Index);

            if (page == tabNavigation)
            {
                // These rectangles are stored in fields because hit-testing and the hover borders
                // in the mouse handlers depend on where the halves were last drawn.
                _leftButtonRect = new Rectangle(r.X, r.Y, r.Width/2, r.Height);
                using (var borderPen = new Pen(SystemColors.ActiveBorder, 2))
                {
                    graph.DrawImage(canGoBack ? Resources.arrow_left : Resources.arrow_left_inactive, _leftButtonRect);
                    graph.DrawRectangle(borderPen, _leftButtonRect);
                    _rightButtonRect = new Rectangle(r.X + r.Width/2, r.Y, r.Width/2, r.Height);
                    graph.DrawImage(canGoNext ? Resources.arrow_right : Resources.arrow_right_inactive, _rightButtonRect);
                    graph.DrawRectangle(borderPen, _rightButtonRect);
                }
            }
            else
            {
                if (ClaimEntrySettings.UseTabColors)
                {
                    if (page == profTabProviders)
                    {
                        bgBrush = new SolidBrush(ClaimEntrySettings.ProvidersMainColor);
                    }
                    else if (page == profTabPatient)
                    {
                        bgBrush = new SolidBrush(ClaimEntrySettings.PatientMainColor);
                    }
                    else if (page == profTabClaimInfo)
                    {
                        bgBrush = new SolidBrush(ClaimEntrySettings.ClaimMainColor);
                    }
                    else if (page == profTabCOB)
                    {
                        bgBrush = new SolidBrush(ClaimEntrySettings.COBMainColor);
                    }
                    else
                    {
                        // Home gets its own colour; every other page, which here can only be
                        // Service Lines, uses the lines colour.
                        bgBrush = page == tabHome ? new SolidBrush(ClaimEntrySettings.HomeColor) : new SolidBrush(ClaimEntrySettings.LinesMainColor);
                    }
                    foreBrush = new SolidBrush(ClaimEntrySettings.FontColor);
                }
                else
                {
                    if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                    {
                        foreBrush = new SolidBrush(Color.MidnightBlue);
                        bgBrush = SystemBrushes.Control;
                    }
                    else
                    {
                        foreBrush = new SolidBrush(e.ForeColor);
                        bgBrush = SystemBrushes.ControlLight;
                    }
                }

                graph.FillRectangle(bgBrush, r);
                if (ClaimEntrySettings.UseTabColors)
                {
                    bgBrush.Dispose();
                }

                Font drawFont;
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                {
                    drawFont = new Font("Microsoft Sans Serif", 16, FontStyle.Bold, GraphicsUnit.Pixel);
                }
                else
                {
                    drawFont = new Font("Microsoft Sans Serif", 12, FontStyle.Bold, GraphicsUnit.Pixel);
                }

                var sf = new StringFormat {Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center};
                graph.DrawString(page.Text, drawFont, foreBrush, r, new StringFormat(sf));
                drawFont.Dispose();
                foreBrush.Dispose();

                // Draws an icon at the control's top-left corner, where the first tab, Home, sits.
                // It shows a doctor for Professional, a dentist for Dental and a hospital for any
                // other type.
                if (page == tabHome)
                {
                    Image img;
                    if (ClaimEntry.ClaimType == ClaimTypes.Professional)
                    {
                        img = Resources.medical_doctor;
                    }
                    else img = ClaimEntry.ClaimType == ClaimTypes.Dental ? Resources.Dentist : Resources.hospital2;

                    graph.DrawImage(img, new Rectangle(3, 3, 36, 36));
                }
            }
        }

        /// <summary>
        /// A page may be left unless its first control is an IClaimControl whose CanCloseControl
        /// returns false.
        /// </summary>
        private bool CanMove(TabPage tabPage)
        {
            if (!(tabPage.Controls[0] is IClaimControl))
            {
                return true;
            }
            var ctrlFirstOnPage = tabPage.Controls[0] as IClaimControl;
            return ctrlFirstOnPage == null || ctrlFirstOnPage.CanCloseControl();
        }

        /// <summary>
        /// Handles the next arrow and Alt+Right. Nothing happens when no claim is loaded, when
        /// Service Lines (index TabCount - 2, which is 5 of 7) is already selected, or when the
        /// current page refuses to close. If the page control implements IMovableControl, it can
        /// take the step internally by returning true; otherwise the next tab is selected.
        /// </summary>
        private void MoveNext()
        {
            if (ClaimEntry.ItemClaim == null)
            {
                return;
            }

            int tabIndex = tabControlMain.SelectedIndex;

            if (tabIndex == tabControlMain.TabCount - 2)
            {
                return;
            }

            if (!CanMove(tabControlMain.SelectedTab))
            {
                return;
            }

            if (tabIndex >= 0)
            {
                canGoBack = true;
            }
            if (tabIndex == 0)
            {
                tabControlMain.Refresh();
            }

            // Tab indices run 0 Home, 1 Providers, 2 Patient, 3 Claim Information, 4 COB, 5
            // Service Lines, 6 Navigation. From 3 the step jumps to 5, so the arrows pass over
            // COB, which is reached only by clicking its tab.
            int nextTabIndex = tabIndex == 3 ? 5 : tabIndex + 1;

            TabPage t = tabControlMain.SelectedTab;
            if (t.Controls.Count == 0 || !(t.Controls[0] is IMovableControl))
            {
                tabControlMain.SelectTab(nextTabIndex);
            }
            else
            {
                var movableControl = t.Controls[0] as IMovableControl;
                if (movableControl == null || !movableControl.MoveNext())
                {
                    tabControlMain.SelectTab(nextTabIndex);

                }
            }
        }

        /// <summary>
        /// Mirror of MoveNext for the back arrow and Alt+Left. Index 5 steps back to 3. When the
        /// current page cannot step back itself, the previous tab is selected and its movable
        /// control is told to show its last part with MoveLast.
        /// </summary>
        private void MoveBack()
        {
            if (ClaimEntry.ItemClaim == null)
            {
                return;
            }

            int tabIndex = tabControlMain.SelectedIndex;

            if (tabIndex == 0)
            {
                return;
            }

            int prevTabIndex = tabIndex == 5 ? 3 : tabIndex - 1;

            TabPage t = tabControlMain.SelectedTab;
            if (t.Controls.Count == 0 || !(t.Controls[0] is IMovableControl))
            {
                tabControlMain.SelectTab(prevTabIndex);
                var movableControl = tabControlMain.SelectedTab.Controls[0] as IMovableControl;
                if (movableControl != null)
                {
                    movableControl.MoveLast();
                }
            }
            else
            {
                var movableControl = t.Controls[0] as IMovableControl;
                if (movableControl == null || !movableControl.MoveBack())
                {
                    tabControlMain.SelectTab(prevTabIndex);
                    movableControl = tabControlMain.SelectedTab.Controls[0] as IMovableControl;
                    if (movableControl != null)
                    {
                        movableControl.MoveLast();
                    }
                }
            }
        }

        /// <summary>
        /// Fills the newly selected page only if it already has a control; on a first visit the
        /// control was added in Selecting just before this event.
        /// </summary>
        private void TabControlMain_Selected(object sender, TabControlEventArgs e)
        {
            if (e.TabPage.Controls.Count == 0)
            {
                return;
            }

            FillTab();
        }

        /// <summary>
        /// Makes the current page's control visible, applies the tab colour mode to any tab control
        /// nested in it, and asks it to load its values from the shared claim. Home and non-claim
        /// controls are left alone apart from visibility.
        /// </summary>
        private void FillTab()
        {
            TabPage curTab = tabControlMain.SelectedTab;
            if (curTab == tabHome)
            {
                return;
            }

            if (!curTab.Controls[0].Visible)
            {
                curTab.Controls[0].Visible = true;
            }
            if (!(curTab.Controls[0] is IClaimControl))
            {
                return;
            }
            var cntrlClaimInfo = curTab.Controls[0] as IClaimControl;
            if (cntrlClaimInfo == null)
            {
                return;
            }
            SetTabColor(curTab.Controls[0]);
            cntrlClaimInfo.FillControl();
            EntryCtrlUtil.SetFocus(curTab.Controls[0]);
        }

        /// <summary>
        /// Only the first TabControl directly inside the page control is changed, and Refresh is
        /// called only when its draw mode actually changes, which avoids redrawing on every tab
        /// switch.
        /// </summary>
        private void SetTabColor(Control control)
        {
            TabDrawMode tabDraw = ClaimEntrySettings.UseTabColors ? TabDrawMode.OwnerDrawFixed : TabDrawMode.Normal;

            foreach (Control ctrl in control.Controls)
            {
                var tabCntrl = ctrl as TabControl;
                if (tabCntrl != null)
                {
                    if (tabCntrl.DrawMode != tabDraw)
                    {
                        tabCntrl.DrawMode = tabDraw;
                        tabCntrl.Refresh();
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Guards every tab change and creates page controls on demand. With no claim loaded only
        /// Home can be selected. The Navigation tab can never be selected, because it acts as two
        /// buttons. Leaving a page whose control refuses CanCloseControl cancels the change, except
        /// when going to Home.
        /// </summary>
        private void TabControlMain_Selecting(object sender, TabControlCancelEventArgs e)
        {
            var selectingTab = e.TabPage;
            if (selectingTab != tabHome && ClaimEntry.ItemClaim == null)
            {
                e.Cancel = true;
                canGoBack = canGoNext = false;
            }
            else if (selectingTab == tabNavigation)
            {
                e.Cancel = true;
            }
            else if (previousTab != null && selectingTab != tabHome && previousTab != selectingTab &&
                     !CanMove(previousTab))
            {
                e.Cancel = true;

            }
            else
            {
                if (selectingTab == tabHome)
                {
                    previousTab = null;
                }
                // For example, selecting index 5 gives canGoBack true and canGoNext false, since 5
                // is not below TabCount - 2.
                canGoBack = e.TabPageIndex > 0 && ClaimEntry.ItemClaim != null;
                g.DrawImage(canGoBack ? Resources.arrow_left : Resources.arrow_left_inactive, _leftButtonRect);
                canGoNext = (e.TabPageIndex < tabControlMain.TabCount - 2) && ClaimEntry.ItemClaim != null;
                g.DrawImage(canGoNext ? Resources.arrow_right : Resources.arrow_right_inactive, _rightButtonRect);
                // Pages already created keep their control and state; only the first visit creates
                // one.
                if (selectingTab.Controls.Count > 0)
                {
                    return;
                }

                if (selectingTab == profTabPatient)
                {
                    _cntrlSubscriber = new CntrlSubscriberPatient();
                    SetControlOnTab(_cntrlSubscriber, profTabPatient);
                }
                else if (selectingTab == profTabCOB)
                {
                    _cntrlOtherInsured = new CntrlOtherInsured();
                    SetControlOnTab(_cntrlOtherInsured, profTabCOB);
                }
                else if (selectingTab == profTabClaimInfo)
                {
                    // The claim-information and service-line controls depend on the claim type.
                    // Pages built earlier are not rebuilt here when NewClaim switches the type.
                    switch (ClaimEntry.ClaimType)
                    {
                        case ClaimTypes.Professional:
                            _cntrlProfessionalClaim = new CntrlProfessionalClaim();
                            SetControlOnTab(_cntrlProfessionalClaim, profTabClaimInfo);
                            break;
                        case ClaimTypes.Institutional:
                            _cntrlInstitutionalClaim = new CntrlInstitutionalClaim();
                            SetControlOnTab(_cntrlInstitutionalClaim, profTabClaimInfo);
                            break;
                        case ClaimTypes.Dental:
                            _cntrlDentalClaim = new CntrlDentalClaim();
                            SetControlOnTab(_cntrlDentalClaim, profTabClaimInfo);
                            break;
                    }
                }
                else if (selectingTab == profTabLines)
                {
                    switch (ClaimEntry.ClaimType)
                    {
                        case ClaimTypes.Professional:
                            _cntrlProfessionalLines = new CntrlProfessionalLines();
                            SetControlOnTab(_cntrlProfessionalLines, profTabLines);
                            SetEntities(_cntrlProfessionalLines);
                            break;
                        case ClaimTypes.Institutional:
                            _cntrlInstitutionalLines = new CntrlInstitutionalLines();
                            SetControlOnTab(_cntrlInstitutionalLines, profTabLines);
                            SetEntities(_cntrlInstitutionalLines);
                            break;
                        case ClaimTypes.Dental:
                            _cntrlDentalLines = new CntrlDentalLines();
                            SetControlOnTab(_cntrlDentalLines, profTabLines);
                            SetEntities(_cntrlDentalLines);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// A failure in the view callback is shown as an error box instead of escaping the click
        /// handler.
        /// </summary>
        private void ViewClaim()
        {
            try
            {
                _viewClaimDelegate?.Invoke(ClaimEntry.ItemClaim);
            }
            catch (Exception ex)
            {
                LogEntry.MessageBoxWithError(ex);
            }
        }

        #endregion

        #region Save

        private void BtnSave_Click(object sender, EventArgs e)
        {
            SaveClaim();
        }

        /// <summary>
        /// Clearing the id before saving makes the save callback treat the claim as a new one, and
        /// it can hand back a fresh id through the ref parameter.
        /// </summary>
        private void BtnSaveAsNew_Click(object sender, EventArgs e)
        {
            ClaimEntry.gstrEditClaimID = "";
            SaveClaim();
        }

        /// <summary>
        /// Validates only the page currently shown, through its CanCloseControl; Home or a page
        /// without a claim control passes.
        /// </summary>
        private bool CanSaveClaim()
        {
            if (tabControlMain.SelectedTab == null)
            {
                return true;
            }
            if (!(tabControlMain.SelectedTab.Controls[0] is IClaimControl))
            {
                return true;
            }
            var ctrlClaimInfo = tabControlMain.SelectedTab.Controls[0] as IClaimControl;
            return ctrlClaimInfo == null || ctrlClaimInfo.CanCloseControl();
        }

        /// <summary>
        /// Runs four steps in order and stops at the first failure. First the current page must
        /// validate. Then the total must agree with the lines. Next ClaimEntry.Save_Manual_Claim
        /// must succeed, and finally the optional callback stores the claim. Exceptions from any
        /// step are reported in a message box.
        /// </summary>
        private void SaveClaim()
        {
            try
            {
                if (!CanSaveClaim())
                {
                    return;
                }

                if (!CanCountTotal())
                {
                    return;
                }

                if (!ClaimEntry.Save_Manual_Claim())
                {
                    return;
                }

                // Resetting this means the next CanCountTotal recomputes the total from the lines
                // again, until a user edits the total by hand.
                ClaimEntry.TotalIsChanged = false;
                if (_saveClaimDelegate != null)
                {
                    string connType = _connectionType;
                    if (string.IsNullOrEmpty(connType))
                    {
                        connType = ClaimEntrySettings.DefaultConnectionType;
                    }
                    if (_saveClaimDelegate(ClaimEntry.ItemClaim, ref ClaimEntry.gstrEditClaimID, connType,
                        ClaimEntrySettings.CheckClaimsOnCompliance, ClaimEntrySettings.SaveClaimsIfWarnings))
                    {
                        Text = "Edit " + ClaimEntry.ClaimType + " Claim : " + ClaimEntry.gstrEditClaimID;


                        _connectionType = connType;
                        // Refreshes the search grid after a successful save. The connection is
                        // closed afterwards only if this method opened it, so a connection the
                        // caller keeps open stays open.
                        if (_dbDataAdapter != null)
                        {
                            bool bCloseConnection = false;
                            DbConnection conn = _dbDataAdapter.SelectCommand.Connection;
                            if (conn.State != ConnectionState.Open)
                            {
                                conn.Open();
                                if (conn.State == ConnectionState.Open)
                                {
                                    bCloseConnection = true;
                                }
                                else
                                {
                                    HIPAAMessageBox.ShowError("Can't open connection");
                                }
                            }
                            _dbDataAdapter.Fill(_dataTable);
                            if (bCloseConnection)
                            {
                                conn.Close();
                            }
                        }
                    }
                    else
                    {
                        return;
                    }
                }

                // Also reached when there is no save callback, as long as Save_Manual_Claim
                // succeeded.
                _claimWasSaved = true;
                EnableBtnSaveAsNew();
            }
            catch (Exception ex)
            {
                LogEntry.MessageBoxWithError(ex);
            }
        }

        /// <summary>
        /// Returns true at once when automatic totals are off. Otherwise the line charges are
        /// summed and formatted with "F", for example 125.5 becomes "125.50". If the total was not
        /// edited by hand, that value is written into the claim and into the claim-information
        /// control for the current type. If it was edited, the control's value must parse and
        /// differ from the sum by less than 0.01, or a warning is shown and saving stops.
        /// </summary>
        private bool CanCountTotal()
        {
            if (!ClaimEntrySettings.CalculateTotal)
            {
                return true;
            }

            float fTotalCount = ClaimEntry.CountTotalInLines();
            string strTotalCount = fTotalCount.ToString("F");
            if (!ClaimEntry.TotalIsChanged)
            {
                ClaimEntry.ItemClaim.Iconv(strTotalCount, "MR2", new[] {111});

                switch (ClaimEntry.ClaimType)
                {
                    case ClaimTypes.Professional:
                        if (_cntrlProfessionalClaim != null)
                        {
                            _cntrlProfessionalClaim.TotalCount = strTotalCount;
                        }
                        break;
                    case ClaimTypes.Institutional:
                        if (_cntrlInstitutionalClaim != null)
                        {
                            _cntrlInstitutionalClaim.TotalCount = strTotalCount;
                        }
                        break;
                    case ClaimTypes.Dental:
                        if (_cntrlDentalClaim != null)
                        {
                            _cntrlDentalClaim.TotalCount = strTotalCount;
                        }
                        break;
                }

            }
            else
            {
                string strClaimTotal = "";
                switch (ClaimEntry.ClaimType)
                {
                    case ClaimTypes.Professional:
                        if (_cntrlProfessionalClaim != null)
                        {
                            strClaimTotal = _cntrlProfessionalClaim.TotalCount;
                        }
                        break;
                    case ClaimTypes.Institutional:
                        if (_cntrlInstitutionalClaim != null)
                        {
                            strClaimTotal = _cntrlInstitutionalClaim.TotalCount;
                        }
                        break;
                    case ClaimTypes.Dental:
                        if (_cntrlDentalClaim != null)
                        {
                            strClaimTotal = _cntrlDentalClaim.TotalCount;
                        }
                        break;
                }
                float fClaimTotal;
                // If the claim-information page was never opened, strClaimTotal stays empty, the
                // parse fails and the warning is shown. A difference of 100.00 against 100.004
                // passes, while 100.00 against 100.50 fails.
                if (!float.TryParse(strClaimTotal, out fClaimTotal) || Math.Abs(fClaimTotal - fTotalCount) >= 0.01)
                {
                    HIPAAMessageBox.ShowWarning("Total Charges doesn't match Charges in lines");
                    return false;
                }

            }
            return true;
        }
        #endregion

        #region Mouse Events

        /// <summary>
        /// Only left clicks count; a click inside an arrow half moves only when that arrow is
        /// currently active.
        /// </summary>
        private void TabControlMain_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            if (_rightButtonRect.Contains(e.Location))
            {
                if (canGoNext)
                {
                    MoveNext();
                }
            }
            else if (_leftButtonRect.Contains(e.Location))
            {
                if (canGoBack)
                {
                    MoveBack();
                }
            }
        }

        /// <summary>
        /// Gives the hovered arrow a highlight border and redraws the other half with the normal
        /// border, so only one half is highlighted at a time. Nothing is drawn while no claim is
        /// loaded.
        /// </summary>
        private void TabControlMain_MouseMove(object sender, MouseEventArgs e)
        {
            if (ClaimEntry.ItemClaim == null)
            {
                return;
            }

            using (var highlightPen = new Pen(SystemBrushes.Highlight, 2))
            using (var borderPen = new Pen(SystemBrushes.ActiveBorder, 2))
            {
                if (_rightButtonRect.Contains(e.Location))
                {
                    g.DrawRectangle(highlightPen, _rightButtonRect);
                    g.DrawRectangle(borderPen, _leftButtonRect);
                }
                else if (_leftButtonRect.Contains(e.Location))
                {
                    g.DrawRectangle(highlightPen, _leftButtonRect);
                    g.DrawRectangle(borderPen, _rightButtonRect);
                }
                else
                {
                    g.DrawRectangle(borderPen, _rightButtonRect);
                    g.DrawRectangle(borderPen, _leftButtonRect);
                }
            }

        }

        #endregion

        #region DB

        /// <summary>
        /// Unbinding the grid also makes the Load handler show the Home panel if the form is loaded
        /// again.
        /// </summary>
        private void BtnBackHome_Click(object sender, EventArgs e)
        {
            dgvClaims.DataSource = null;
            panelDB.Visible = false;
            panelHome.Visible = true;
        }

        /// <summary>
        /// Uses the first cell of the first selected row as the claim id and loads that claim
        /// through the callback. If the cell is empty, ToString throws and the error is shown by
        /// the catch block.
        /// </summary>
        private void DgvClaims_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (dgvClaims.SelectedRows.Count == 0)
                {
                    return;
                }
                string strID = dgvClaims.SelectedRows[0].Cells[0].Value.ToString();
                if (_getClaimDelegate != null)
                {
                    SetClaimFromDB(_getClaimDelegate(strID, _connectionType), strID, _connectionType);
                }
            }
            catch (Exception ex)
            {
                LogEntry.MessageBoxWithError(ex);
            }
        }

        /// <summary>
        /// Called by the SearchInDB handler or before showing the form. The adapter, table, loader
        /// callback and connection type are kept so that a double-click can load a row and
        /// SaveClaim can refill the grid afterwards.
        /// </summary>
        public void SetDataTable(DbDataAdapter dataAdapter, DataTable dtClaims, string connectionType,
            GetClaimDelegate getClaimDelegate)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                _dataTable = dtClaims;
                _dbDataAdapter = dataAdapter;
                _getClaimDelegate = getClaimDelegate;
                _connectionType = connectionType;
                dgvClaims.DataSource = _dataTable;
                panelDB.Visible = true;
                panelHome.Visible = false;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        public event EventHandler SearchInDB;

        private void InvokeSearchInDB(EventArgs e)
        {
            SearchInDB?.Invoke(this, e);
        }

        #endregion

        private void ShowCodesets()
        {
            try
            {
                using (var formDictionaries = new FrmDictionaries())
                {
                    formDictionaries.ShowDialog(this);
                }
                SetVersionChanges();
            }
            catch (Exception ex)
            {
                LogEntry.MessageBoxWithError(ex);
            }
        }

        private void ShowSetup()
        {
            try
            {
                using (var frmSetup = new FrmClaimEntrySetup())
                {
                    frmSetup.ShowDialog();
                }
                tabControlMain.Refresh();
                if (tabControlMain.SelectedTab.Controls.Count > 0)
                {
                    SetTabColor(tabControlMain.SelectedTab.Controls[0]);
                }
            }
            catch (Exception ex)
            {
                LogEntry.MessageBoxWithError(ex);
            }

        }

        /// <summary>
        /// Keeps the claim being edited across the search: whatever the SearchInDB handlers do to
        /// the shared static claim, the reference held before the call is put back.
        /// </summary>
        private void SearchInDb()
        {
            try
            {
                var savedClaim = ClaimEntry.ItemClaim;
                InvokeSearchInDB(EventArgs.Empty);
                ClaimEntry.ItemClaim = savedClaim;
            }
            catch (Exception ex)
            {
                LogEntry.MessageBoxWithError(ex);
            }
            
        }

        private void BtnSearchInDb_Click(object sender, EventArgs e)
        {
            SearchInDb();
        }

        private void BtnHomeSearchDB_Click(object sender, EventArgs e)
        {
            SearchInDb();
        }

        private void BtnNewClaim_Click(object sender, EventArgs e)
        {
            NewClaim();
        }

        private void BtnHomeNewClaim_Click(object sender, EventArgs e)
        {
            NewClaim();
        }

        private void BtnViewClaim_Click(object sender, EventArgs e)
        {
            ViewClaim();
        }

        private void BtnHomeViewClaim_Click(object sender, EventArgs e)
        {
            ViewClaim();
        }

        private void BtnCodesets_Click(object sender, EventArgs e)
        {
            ShowCodesets();
        }

        private void BtnHomeCodesets_Click(object sender, EventArgs e)
        {
            ShowCodesets();
        }

        private void BtnSetup_Click(object sender, EventArgs e)
        {
            ShowSetup();
        }

        private void BtnHomeSetup_Click(object sender, EventArgs e)
        {
            ShowSetup();
        }

        /// <summary>
        /// Last claim page deselected, excluding Home and Navigation; reset to null whenever Home
        /// is selected, so leaving Home is never checked against an older page.
        /// </summary>
        private TabPage previousTab;
        private void TabControlMain_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            if (e.TabPage != tabNavigation && e.TabPage != tabHome)
            {
                previousTab = e.TabPage;
            }
        }

        /// <summary>
        /// KeyPreview is on, so these Alt+arrow shortcuts reach the form even while a field on a
        /// page has focus.
        /// </summary>
        private void FrmClaimEntry_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Alt)
            {
                if (e.KeyCode == Keys.Left)
                {
                    MoveBack();
                }
                else if (e.KeyCode == Keys.Right)
                {
                    MoveNext();
                }
            }

        }

        private void BtnHelp_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }

        private void FrmClaimEntry_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHelp();
        }

        private void ShowHelp()
        {
            try
            {
                // Both the Help button and the F1 HelpRequested event open this same topic.
                HelpBase.ShowHelp(this, "introduction4.htm");
            }
            catch (Exception ex)
            {
                LogEntry.MessageBoxWithError(ex);
            }
        }

        /// <summary>
        /// Before the form closes, every autocomplete control anywhere in the control tree gets a
        /// chance to run its closing actions.
        /// </summary>
        private void FrmClaimEntry_FormClosing(object sender, FormClosingEventArgs e)
        {
            CheckClose(this);
        }

        /// <summary>
        /// Walks the tree depth-first: it calls the hook on each child and then recurses into that
        /// child's own controls.
        /// </summary>
        private void CheckClose(Control control)
        {
            foreach (Control ctrl in control.Controls)
            {
                var auto = ctrl as IAutocompleteCtrl;
                auto?.ActionsBeforeCloseMainForm();

                if (ctrl.Controls.Count > 0)
                {
                    CheckClose(ctrl);
                }
            }
        }

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Tab pages are added in the order Home, Providers, Patient, Claim Information, COB,
        /// Service Lines, Navigation. That order gives the indices 0 to 6 that MoveNext, MoveBack
        /// and the Selecting handler rely on. The tab control is owner-drawn with its tabs on the
        /// left, and the grid panel starts hidden behind the Home panel.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new ComponentResourceManager(typeof(FrmClaimEntry));
            profTabProviders = new TabPage();
            profTabPatient = new TabPage();
            btnSave = new Button();
            profTabClaimInfo = new TabPage();
            profTabCOB = new TabPage();
            profTabLines = new TabPage();
            btnHelp = new Button();
            btnExit = new Button();
            btnViewClaim = new Button();
            tabControlMain = new TabControl();
            tabHome = new TabPage();
            panelHome = new Panel();
            btnHomeSetup = new Button();
            btnHomeNewClaim = new Button();
            btnHomeViewClaim = new Button();
            btnHomeCodesets = new Button();
            btnHomeSearchDB = new Button();
            panelDB = new Panel();
            btnBackHome = new Button();
            dgvClaims = new DataGridView();
            tabNavigation = new TabPage();
            imageList1 = new ImageList(components);
            btnNewClaim = new Button();
            btnSetup = new Button();
            btnSearchInDb = new Button();
            btnCodesets = new Button();
            toolTipButtons = new ToolTip(components);
            btnSaveAsNew = new Button();
            tabControlMain.SuspendLayout();
            tabHome.SuspendLayout();
            panelHome.SuspendLayout();
            panelDB.SuspendLayout();
            ((ISupportInitialize)dgvClaims).BeginInit();
            SuspendLayout();
            // 
            // profTabProviders
            // 
            profTabProviders.BorderStyle = BorderStyle.FixedSingle;
            profTabProviders.Font = new Font("Microsoft Sans Serif", 8.25F);
            profTabProviders.ForeColor = SystemColors.ControlText;
            profTabProviders.Location = new Point(164, 4);
            profTabProviders.Name = "profTabProviders";
            profTabProviders.Size = new Size(839, 514);
            profTabProviders.TabIndex = 0;
            profTabProviders.Text = "Providers";
            // 
            // profTabPatient
            // 
            profTabPatient.BorderStyle = BorderStyle.FixedSingle;
            profTabPatient.Font = new Font("Microsoft Sans Serif", 8.25F);
            profTabPatient.ForeColor = SystemColors.ControlText;
            profTabPatient.Location = new Point(164, 4);
            profTabPatient.Name = "profTabPatient";
            profTabPatient.Size = new Size(839, 514);
            profTabPatient.TabIndex = 1;
            profTabPatient.Text = "Patient";
            // 
            // btnSave
            // 
            btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnSave.BackColor = SystemColors.Control;
            btnSave.Cursor = Cursors.Default;
            btnSave.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            btnSave.ForeColor = SystemColors.ControlText;
            btnSave.Location = new Point(838, 538);
            btnSave.Name = "btnSave";
            btnSave.RightToLeft = RightToLeft.No;
            btnSave.Size = new Size(99, 41);
            btnSave.TabIndex = 10;
            btnSave.Text = "&Save Claim";
            btnSave.TextImageRelation = TextImageRelation.ImageAboveText;
            btnSave.UseVisualStyleBackColor = false;
            btnSave.Click += BtnSave_Click;
            // 
            // profTabClaimInfo
            // 
            profTabClaimInfo.BorderStyle = BorderStyle.FixedSingle;
            profTabClaimInfo.Font = new Font("Microsoft Sans Serif", 8.25F);
            profTabClaimInfo.ForeColor = SystemColors.ControlText;
            profTabClaimInfo.Location = new Point(164, 4);
            profTabClaimInfo.Name = "profTabClaimInfo";
            profTabClaimInfo.Size = new Size(839, 514);
            profTabClaimInfo.TabIndex = 2;
            profTabClaimInfo.Text = "Claim Information";
            // 
            // profTabCOB
            // 
            profTabCOB.BorderStyle = BorderStyle.FixedSingle;
            profTabCOB.Font = new Font("Microsoft Sans Serif", 8.25F);
            profTabCOB.ForeColor = SystemColors.ControlText;
            profTabCOB.Location = new Point(164, 4);
            profTabCOB.Name = "profTabCOB";
            profTabCOB.Size = new Size(839, 514);
            profTabCOB.TabIndex = 3;
            profTabCOB.Text = "COB";
            // 
            // profTabLines
            // 
            profTabLines.BorderStyle = BorderStyle.FixedSingle;
            profTabLines.Font = new Font("Microsoft Sans Serif", 8.25F);
            profTabLines.ForeColor = SystemColors.ControlText;
            profTabLines.Location = new Point(164, 4);
            profTabLines.Name = "profTabLines";
            profTabLines.Size = new Size(839, 514);
            profTabLines.TabIndex = 4;
            profTabLines.Text = "Service Lines";
            // 
            // btnHelp
            // 
            btnHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnHelp.BackColor = SystemColors.Control;
            btnHelp.Cursor = Cursors.Default;
            btnHelp.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            btnHelp.ForeColor = SystemColors.ControlText;
            btnHelp.Location = new Point(490, 538);
            btnHelp.Name = "btnHelp";
            btnHelp.RightToLeft = RightToLeft.No;
            btnHelp.Size = new Size(73, 41);
            btnHelp.TabIndex = 16;
            btnHelp.Text = "Help";
            btnHelp.TextImageRelation = TextImageRelation.ImageAboveText;
            btnHelp.UseVisualStyleBackColor = false;
            btnHelp.Click += BtnHelp_Click;
            // 
            // btnExit
            // 
            btnExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnExit.BackColor = SystemColors.Control;
            btnExit.Cursor = Cursors.Default;
            btnExit.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            btnExit.ForeColor = SystemColors.ControlText;
            btnExit.Location = new Point(955, 538);
            btnExit.Name = "btnExit";
            btnExit.RightToLeft = RightToLeft.No;
            btnExit.Size = new Size(57, 41);
            btnExit.TabIndex = 9;
            btnExit.Text = "&Exit";
            btnExit.TextImageRelation = TextImageRelation.ImageAboveText;
            btnExit.UseVisualStyleBackColor = false;
            btnExit.Click += BtnExit_Click;
            // 
            // btnViewClaim
            // 
            btnViewClaim.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnViewClaim.BackColor = SystemColors.Control;
            btnViewClaim.Cursor = Cursors.Default;
            btnViewClaim.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            btnViewClaim.ForeColor = SystemColors.ControlText;
            btnViewClaim.Location = new Point(569, 538);
            btnViewClaim.Name = "btnViewClaim";
            btnViewClaim.RightToLeft = RightToLeft.No;
            btnViewClaim.Size = new Size(97, 41);
            btnViewClaim.TabIndex = 15;
            btnViewClaim.Text = "View Claim";
            btnViewClaim.TextImageRelation = TextImageRelation.ImageAboveText;
            btnViewClaim.UseVisualStyleBackColor = false;
            btnViewClaim.Click += BtnViewClaim_Click;
            // 
            // tabControlMain
            // 
            tabControlMain.Alignment = TabAlignment.Left;
            tabControlMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabControlMain.Controls.Add(tabHome);
            tabControlMain.Controls.Add(profTabProviders);
            tabControlMain.Controls.Add(profTabPatient);
            tabControlMain.Controls.Add(profTabClaimInfo);
            tabControlMain.Controls.Add(profTabCOB);
            tabControlMain.Controls.Add(profTabLines);
            tabControlMain.Controls.Add(tabNavigation);
            tabControlMain.DrawMode = TabDrawMode.OwnerDrawFixed;
            tabControlMain.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)), true);
            tabControlMain.ForeColor = Color.Red;
            tabControlMain.ImageList = imageList1;
            tabControlMain.ItemSize = new Size(40, 160);
            tabControlMain.Location = new Point(9, 1);
            tabControlMain.Margin = new Padding(0);
            tabControlMain.Multiline = true;
            tabControlMain.Name = "tabControlMain";
            tabControlMain.SelectedIndex = 0;
            tabControlMain.Size = new Size(1007, 522);
            tabControlMain.SizeMode = TabSizeMode.Fixed;
            tabControlMain.TabIndex = 11;
            tabControlMain.DrawItem += TabControlMain_DrawItem;
            tabControlMain.Selecting += TabControlMain_Selecting;
            tabControlMain.Selected += TabControlMain_Selected;
            tabControlMain.Deselecting += TabControlMain_Deselecting;
            tabControlMain.MouseClick += TabControlMain_MouseClick;
            tabControlMain.MouseMove += TabControlMain_MouseMove;
            // 
            // tabHome
            // 
            tabHome.Controls.Add(panelHome);
            tabHome.Controls.Add(panelDB);
            tabHome.ImageIndex = 0;
            tabHome.Location = new Point(164, 4);
            tabHome.Name = "tabHome";
            tabHome.Padding = new Padding(3);
            tabHome.Size = new Size(839, 514);
            tabHome.TabIndex = 5;
            tabHome.Text = "Home";
            tabHome.UseVisualStyleBackColor = true;
            // 
            // panelHome
            // 
            panelHome.BackColor = Color.White;
            panelHome.Controls.Add(btnHomeSetup);
            panelHome.Controls.Add(btnHomeNewClaim);
            panelHome.Controls.Add(btnHomeViewClaim);
            panelHome.Controls.Add(btnHomeCodesets);
            panelHome.Controls.Add(btnHomeSearchDB);
            panelHome.Dock = DockStyle.Fill;
            panelHome.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)), true);
            panelHome.ForeColor = SystemColors.ControlText;
            panelHome.Location = new Point(3, 3);
            panelHome.Name = "panelHome";
            panelHome.Size = new Size(833, 508);
            panelHome.TabIndex = 2;
            // 
            // btnHomeSetup
            // 
            btnHomeSetup.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnHomeSetup.BackColor = Color.White;
            btnHomeSetup.BackgroundImage = Resources.settings_icon_256x256;
            btnHomeSetup.BackgroundImageLayout = ImageLayout.Zoom;
            btnHomeSetup.FlatAppearance.MouseOverBackColor = Color.AliceBlue;
            btnHomeSetup.FlatStyle = FlatStyle.Flat;
            btnHomeSetup.ForeColor = Color.LightGray;
            btnHomeSetup.Location = new Point(612, 285);
            btnHomeSetup.Name = "btnHomeSetup";
            btnHomeSetup.Size = new Size(200, 200);
            btnHomeSetup.TabIndex = 9;
            toolTipButtons.SetToolTip(btnHomeSetup, "Setup");
            btnHomeSetup.UseVisualStyleBackColor = false;
            btnHomeSetup.Click += BtnHomeSetup_Click;
            // 
            // btnHomeNewClaim
            // 
            btnHomeNewClaim.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnHomeNewClaim.BackColor = Color.White;
            btnHomeNewClaim.BackgroundImage = Resources.new_claim;
            btnHomeNewClaim.BackgroundImageLayout = ImageLayout.Zoom;
            btnHomeNewClaim.FlatAppearance.MouseOverBackColor = Color.AliceBlue;
            btnHomeNewClaim.FlatStyle = FlatStyle.Flat;
            btnHomeNewClaim.ForeColor = Color.LightGray;
            btnHomeNewClaim.Location = new Point(22, 285);
            btnHomeNewClaim.Name = "btnHomeNewClaim";
            btnHomeNewClaim.Size = new Size(200, 200);
            btnHomeNewClaim.TabIndex = 8;
            toolTipButtons.SetToolTip(btnHomeNewClaim, "Enter Claim");
            btnHomeNewClaim.UseVisualStyleBackColor = false;
            btnHomeNewClaim.Click += BtnHomeNewClaim_Click;
            // 
            // btnHomeViewClaim
            // 
            btnHomeViewClaim.Anchor = AnchorStyles.None;
            btnHomeViewClaim.BackColor = Color.White;
            btnHomeViewClaim.BackgroundImage = Resources.Print;
            btnHomeViewClaim.BackgroundImageLayout = ImageLayout.Zoom;
            btnHomeViewClaim.FlatAppearance.MouseOverBackColor = Color.AliceBlue;
            btnHomeViewClaim.FlatStyle = FlatStyle.Flat;
            btnHomeViewClaim.ForeColor = Color.LightGray;
            btnHomeViewClaim.Location = new Point(316, 146);
            btnHomeViewClaim.Name = "btnHomeViewClaim";
            btnHomeViewClaim.Size = new Size(200, 200);
            btnHomeViewClaim.TabIndex = 7;
            toolTipButtons.SetToolTip(btnHomeViewClaim, "View Claim Form");
            btnHomeViewClaim.UseVisualStyleBackColor = false;
            btnHomeViewClaim.Click += BtnHomeViewClaim_Click;
            // 
            // btnHomeCodesets
            // 
            btnHomeCodesets.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnHomeCodesets.BackColor = Color.White;
            btnHomeCodesets.BackgroundImage = Resources.Book_icon_1;
            btnHomeCodesets.BackgroundImageLayout = ImageLayout.Zoom;
            btnHomeCodesets.FlatAppearance.MouseOverBackColor = Color.AliceBlue;
            btnHomeCodesets.FlatStyle = FlatStyle.Flat;
            btnHomeCodesets.ForeColor = Color.LightGray;
            btnHomeCodesets.Location = new Point(612, 17);
            btnHomeCodesets.Name = "btnHomeCodesets";
            btnHomeCodesets.Size = new Size(200, 200);
            btnHomeCodesets.TabIndex = 6;
            toolTipButtons.SetToolTip(btnHomeCodesets, "View Codesets");
            btnHomeCodesets.UseVisualStyleBackColor = false;
            btnHomeCodesets.Click += BtnHomeCodesets_Click;
            // 
            // btnHomeSearchDB
            // 
            btnHomeSearchDB.BackColor = Color.White;
            btnHomeSearchDB.BackgroundImage = Resources.database_search;
            btnHomeSearchDB.BackgroundImageLayout = ImageLayout.Zoom;
            btnHomeSearchDB.FlatAppearance.MouseOverBackColor = Color.AliceBlue;
            btnHomeSearchDB.FlatStyle = FlatStyle.Flat;
            btnHomeSearchDB.ForeColor = Color.LightGray;
            btnHomeSearchDB.Location = new Point(22, 17);
            btnHomeSearchDB.Name = "btnHomeSearchDB";
            btnHomeSearchDB.Size = new Size(200, 200);
            btnHomeSearchDB.TabIndex = 5;
            toolTipButtons.SetToolTip(btnHomeSearchDB, "Search in DB");
            btnHomeSearchDB.UseVisualStyleBackColor = false;
            btnHomeSearchDB.Click += BtnHomeSearchDB_Click;
            // 
            // panelDB
            // 
            panelDB.Controls.Add(btnBackHome);
            panelDB.Controls.Add(dgvClaims);
            panelDB.Dock = DockStyle.Fill;
            panelDB.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)), true);
            panelDB.ForeColor = SystemColors.ControlText;
            panelDB.Location = new Point(3, 3);
            panelDB.Name = "panelDB";
            panelDB.Size = new Size(833, 508);
            panelDB.TabIndex = 2;
            panelDB.Visible = false;
            // 
            // btnBackHome
            // 
            btnBackHome.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)), true);
            btnBackHome.Location = new Point(3, 468);
            btnBackHome.Name = "btnBackHome";
            btnBackHome.Size = new Size(167, 37);
            btnBackHome.TabIndex = 1;
            btnBackHome.Text = "Back to Home Screen";
            btnBackHome.UseVisualStyleBackColor = true;
            btnBackHome.Click += BtnBackHome_Click;
            // 
            // dgvClaims
            // 
            dgvClaims.AllowUserToAddRows = false;
            dgvClaims.AllowUserToDeleteRows = false;
            dgvClaims.AllowUserToOrderColumns = true;
            dgvClaims.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvClaims.Location = new Point(4, 5);
            dgvClaims.Name = "dgvClaims";
            dgvClaims.ReadOnly = true;
            dgvClaims.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvClaims.Size = new Size(810, 457);
            dgvClaims.TabIndex = 0;
            dgvClaims.DoubleClick += DgvClaims_DoubleClick;
            // 
            // tabNavigation
            // 
            tabNavigation.Location = new Point(164, 4);
            tabNavigation.Name = "tabNavigation";
            tabNavigation.Padding = new Padding(3);
            tabNavigation.Size = new Size(839, 514);
            tabNavigation.TabIndex = 6;
            tabNavigation.Text = "Navigation";
            tabNavigation.UseVisualStyleBackColor = true;
            // 
            // imageList1
            // 
            imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            imageList1.TransparentColor = Color.Transparent;
            imageList1.Images.SetKeyName(0, "Home.jpg");
            // 
            // btnNewClaim
            // 
            btnNewClaim.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnNewClaim.BackColor = SystemColors.Control;
            btnNewClaim.Cursor = Cursors.Default;
            btnNewClaim.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            btnNewClaim.ForeColor = SystemColors.ControlText;
            btnNewClaim.Location = new Point(1, 538);
            btnNewClaim.Name = "btnNewClaim";
            btnNewClaim.RightToLeft = RightToLeft.No;
            btnNewClaim.Size = new Size(113, 41);
            btnNewClaim.TabIndex = 14;
            btnNewClaim.Text = "&New Claim";
            btnNewClaim.TextImageRelation = TextImageRelation.ImageAboveText;
            toolTipButtons.SetToolTip(btnNewClaim, "New Claim (Alt+N)");
            btnNewClaim.UseVisualStyleBackColor = false;
            btnNewClaim.Click += BtnNewClaim_Click;
            // 
            // btnSetup
            // 
            btnSetup.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnSetup.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            btnSetup.Location = new Point(255, 538);
            btnSetup.Name = "btnSetup";
            btnSetup.Size = new Size(116, 41);
            btnSetup.TabIndex = 17;
            btnSetup.Text = "Show Setup Screen";
            btnSetup.UseVisualStyleBackColor = false;
            btnSetup.Click += BtnSetup_Click;
            // 
            // btnSearchInDb
            // 
            btnSearchInDb.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnSearchInDb.BackColor = SystemColors.Control;
            btnSearchInDb.Cursor = Cursors.Default;
            btnSearchInDb.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            btnSearchInDb.ForeColor = SystemColors.ControlText;
            btnSearchInDb.Location = new Point(120, 538);
            btnSearchInDb.Name = "btnSearchInDb";
            btnSearchInDb.RightToLeft = RightToLeft.No;
            btnSearchInDb.Size = new Size(109, 41);
            btnSearchInDb.TabIndex = 18;
            btnSearchInDb.Text = "Search in DB";
            btnSearchInDb.TextImageRelation = TextImageRelation.ImageAboveText;
            btnSearchInDb.UseVisualStyleBackColor = false;
            btnSearchInDb.Click += BtnSearchInDb_Click;
            // 
            // btnCodesets
            // 
            btnCodesets.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnCodesets.BackColor = SystemColors.Control;
            btnCodesets.Cursor = Cursors.Default;
            btnCodesets.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            btnCodesets.ForeColor = SystemColors.ControlText;
            btnCodesets.Location = new Point(375, 538);
            btnCodesets.Name = "btnCodesets";
            btnCodesets.RightToLeft = RightToLeft.No;
            btnCodesets.Size = new Size(109, 41);
            btnCodesets.TabIndex = 19;
            btnCodesets.Text = "Codesets";
            btnCodesets.TextImageRelation = TextImageRelation.ImageAboveText;
            btnCodesets.UseVisualStyleBackColor = false;
            btnCodesets.Click += BtnCodesets_Click;
            // 
            // btnSaveAsNew
            // 
            btnSaveAsNew.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnSaveAsNew.BackColor = SystemColors.Control;
            btnSaveAsNew.Cursor = Cursors.Default;
            btnSaveAsNew.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            btnSaveAsNew.ForeColor = SystemColors.ControlText;
            btnSaveAsNew.Location = new Point(720, 538);
            btnSaveAsNew.Name = "btnSaveAsNew";
            btnSaveAsNew.RightToLeft = RightToLeft.No;
            btnSaveAsNew.Size = new Size(112, 41);
            btnSaveAsNew.TabIndex = 20;
            btnSaveAsNew.Text = "Save as New";
            btnSaveAsNew.TextImageRelation = TextImageRelation.ImageAboveText;
            btnSaveAsNew.UseVisualStyleBackColor = false;
            btnSaveAsNew.Click += BtnSaveAsNew_Click;
            // 
            // FrmClaimEntry
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1016, 582);
            Controls.Add(btnSaveAsNew);
            Controls.Add(btnCodesets);
            Controls.Add(btnSearchInDb);
            Controls.Add(btnSetup);
            Controls.Add(btnSave);
            Controls.Add(btnHelp);
            Controls.Add(btnExit);
            Controls.Add(btnViewClaim);
            Controls.Add(btnNewClaim);
            Controls.Add(tabControlMain);
            KeyPreview = true;
            Name = "FrmClaimEntry";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Professional Claims";
            FormClosing += FrmClaimEntry_FormClosing;
            Load += FrmProfessionalMain_Load;
            HelpRequested += FrmClaimEntry_HelpRequested;
            KeyUp += FrmClaimEntry_KeyUp;
            tabControlMain.ResumeLayout(false);
            tabHome.ResumeLayout(false);
            panelHome.ResumeLayout(false);
            panelDB.ResumeLayout(false);
            ((ISupportInitialize)dgvClaims).EndInit();
            ResumeLayout(false);
        }

        #endregion

    }
}
