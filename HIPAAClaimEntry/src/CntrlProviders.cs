/*
 * Hosts the provider-entry screens of a claim as tabs in one TabControl, building the set of tabs
 * from the claim type and the 5010 flag read from ClaimEntry. Each tab holds one provider user
 * control. A subset of the tabs forms a required sequence that MoveNext, MoveBack and MoveLast
 * step through. SelectedIndexChanged keeps _currentPageNo in step with that sequence, Deselecting
 * lets the control on the tab being left refuse the switch or clear itself, and Selected fills the
 * control that is newly shown. SetVersionChanges rebuilds every tab when the claim type or version
 * has changed since the last build.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using HIPAAClaimEntry.Classes;
using HIPAAClaimEntry.ProviderControls;
using HIPAAUtilities;
using HIPAAUtilities.Database;
// ReSharper disable CollectionNeverQueried.Local
// ReSharper disable FieldCanBeMadeReadOnly.Local
// ReSharper disable SuggestBaseTypeForParameter
// ReSharper disable RedundantNameQualifier
// ReSharper disable PossibleNullReferenceException
// ReSharper disable InconsistentNaming

namespace HIPAAClaimEntry
{
    internal class CntrlProviders : UserControl, IClaimControl, IMovableControl, IAutocompleteCtrl
    {
        /// <summary>
        /// Index into _requiredTabArray of the last required tab selected. Selecting a tab outside
        /// that array leaves this value unchanged.
        /// </summary>
        int _currentPageNo;
        /// <summary>
        /// Always _requiredTabArray.Length - 1, set at the end of AddTabs.
        /// </summary>
        int _lastPageNo;
        /// <summary>
        /// The version and claim type the tabs were built for. SetVersionChanges compares them with
        /// ClaimEntry to decide whether to rebuild.
        /// </summary>
        bool _currentVersion;
        ClaimTypes _currentType;

        /// <summary>
        /// The ordered tabs that the Move methods walk through, a subset of all tabs. For example,
        /// Professional gives Billing, Referring, Rendering and Service Facility.
        /// </summary>
        TabPage[] _requiredTabArray;

        TabPage _tabBillingProvider;
        TabPage _tabPayToProvider;
        TabPage _tabReferringProvider;
        TabPage _tabRenderingProvider;
        TabPage _tabPurchasedServices;
        TabPage _tabServiceFacility;
        TabPage _tabSupervisingProvider;
        TabPage _tabAmbulance;
        TabPage _tabAssistantSurgeon;
        TabPage _tabAttendingProvider;
        TabPage _tabOperatingPhysician;
        TabPage _tabOtherProvider;

        /// <summary>
        /// Every provider control created in the current build. SetEntities uses this list to hand
        /// out the database.
        /// </summary>
        List<Control> _providerControls;

        public TabControl ProviderTabControl;
        private IContainer components = null;

        public CntrlProviders()
        {
            InitializeComponent();

            AddTabs();

        }

        /// <summary>
        /// Reads the current claim type and version, adds the tabs in the order their headers
        /// appear, and sets the required sequence. Layout is suspended while the tabs are added.
        /// </summary>
        void AddTabs()
        {
            // Recorded so SetVersionChanges can later tell whether the tabs are out of date.
            _currentVersion = ClaimEntry.ClaimIs5010;
            _currentType = ClaimEntry.ClaimType;

            // A new list is made on each build, so SetEntities no longer reaches controls from an
            // earlier build.
            _providerControls = new List<Control>();


            ProviderTabControl.SuspendLayout();
            SuspendLayout();

            // Billing and Pay-To tabs are added for every claim type.
            AddTabToControl(out _tabBillingProvider, "Billing Provider");

            AddTabToControl(out _tabPayToProvider, "Pay-To Provider");


            switch (ClaimEntry.ClaimType)
            {
                case ClaimTypes.Professional:
                    AddTabToControl(out _tabReferringProvider, "Referring Provider");

                    AddTabToControl(out _tabRenderingProvider, "Rendering Provider");

                    // Purchased Services appears only on non-5010 professional claims, and
                    // Ambulance only on 5010 ones.
                    if (!ClaimEntry.ClaimIs5010)
                    {
                        AddTabToControl(out _tabPurchasedServices, "Purchased Services");
                    }

                    AddTabToControl(out _tabServiceFacility, "Service Facility");

                    AddTabToControl(out _tabSupervisingProvider, "Supervising Provider");

                    if (ClaimEntry.ClaimIs5010)
                    {
                        AddTabToControl(out _tabAmbulance, "Ambulance");
                    }

                    // SizeMode is Fixed, so ItemSize sets every header to 113 by 30 pixels.
                    ProviderTabControl.ItemSize = new Size(113, 30);

                    _requiredTabArray = new[] { _tabBillingProvider, // 0
                                                _tabReferringProvider, //1
                                                _tabRenderingProvider, //2
                                                _tabServiceFacility}; //3
                    break;
                case ClaimTypes.Institutional:
                    AddTabToControl(out _tabAttendingProvider, "Attending Provider");

                    AddTabToControl(out _tabOperatingPhysician, "Operating Physician");

                    AddTabToControl(out _tabOtherProvider, "Other Provider");

                    // Under 5010, institutional claims also get Rendering and Referring tabs and
                    // narrower 103-pixel headers.
                    if (ClaimEntry.ClaimIs5010)
                    {
                        AddTabToControl(out _tabRenderingProvider, "Rendering Provider");
                    }

                    AddTabToControl(out _tabServiceFacility, "Service Facility");

                    if (ClaimEntry.ClaimIs5010)
                    {
                        AddTabToControl(out _tabReferringProvider, "Referring Provider");

                        ProviderTabControl.ItemSize = new Size(103, 30);
                    }
                    else
                    {
                        ProviderTabControl.ItemSize = new Size(113, 30);
                    }

                    _requiredTabArray = new[] { _tabBillingProvider, // 0
                                                _tabAttendingProvider, //1
                                                _tabOperatingPhysician}; //2
                    break;
                case ClaimTypes.Dental:
                    AddTabToControl(out _tabReferringProvider, "Referring Provider");

                    AddTabToControl(out _tabRenderingProvider, "Rendering Provider");

                    AddTabToControl(out _tabServiceFacility, "Service Facility");

                    if (ClaimEntry.ClaimIs5010)
                    {
                        AddTabToControl(out _tabAssistantSurgeon, "Assistant Surgeon");

                        AddTabToControl(out _tabSupervisingProvider, "Supervising Provider");

                        ProviderTabControl.ItemSize = new Size(113, 30);
                    }
                    else
                    {
                        ProviderTabControl.ItemSize = new Size(128, 30);
                    }


                    // Dental requires only the Billing tab, so _lastPageNo becomes 0 and MoveNext
                    // always returns false.
                    _requiredTabArray = new[] { _tabBillingProvider};
                    break;
                case ClaimTypes.Reporting:
                    AddTabToControl(out _tabAttendingProvider, "Attending Provider");

                    AddTabToControl(out _tabOperatingPhysician, "Operating Physician");

                    AddTabToControl(out _tabOtherProvider, "Other Provider");

                    AddTabToControl(out _tabRenderingProvider, "Rendering Provider");

                    AddTabToControl(out _tabReferringProvider, "Referring Provider");

                    // Reporting also requires only Billing. It sets no ItemSize, so the headers
                    // keep whatever size was last assigned.
                    _requiredTabArray = new[] { _tabBillingProvider };

                    break;
            }

            // For example, the four required Professional tabs give 3.
            _lastPageNo = _requiredTabArray.Length - 1;
            _currentPageNo = 0;

            ProviderTabControl.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// The out parameter stores the new page in the matching field, which _requiredTabArray
        /// depends on.
        /// </summary>
        void AddTabToControl(out TabPage newTab, string text)
        {
            newTab = new TabPage(text);
            FillTabWithProvider(newTab);
            ProviderTabControl.TabPages.Add(newTab);
        }

        void FillTabWithProvider(TabPage tab)
        {
            UserControl ctrl;

            // Picks the control by tab caption, so captions passed to AddTabToControl must match
            // these strings exactly. An unknown caption leaves the tab without a control.
            switch (tab.Text)
            {
                case "Billing Provider":
                    ctrl = new CntrlBillingProvider();
                    break;
                case "Pay-To Provider":
                    // Pre-5010 and 5010 claims use different Pay-To controls.
                    ctrl = !ClaimEntry.ClaimIs5010 ? (UserControl)new CntrlPayToProvider() : new CntrlPayTo();
                    break;
                case "Referring Provider":
                    ctrl = new CntrlReferringProvider();
                    break;
                case "Rendering Provider":
                    ctrl = new CntrlRenderingProvider();
                    break;
                case "Purchased Services":
                    ctrl = new CntrlPurchasedProvider();
                    break;
                case "Service Facility":
                    ctrl = new CntrlFacility();
                    break;
                case "Supervising Provider":
                    ctrl = new CntrlSupervisingProvider();
                    break;
                case "Ambulance":
                    ctrl = new CntrlAmbulance();
                    break;
                case "Assistant Surgeon":
                    ctrl = new CntrlAssitantSurgeon();
                    break;
                case "Attending Provider":
                    ctrl = new CntrlAttendingProvider();
                    break;
                case "Operating Physician":
                    ctrl = new CntrlOperatingPhysician();
                    break;
                case "Other Provider":
                    ctrl = new CntrlOtherProvider();
                    break;
                default:
                    ctrl = null;
                    break;
            }

            if (ctrl == null) return;

            ctrl.Dock = DockStyle.Fill;
            ctrl.Visible = true;
            tab.Controls.Add(ctrl);
            _providerControls.Add(ctrl);

        }

        /// <summary>
        /// Selects the next required tab and returns false when already on the last one. A true
        /// result only means the selection was requested, because Deselecting can cancel it and
        /// leave _currentPageNo as it was.
        /// </summary>
        public bool MoveNext()
        {
            if (_currentPageNo >= _lastPageNo) return false;

            ProviderTabControl.SelectTab(_requiredTabArray[_currentPageNo + 1]);
            return true;
        }

        /// <summary>
        /// Works like MoveNext in the other direction and returns false on the first required tab.
        /// For example, _currentPageNo 2 selects the tab at index 1.
        /// </summary>
        public bool MoveBack()
        {
            if (_currentPageNo <= 0) return false;

            ProviderTabControl.SelectTab(_requiredTabArray[_currentPageNo - 1]);
            return true;
        }

        /// <summary>
        /// Jumps straight to the final required tab. Deselecting on the current tab can still stop
        /// the jump.
        /// </summary>
        public void MoveLast()
        {
            ProviderTabControl.SelectTab(_requiredTabArray[_lastPageNo]);
        }

        /// <summary>
        /// Looks up the selected tab in the required sequence by reference and records its index.
        /// Tabs outside the sequence match nothing.
        /// </summary>
        private void ProviderTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < _requiredTabArray.Length; i++)
            {
                TabPage page = _requiredTabArray[i];
                if (page == ProviderTabControl.SelectedTab)
                {
                    _currentPageNo = i;
                }
            }
        }

        /// <summary>
        /// Runs for the tab being left. If its control cannot close, e.Cancel keeps that tab
        /// selected; otherwise the control is cleared before the switch goes ahead.
        /// </summary>
        private void ProviderTabControl_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            if (e.TabPage == null)
            {
                return;
            }

            if (!(e.TabPage.Controls[0] is IClaimControl))
            {
                return;
            }

            if (!(e.TabPage.Controls[0] is IClaimControl cc))
            {
                return;
            }

            if (cc.CanCloseControl())
            {
                cc.ClearControl();
                e.Cancel = false;
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void ProviderTabControl_Selected(object sender, TabControlEventArgs e)
        {
            FillTabControls();
        }

        /// <summary>
        /// Fills the control on the selected tab and moves focus to that tab. A tab whose first
        /// control is not an IClaimControl is left as it is.
        /// </summary>
        private void FillTabControls()
        {
            if (ProviderTabControl.TabCount == 0)
            {
                return;
            }

            TabPage page = ProviderTabControl.SelectedTab;

            if (!(page.Controls[0] is IClaimControl))
            {
                return;
            }

            if (!(page.Controls[0] is IClaimControl cc))
            {
                return;
            }

            cc.FillControl();
            page.SetFocus();
        }

        /// <summary>
        /// Clears only the control on the selected tab. Other tabs are cleared as they are left,
        /// through Deselecting.
        /// </summary>
        public void ClearControl()
        {
            if (ProviderTabControl.TabCount == 0) return;

            if (!(ProviderTabControl.SelectedTab.Controls[0] is IClaimControl)) return;

            if (!(ProviderTabControl.SelectedTab.Controls[0] is IClaimControl cc)) return;

            cc.ClearControl();
        }

        /// <summary>
        /// The panel can close when it has no tabs, when the selected tab's control is not an
        /// IClaimControl, or when that control allows it.
        /// </summary>
        public bool CanCloseControl()
        {

            if (ProviderTabControl.TabCount == 0) return true;

            TabPage page = ProviderTabControl.SelectedTab;

            if (!(page.Controls[0] is IClaimControl)) return true;

            if (!(page.Controls[0] is IClaimControl cc)) return true;

            if (cc.CanCloseControl()) return true;

            return false;

        }

        /// <summary>
        /// Shows the first tab filled. From another tab, SelectTab(0) raises Selected, which fills
        /// it. When tab 0 is already selected no change event fires, so it is filled directly.
        /// </summary>
        public void FillControl()
        {
            if (ProviderTabControl.TabCount == 0) return;

            if (ProviderTabControl.SelectedIndex != 0)
            {
                ProviderTabControl.SelectTab(0);
            }
            else
            {
                FillTabControls();
            }
        }

        /// <summary>
        /// Does nothing when neither the version nor the type has changed. Otherwise it drops every
        /// page and rebuilds, which creates new provider controls and a new required sequence.
        /// </summary>
        public void SetVersionChanges()
        {
            if (_currentVersion == ClaimEntry.ClaimIs5010 && _currentType == ClaimEntry.ClaimType) return;

            List<TabPage> oldPages = new List<TabPage>();
            foreach (TabPage p in ProviderTabControl.TabPages) oldPages.Add(p);
            ProviderTabControl.TabPages.Clear();
            oldPages.ForEach(p => p.Dispose());
            AddTabs();
        }

        /// <summary>
        /// DrawMode is OwnerDrawFixed, so every header is painted here using the selected and main
        /// provider colours from the settings.
        /// </summary>
        private void ProviderTabControl_DrawItem(object sender, DrawItemEventArgs e)
        {
            ClaimEntryUtils.ColorTabs(ProviderTabControl, e, ClaimEntrySettings.ProvidersSelectedColor, ClaimEntrySettings.ProvidersMainColor, new Font("Microsoft Sans Serif", 8.75f));
        }

        /// <summary>
        /// Passes the database and the autocomplete switches to each provider control that
        /// implements IAutocompleteCtrl. The `as` cast skips all other controls.
        /// </summary>
        public void SetEntities(DatabaseUtil db, bool useAutoIDs, bool useAutoNames)
        {
            foreach (Control c in _providerControls)
            {
                (c as IAutocompleteCtrl)?.SetEntities(db, useAutoIDs, useAutoNames);
            }
        }

        public void ActionsBeforeCloseMainForm()
        {
            // nothing to do here
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Sets up owner-drawn, fixed-size tab headers and wires the four tab events that handle
        /// navigation, clearing and filling.
        /// </summary>
        private void InitializeComponent()
        {
            this.ProviderTabControl = new TabControl();
            this.SuspendLayout();
            // 
            // ProviderTabControl
            // 
            this.ProviderTabControl.Dock = DockStyle.Fill;
            this.ProviderTabControl.DrawMode = TabDrawMode.OwnerDrawFixed;
            this.ProviderTabControl.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.ProviderTabControl.ForeColor = Color.Blue;
            this.ProviderTabControl.ItemSize = new Size(102, 35);
            this.ProviderTabControl.Location = new Point(0, 0);
            this.ProviderTabControl.Multiline = true;
            this.ProviderTabControl.Name = "ProviderTabControl";
            this.ProviderTabControl.SelectedIndex = 0;
            this.ProviderTabControl.Size = new Size(832, 523);
            this.ProviderTabControl.SizeMode = TabSizeMode.Fixed;
            this.ProviderTabControl.TabIndex = 5;
            this.ProviderTabControl.DrawItem += new DrawItemEventHandler(this.ProviderTabControl_DrawItem);
            this.ProviderTabControl.SelectedIndexChanged += new EventHandler(this.ProviderTabControl_SelectedIndexChanged);
            this.ProviderTabControl.Selected += new TabControlEventHandler(this.ProviderTabControl_Selected);
            this.ProviderTabControl.Deselecting += new TabControlCancelEventHandler(this.ProviderTabControl_Deselecting);
            // 
            // CntrlProviders
            // 
            this.Controls.Add(this.ProviderTabControl);
            this.Name = "CntrlProviders";
            this.Size = new Size(832, 523);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
