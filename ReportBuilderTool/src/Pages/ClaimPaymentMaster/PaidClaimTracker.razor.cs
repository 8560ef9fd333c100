/*
 * Shows paid claims in a table that can be paged, sorted and searched, and supplies rows for
 * export. After the first render, the component loads one page of claims and the matching total
 * count on a background thread. It turns each claim into a view model whose amounts are currency
 * strings, then re-renders. The table component calls back through OnRefresh and DownloadData, and
 * both queries read its current paging, sort and search state through the captured
 * DataTableGeneric reference. The view model parses those strings back to compute paid
 * percentages, and builds the progress-bar and detail-link markup for the cells.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.DependencyInjection;
using ReportBuilderTool.Data.Database.Objects;
using ReportBuilderTool.Data.Queries;
using ReportBuilderTool.Data.ViewModels;
using ReportBuilderTool.Helpers;
using ReportBuilderTool.Pages.Components.DataTable;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Services.GenericServices;

namespace ReportBuilderTool.Pages.ClaimPaymentMaster
  .PaidClaims
{
  [Route("/CPM/paidclaimtracker")]
  public class PaidClaimTracker : OwningComponentBase
  {
    /// <summary>
    /// Its token goes to every accumulator query, so cancelling it in Dispose stops a load still in
    /// progress.
    /// </summary>
    private CancellationTokenSource _cts = new CancellationTokenSource();
    public DataTableView<PaidClaimAccumulatorViewModel> PaidClaimsTrackerTable = new DataTableView<PaidClaimAccumulatorViewModel>();
    /// <summary>
    /// Starts as a plain instance so BuildRenderTree and the queries can read its sort and search
    /// properties before the render-time reference capture replaces it with the rendered table
    /// component.
    /// </summary>
    public DataTableGeneric<PaidClaimAccumulatorViewModel> DataTableGeneric = new DataTableGeneric<PaidClaimAccumulatorViewModel>();
    [Inject]
    public LoaderStateService _loaderService { get; set; }
    [Inject]
    public PopUpService _popupService { get; set; }
    private IReportBuilderQuery _query { get; set; }
    /// <summary>
    /// Total row count for the current search, handed to the table as TotalCount; it keeps its
    /// previous value when the count query returns null.
    /// </summary>
    private int _latestCount;
    private List<PaidClaimAccumulator> _paidClaimsData = new List<PaidClaimAccumulator>();
    protected override void OnInitialized()
    {
      // Resolving from ScopedServices ties the query's lifetime to this component's own service
      // scope.
      _query = ScopedServices
        .GetRequiredService<IReportBuilderQuery>();
      base.OnInitialized();
    }

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
      // Execute your logic, this function doesn't block the rendering.
      if (firstRender)
      {
        _loaderService
          .Show("Loading Paid Claims Data");

        // The queries run on a thread-pool thread, so StateHasChanged must then be sent back
        // through InvokeAsync, because only the renderer's context may trigger a render.
        await Task.Run(ListPaidClaimsTrakcer);

        await InvokeAsync(() =>
        {
          // Tell Blazor to refresh
          StateHasChanged();
        });
        _loaderService.Hide();
      }
    }
    /// <summary>
    /// Cancels any accumulator query still holding _cts.Token, then releases the source; reading
    /// _cts.Token after this throws ObjectDisposedException.
    /// </summary>
    public void Dispose()
    {
      _cts.Cancel();
      _cts.Dispose();
    }
    protected override void Dispose(bool disposing)
    {
      if (disposing) Dispose();
      base.Dispose(disposing);
    }
    private void PrepareDataTable()
    {
      // Returns early only when the list is null; an empty list still builds a table with headers
      // and no rows.
      if (_paidClaimsData == null && (_paidClaimsData == null ||
          !_paidClaimsData.Any())) return;
      // Headers, RelatedPropertiesName and RelatedPropertiesType are parallel lists of fourteen
      // entries matched by position, so adding or moving a column means changing all three at the
      // same index. The progress-bar, payer and patient-name columns have null as their second
      // name. Amounts are formatted with "C" and Currency.Settings, and the view model later
      // parses them back with a "$" symbol and "," group separator, so both formats must stay
      // compatible.
      PaidClaimsTrackerTable =
        new DataTableView<PaidClaimAccumulatorViewModel>
        {
          Headers = new List<string>()
          {
            "Claim Number", "Is Claim Cancelled", "Payer Percentage Paid",
            "Payer + Patient Percentage Paid",
            "Payers Unpaid Amount",
            "Payers + Patient Unpaid Amount",
            "Charged Amount", "Payers Adjudicated Amount",
            "Payers Paid Amount",
            "Patient Responsibility", "Payers + Patient Amounts",
            "Primary Payer", "Patient FirstName", "Patient LastName"
          },
          RelatedPropertiesName = new List<(string, string)>()
          {
            (nameof(PaidClaimAccumulator.ClaimNo),
              nameof(PaidClaimAccumulatorViewModel.ClaimNumber)),
            (nameof(PaidClaimAccumulatorViewModel.Cancelled),
              nameof(PaidClaimAccumulatorViewModel.Cancelled)),
            (nameof(PaidClaimAccumulatorViewModel.PayerPaidAmountProgressBar),
              null),
            (nameof(PaidClaimAccumulatorViewModel
                .PayerPatientPaidAmountProgressBar),
              null),
            (nameof(PaidClaimAccumulatorViewModel.PayerPendingAmount),
              nameof(PaidClaimAccumulatorViewModel.PayerPendingAmount)),
            (nameof(PaidClaimAccumulatorViewModel
                .PayerPatientPendingAmount),
              nameof(PaidClaimAccumulatorViewModel
                .PayerPatientPendingAmount)),
            (nameof(PaidClaimAccumulator.ClaimChargedAmount),
              nameof(PaidClaimAccumulatorViewModel.ChargedAmount)),
            (nameof(PaidClaimAccumulatorViewModel
                .PayerChargedAmountAfterAdj),
              nameof(PaidClaimAccumulatorViewModel
                .PayerChargedAmountAfterAdj)),
            (nameof(PaidClaimAccumulatorViewModel.PayerPaidAmount),
              nameof(PaidClaimAccumulatorViewModel.PayerPaidAmount)),
            (nameof(PaidClaimAccumulatorViewModel.PatientResponsibility),
              nameof(PaidClaimAccumulatorViewModel.PatientResponsibility)),
            (nameof(PaidClaimAccumulatorViewModel.PayerPatientAmount),
              nameof(PaidClaimAccumulatorViewModel.PayerPatientAmount)),
            (nameof(PaidClaimAccumulatorViewModel.PayerName), null),
            (nameof(PaidClaimAccumulatorViewModel.PatientFirstName)
              , null),
            (nameof(PaidClaimAccumulatorViewModel.PatientLastName), null)
          },
          RelatedPropertiesType = new List<(Type Type, bool Currency)>()
          {
            (typeof(string), true), (typeof(bool), true),
            (typeof(string), false), (typeof(string), false),
            (typeof(decimal), true), (typeof(decimal), true),
            (typeof(decimal), true),
            (typeof(decimal), true), (typeof(decimal), true),
            (typeof(decimal), true),
            (typeof(decimal), true), (typeof(string), true),
            (typeof(string), true), (typeof(string), true)
          },
          Content = _paidClaimsData.Select(pc =>
            new PaidClaimAccumulatorViewModel
            {
              ClaimNumber = pc.ClaimNo,
              Cancelled = pc.Cancelled.ToString(),
              ChargedAmount = pc.ClaimChargedAmount.ToString("C",
                Currency.Settings),
              PayerChargedAmountAfterAdj = pc
                .PayerChargedAmountAfterAdj
                .ToString("C", Currency.Settings),
              PayerPaidAmount = pc.PayerPaidAmount
                .ToString("C", Currency.Settings),
              PatientResponsibility = pc.PatientResponsibility
                .ToString("C", Currency.Settings),
              PayerName = pc.PayerName,
              PayerPatientAmount = pc.PayerPatientAmount
                .ToString("C", Currency.Settings),
              PayerPatientPendingAmount = pc
                .PayerPatientPendingAmount.ToString("C",
                  Currency.Settings),
              PayerPendingAmount = pc.PayerPendingAmount.ToString("C",
                Currency.Settings),
              PayerPendingChargedAmountAfterAdj =
                pc.PayerPendingChargedAmountAfterAdj,
              PatientFirstName = pc.PatientFirstName,
              PatientLastName = pc.PatientLastName
            }).ToList()
        };
    }
    /// <summary>
    /// Shared by the first load and the table's OnRefresh callback. When the table reports SSTable,
    /// it asks for the table's window (TakeFrom, RowCount); otherwise it always fetches rows 0 to
    /// 100. Sort and search come from the captured table in both queries.
    /// </summary>
    private void ListPaidClaimsTrakcer()
    {
      _paidClaimsData = _query.GetPaidClaimsAccumulator(
        DataTableGeneric.SSTable ? DataTableGeneric.TakeFrom : 0,
        DataTableGeneric.SSTable ? DataTableGeneric.RowCount : 100,
        DataTableGeneric.CurrentSortCol, DataTableGeneric.SortDesc,
        DataTableGeneric.CurrentSearchCol,
        DataTableGeneric.SearchString,
        DataTableGeneric.CurrentSearchColType, _cts.Token);
      // The count uses the same search filter but no sort, paging or cancellation token.
      var count = _query.GetPaidClaimsTrackerCount(
        DataTableGeneric.CurrentSearchCol,
        DataTableGeneric.SearchString,
        DataTableGeneric.CurrentSearchColType);
      // A null count leaves _latestCount unchanged and shows an error popup; the rows are still
      // prepared.
      if (count.HasValue) _latestCount = count.Value;
      else
        _popupService.Show(PopupStateType.error,
          "Error While Retriving Paid Claims Trakcer");
      PrepareDataTable();
    }
    /// <summary>
    /// Export path: the table supplies from and count itself, while sort and search come from its
    /// current state. It fills ClaimNumberVal, the plain claim number, instead of the ClaimNumber
    /// link, and never touches _paidClaimsData or the displayed table.
    /// </summary>
    public async Task<PaidClaimAccumulatorViewModel[]> ListPaidClaimsTrakcerToDownload
      (int from, int count) =>
      await Task.Run(() =>
        _query.GetPaidClaimsAccumulator(from, count,
          DataTableGeneric.CurrentSortCol, DataTableGeneric.SortDesc,
          DataTableGeneric.CurrentSearchCol,
          DataTableGeneric.SearchString,
          DataTableGeneric.CurrentSearchColType, _cts.Token).Select(pc =>
          new PaidClaimAccumulatorViewModel
          {
            ClaimNumberVal = pc.ClaimNo,
            Cancelled = pc.Cancelled.ToString(),
            ChargedAmount = pc.ClaimChargedAmount.ToString("C",
              Currency.Settings),
            PayerChargedAmountAfterAdj = pc.PayerChargedAmountAfterAdj
              .ToString("C", Currency.Settings),
            PayerPaidAmount = pc.PayerPaidAmount.ToString("C",
              Currency.Settings),
            PatientResponsibility = pc.PatientResponsibility.ToString(
              "C",
              Currency.Settings),
            PayerName = pc.PayerName,
            PayerPatientAmount = pc.PayerPatientAmount.ToString("C",
              Currency.Settings),
            PayerPatientPendingAmount = pc.PayerPatientPendingAmount
              .ToString("C", Currency.Settings),
            PayerPendingAmount = pc.PayerPendingAmount.ToString("C",
              Currency.Settings),
            PayerPendingChargedAmountAfterAdj =
              pc.PayerPendingChargedAmountAfterAdj,
            PatientFirstName = pc.PatientFirstName,
            PatientLastName = pc.PatientLastName
          }).ToArray());

    /// <summary>
    /// Sequence numbers are fixed literals that Blazor uses to diff renders, so they must stay
    /// constant and unique within this method.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
      builder.AddMarkupContent(0,
        "<div class=\"x_title\"><h1 style=\"display: inline-block;\">Paid Claim Tracker</h1></div>");
      builder.OpenElement(1, "div");
      builder.AddAttribute(2, "class", "x_content");
      builder.OpenElement(3, "div");
      builder.AddAttribute(4, "class", "x_content");
      builder.OpenComponent<DataTableGeneric<PaidClaimAccumulatorViewModel>>(5);
      builder.AddAttribute(6, "downloadFuncAsync",
        new Func<int, int, Task<PaidClaimAccumulatorViewModel[]>>(
          ListPaidClaimsTrakcerToDownload));
      builder.AddAttribute(7, "TableName", "Paid Claim Table");
      builder.AddAttribute(8, "TableRec", PaidClaimsTrackerTable);
      builder.AddAttribute(9, "TotalRecords", _latestCount);
      // Keeps the table's current sort column across re-renders and falls back to
      // PayerPendingAmount when none is set, as on the first render before the reference capture.
      builder.AddAttribute(10, "CurrentSortCol",
        string.IsNullOrEmpty(DataTableGeneric.CurrentSortCol)
          ? "PayerPendingAmount"
          : DataTableGeneric.CurrentSortCol);
      // Because the callback's receiver is this component, Blazor re-renders it after
      // ListPaidClaimsTrakcer returns, which passes the new table and count down.
      builder.AddAttribute(11, "NewListing",
        EventCallback.Factory.Create(this, ListPaidClaimsTrakcer));
      // Replaces the placeholder DataTableGeneric with the rendered instance, whose paging, sort
      // and search state the queries then read.
      builder.AddComponentReferenceCapture(12, component =>
        DataTableGeneric =
          (DataTableGeneric<PaidClaimAccumulatorViewModel>)component);
      builder.CloseComponent();
      builder.CloseElement();
      builder.CloseElement();
    }
  }

  /// <summary>
  /// One table or export row. Amounts are held as formatted currency strings, and the percentages
  /// and progress bars are computed on every read by parsing those strings again.
  /// </summary>
  public class PaidClaimAccumulatorViewModel
  {
    private string _claimNumber;
    /// <summary>
    /// Used only for parsing. A fresh NumberFormatInfo has invariant defaults, so "." is the
    /// decimal separator; with "$" and "," a string like "$1,250.50" parses to 1250.50.
    /// </summary>
    private readonly NumberFormatInfo FormatInfo = new NumberFormatInfo()
    {
      CurrencyGroupSeparator = ",",
      CurrencySymbol = "$"
    };
    /// <summary>
    /// ClaimNumber and ClaimNumberVal are filled by different methods: table rows set only the
    /// link, download rows only the plain value.
    /// </summary>
    [SkipDownload]
    public string ClaimNumber
    {
      get => _claimNumber;
      // The setter stores markup, not the value: "A1" becomes "<a
      // href='/CPM/paidclaimdetail/A1/'>A1</a>" (the value HTML-encoded), and the getter returns that markup.
      set => _claimNumber = $"<a href='/CPM/paidclaimdetail/{System.Net.WebUtility.HtmlEncode(value)}/'>{System.Net.WebUtility.HtmlEncode(value)}</a>";
    }
    private decimal ChargedAmountValue =>
      decimal.Parse(ChargedAmount, NumberStyles.Currency, FormatInfo);
    [Display(Order = 1)]
    public string ClaimNumberVal { get; set; }
    [Display(Order = 2)]
    public string Cancelled { get; set; }
    /// <summary>
    /// Rounded percentage as text, so 25 becomes "25% Complete".
    /// </summary>
    [Display(Order = 3)]
    public string PayerPaidPercentage =>
      PayerPaidAmountPercentage.ToString("0") + "% Complete";
    [Display(Order = 4)]
    public string PayerPatientPaidPercentage =>
      PayerPatientPaidAmountPercentage.ToString("0") + "% Complete";
    [Display(Order = 5)]
    public string PayerPendingAmount { get; set; }
    [Display(Order = 6)]
    public string PayerPatientPendingAmount { get; set; }
    [Display(Order = 7)]
    public string ChargedAmount { get; set; }
    [Display(Order = 8)]
    public string PayerChargedAmountAfterAdj { get; set; }
    [Display(Order = 9)]
    public string PayerPaidAmount { get; set; }
    [Display(Order = 10)]
    public string PatientResponsibility { get; set; }
    [Display(Order = 11)]
    public string PayerPatientAmount { get; set; }
    /// <summary>
    /// Paid over charged times 100, rounded to a whole number with Math.Round's default to-even
    /// rule: "$250.00" paid of "$1,000.00" charged gives 25, and 12.5 rounds to 12. A charged
    /// amount of zero gives 0, and a null or
    /// unparseable amount throws when read.
    /// </summary>
    [SkipDownload]
    public decimal PayerPaidAmountPercentage => ChargedAmountValue == 0 ? 0 : Math.Round(
      decimal.Parse(PayerPaidAmount
        , NumberStyles.Currency, FormatInfo) *
      100 /
      ChargedAmountValue, 0);
    /// <summary>
    /// Red when the percentage is above 100 or below 0, green otherwise. The bar width is the
    /// percentage, except that a negative one is drawn at 100%: 130 gives a red bar 130% wide, and
    /// -10 a red bar 100% wide. Each mention of the percentage re-parses the amounts.
    /// </summary>
    [SkipDownload]
    public string PayerPaidAmountProgressBar =>
      "<td class='project_progress'>" +
      "  <div style='z-index: 0;' class='progress progress_sm'> " +
      (PayerPaidAmountPercentage > 100 ||
       PayerPaidAmountPercentage < 0
        ? " <div class='progress-bar bg-red'"
        : " <div class='progress-bar bg-green'") +
      string.Format("role='progressbar' data-transitiongoal='{0}'",
        PayerPaidAmountPercentage) +
      (PayerPaidAmountPercentage < 0
        ? "style='width: 100%;'></div> "
        : $"style='width: {PayerPaidAmountPercentage}%;'></div> ") +
      $" </div>" +
      $"  <small>{PayerPaidAmountPercentage:0}% Complete</small>" +
      "  </td> ";
    /// <summary>
    /// Same calculation as PayerPaidAmountPercentage, but with PayerPatientAmount (payers plus
    /// patient) as the numerator, so it passes 100 when the combined amount exceeds the charge.
    /// </summary>
    [SkipDownload]
    public decimal PayerPatientPaidAmountPercentage => ChargedAmountValue == 0 ? 0 : Math.Round(
      decimal.Parse(
        PayerPatientAmount,
        NumberStyles.Currency, FormatInfo) * 100 /
      ChargedAmountValue, 0);
    /// <summary>
    /// Same colouring and width rules as PayerPaidAmountProgressBar, applied to
    /// PayerPatientPaidAmountPercentage.
    /// </summary>
    [SkipDownload]
    public string PayerPatientPaidAmountProgressBar =>
      "<td class='project_progress'>" +
      "  <div style='z-index: 0;' class='progress progress_sm'> " +
      (PayerPatientPaidAmountPercentage > 100 ||
       PayerPatientPaidAmountPercentage < 0
        ? " <div class='progress-bar bg-red'"
        : " <div class='progress-bar bg-green'") +
      string.Format("role='progressbar' data-transitiongoal='{0}'",
        PayerPatientPaidAmountPercentage) +
      (PayerPatientPaidAmountPercentage < 0
        ? "style='width: 100%;'></div> "
        : $"style='width: {PayerPatientPaidAmountPercentage}%;'></div> ") +
      $" </div>" +
      $"  <small>{PayerPatientPaidAmountPercentage:0}% Complete</small>" +
      "  </td> ";
    /// <summary>
    /// Copied from the entity as a raw decimal, unlike the formatted amount strings.
    /// </summary>
    [SkipDownload]
    public decimal PayerPendingChargedAmountAfterAdj
    {
      get; set;
    }
    [Display(Order = 12)]
    public string PayerName { get; set; }
    [Display(Order = 13)]
    public string PatientFirstName { get; set; }
    [Display(Order = 14)]
    public string PatientLastName { get; set; }
  }
}
