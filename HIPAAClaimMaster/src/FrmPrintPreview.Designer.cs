using System.Drawing;
using HIPAAClaimMaster.Properties;
using System.Windows.Forms;

namespace HIPAAClaimMaster
{
    partial class FrmPrintPreview
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPrintPreview));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbCOB = new System.Windows.Forms.ToolStripButton();
            this.tsSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbAddI = new System.Windows.Forms.ToolStripButton();
            this.tsSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbClaim = new System.Windows.Forms.ToolStripButton();
            this.tsbNext = new System.Windows.Forms.ToolStripButton();
            this.tsSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbToRight = new System.Windows.Forms.ToolStripButton();
            this.tslPages = new System.Windows.Forms.ToolStripLabel();
            this.tsbToLeft = new System.Windows.Forms.ToolStripButton();
            this.cntrlPrintPreview = new System.Windows.Forms.PrintPreviewControl();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbPrint,
            this.toolStripSeparator1,
            this.tsbClose,
            this.toolStripSeparator3,
            this.tsbCOB,
            this.tsSeparator3,
            this.tsbAddI,
            this.tsSeparator2,
            this.tsbClaim,
            this.tsbNext,
            this.tsSeparator1,
            this.tsbToRight,
            this.tslPages,
            this.tsbToLeft});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.ShowItemToolTips = false;
            this.toolStrip1.Size = new System.Drawing.Size(884, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbPrint
            // 
            this.tsbPrint.AutoToolTip = false;
            this.tsbPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbPrint.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tsbPrint.Image = ((System.Drawing.Image)(resources.GetObject("tsbPrint.Image")));
            this.tsbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Size = new System.Drawing.Size(38, 22);
            this.tsbPrint.Text = "Print";
            this.tsbPrint.Click += new System.EventHandler(this.TsbPrint_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbClose
            // 
            this.tsbClose.AutoToolTip = false;
            this.tsbClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbClose.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.tsbClose.Image = ((System.Drawing.Image)(resources.GetObject("tsbClose.Image")));
            this.tsbClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbClose.Name = "tsbClose";
            this.tsbClose.Size = new System.Drawing.Size(40, 22);
            this.tsbClose.Text = "Close";
            this.tsbClose.Click += new System.EventHandler(this.TsbClose_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbCOB
            // 
            this.tsbCOB.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbCOB.AutoToolTip = false;
            this.tsbCOB.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbCOB.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.tsbCOB.Image = ((System.Drawing.Image)(resources.GetObject("tsbCOB.Image")));
            this.tsbCOB.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCOB.Margin = new System.Windows.Forms.Padding(0, 1, 20, 2);
            this.tsbCOB.Name = "tsbCOB";
            this.tsbCOB.Size = new System.Drawing.Size(60, 22);
            this.tsbCOB.Text = "COB info";
            this.tsbCOB.Click += new System.EventHandler(this.BtnCOB_Click);
            // 
            // tsSeparator3
            // 
            this.tsSeparator3.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsSeparator3.Name = "tsSeparator3";
            this.tsSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbAddI
            // 
            this.tsbAddI.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbAddI.AutoToolTip = false;
            this.tsbAddI.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbAddI.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.tsbAddI.Image = ((System.Drawing.Image)(resources.GetObject("tsbAddI.Image")));
            this.tsbAddI.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddI.Name = "tsbAddI";
            this.tsbAddI.Size = new System.Drawing.Size(62, 22);
            this.tsbAddI.Text = "AddI info";
            this.tsbAddI.Click += new System.EventHandler(this.BtnAddI_Click);
            // 
            // tsSeparator2
            // 
            this.tsSeparator2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsSeparator2.Name = "tsSeparator2";
            this.tsSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbClaim
            // 
            this.tsbClaim.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbClaim.AutoToolTip = false;
            this.tsbClaim.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbClaim.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.tsbClaim.Image = ((System.Drawing.Image)(resources.GetObject("tsbClaim.Image")));
            this.tsbClaim.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbClaim.Name = "tsbClaim";
            this.tsbClaim.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tsbClaim.Size = new System.Drawing.Size(41, 22);
            this.tsbClaim.Text = "Claim";
            this.tsbClaim.Click += new System.EventHandler(this.BtnClaim_Click);
            // 
            // tsbNext
            // 
            this.tsbNext.AutoToolTip = false;
            this.tsbNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbNext.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.tsbNext.Image = ((System.Drawing.Image)(resources.GetObject("tsbNext.Image")));
            this.tsbNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNext.Name = "tsbNext";
            this.tsbNext.Size = new System.Drawing.Size(72, 22);
            this.tsbNext.Text = "Next Claim";
            this.tsbNext.Click += new System.EventHandler(this.BtnNext_Click);
            // 
            // tsSeparator1
            // 
            this.tsSeparator1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsSeparator1.Name = "tsSeparator1";
            this.tsSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbToRight
            // 
            this.tsbToRight.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbToRight.AutoToolTip = false;
            this.tsbToRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToRight.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tsbToRight.Image = global::HIPAAClaimMaster.Properties.Resources.ToRight;
            this.tsbToRight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbToRight.Name = "tsbToRight";
            this.tsbToRight.Size = new System.Drawing.Size(23, 22);
            this.tsbToRight.Click += new System.EventHandler(this.TsbRight_Click);
            // 
            // tslPages
            // 
            this.tslPages.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tslPages.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tslPages.Name = "tslPages";
            this.tslPages.Size = new System.Drawing.Size(44, 22);
            this.tslPages.Text = "Pages";
            // 
            // tsbToLeft
            // 
            this.tsbToLeft.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbToLeft.AutoToolTip = false;
            this.tsbToLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToLeft.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tsbToLeft.Image = global::HIPAAClaimMaster.Properties.Resources.ToLeft;
            this.tsbToLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbToLeft.Name = "tsbToLeft";
            this.tsbToLeft.Size = new System.Drawing.Size(23, 22);
            this.tsbToLeft.Click += new System.EventHandler(this.TsbLeft_Click);
            // 
            // cntrlPrintPreview
            // 
            this.cntrlPrintPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cntrlPrintPreview.AutoZoom = false;
            this.cntrlPrintPreview.Location = new System.Drawing.Point(0, 29);
            this.cntrlPrintPreview.Name = "cntrlPrintPreview";
            this.cntrlPrintPreview.Size = new System.Drawing.Size(884, 695);
            this.cntrlPrintPreview.TabIndex = 1;
            this.cntrlPrintPreview.Zoom = 1.05D;
            this.cntrlPrintPreview.StartPageChanged += new System.EventHandler(this.CntrlPrintPreview_StartPageChanged);
            // 
            // FrmPrintPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 722);
            this.Controls.Add(this.cntrlPrintPreview);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPrintPreview";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "HIPAA Preview";
            this.Load += new System.EventHandler(this.FrmPrintPreview_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FrmPrintPreview_HelpRequested);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private ToolStrip toolStrip1;
        private PrintPreviewControl cntrlPrintPreview;
        private ToolStripButton tsbPrint;
        private ToolStripButton tsbClose;
        private ToolStripButton tsbCOB;
        private ToolStripButton tsbAddI;
        private ToolStripButton tsbClaim;
        private ToolStripButton tsbNext;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator tsSeparator3;
        private ToolStripSeparator tsSeparator2;
        private ToolStripSeparator tsSeparator1;
        private ToolStripButton tsbToRight;
        private ToolStripLabel tslPages;
        private ToolStripButton tsbToLeft;
    }
}
