/*
 * Builds a row of counter cards for the product given in ProductType. Each card shows a count for
 * the current period and a percentage change against the previous period, with a colour class on
 * each. On first render, and whenever the InitIndex.Notify event fires, InitCounters loads cached
 * chart data as JSON from the scoped IReportBuilderQuery. It deserializes that data, turns it into
 * the _Counters list and asks for a re-render. BuildRenderTree then reads _Counters, relying on
 * each counter having exactly two value entries: index 0 for the count and index 1 for the
 * percentage. Unsubscribing from InitIndex.Notify on disposal stops the event from reaching a
 * component that has been torn down.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Identity;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using ReportBuilderTool.Data.Database.Objects;
using ReportBuilderTool.Data.Enums;
using ReportBuilderTool.Data.Models;
using ReportBuilderTool.Data.Queries;
using ReportBuilderTool.Data.ViewModels;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Services.GenericServices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ReportBuilderTool.Pages.Components.Counters
{
    /// <summary>
    /// This component is used in the index and in the dashboard 
    /// to show the different counter in different products
    /// Use InitCounters method to re intialize the counter using the ProductType
    /// this methos is called when the InitIndex event is called  
    /// </summary>
    public class IndexCounter : OwningComponentBase
    {

        #region Dependancy injection 
        [Inject]
            private UserManager<AppUser> _userManager { get; set; } // is the default manager of the Userbase

        [Inject]
            private IServiceProvider _serviceProvider { get; set; }
        
        [Inject] 
            public LoaderStateService _loaderService { get; set; } // this service is used to popup a loader component

        [Inject]
            public PopUpService _PopupService { get; set; } // this service is used to popup a Alert pop up 

        #endregion

        /// <summary>
        /// The product type that is set in the Index parameters
        /// </summary>
        [Parameter]public Product ProductType { get; set; }

        /// <summary>
        /// The Error handling root componant that flags and save exceptions keys in the Database
        /// </summary>
        [CascadingParameter] private ErrorHandling _Error { get; set; }

        /// <summary>
        /// The counter ready gatheres to fit in the view
        /// </summary>
        private List<ChartObject<string, List<ChartObject<IndexCountAndRef, (string, string)>>>> _Counters { get; set; } // the counters outputs

        /// <summary>
        /// the repository interface give acess to cross products Database information
        /// </summary>
        private IReportBuilderQuery _reportBuilderQuery { get; set; } = default;


        /// <summary>
        /// Initializing the _counter object for rendering
        /// </summary>
        protected override void OnInitialized()
        {
            // ScopedServices comes from OwningComponentBase, so the query service lives in a scope
            // owned by this component and is disposed with it. It is resolved here, before the
            // first InitCounters call, because InitCounters uses it straight away.
            _reportBuilderQuery = ScopedServices.GetRequiredService<IReportBuilderQuery>();

            // Subscribing lets a later InitIndex.Notify rebuild the counters without re-creating
            // the component. The matching unsubscribe in Dispose keeps the event from calling
            // InitCounters after disposal.
            InitIndex.Notify += InitCounters;
        }

        /// <summary>
        /// Shows the loader and initializes the counters on the first render
        /// </summary>
        /// <param name="firstRender"></param>
        /// <returns></returns>
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            // Any exception from loading is passed to the cascading error handler instead of
            // escaping the render cycle.
            try
            {
                /// The firstRender condition is to wait until the first run of the page is done before initalization 
                if (firstRender)
                {
                    // The loader is shown before the data loads. It is hidden again here after
                    // InitCounters returns, and also inside InitCounters whenever counters were
                    // produced.
                    _loaderService.Show("Loading...");
                    // InitCounters is synchronous, so the await finishes once the counters are
                    // built. The loader hide and re-render below therefore see the filled
                    // _Counters.
                    await InvokeAsync(InitCounters);
                    /// we need to re render the page to update the _counters model
                    _loaderService.Hide();
                    StateHasChanged();
                }
            }
            catch(Exception err)
            {
                // The component's type name is passed along with the exception so the handler can
                // tell where it came from.
                _Error.ProcessError(err, typeof(IndexCounter).ToString());
            }

        }

        /// <summary>
        /// This method is called when the dipose method is called and used to unsbscribe from the InitIndex.Notify 
        /// event
        /// </summary>
        public void Dispose()
        {

            // Removing the handler is what stops InitIndex.Notify from calling InitCounters on a
            // disposed instance.
            InitIndex.Notify -= InitCounters;
        }

        /// <summary>
        /// The base class calls this override when it is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Unsubscribing happens only on the explicit disposal path, which is the disposing ==
            // true branch.
            if (disposing)
            {
                // Calls the public Dispose above to detach from InitIndex.Notify.
                Dispose();
            }
            // The base call must still run so that OwningComponentBase disposes its service scope,
            // including _reportBuilderQuery.
            base.Dispose(disposing);
        }

        #region Counter Tools

        
        /// <summary>
        /// This method is used to gather the initialize the View counters's data to the View
        /// </summary>
        public void InitCounters()
        {

            // Any exception while querying, deserializing or building counters is routed to the
            // cascading error handler.
            try
            {
                // A fresh list is built on every call, so a re-run from InitIndex.Notify replaces
                // the old cards rather than adding to them.
                _Counters = new List<ChartObject<string, List<ChartObject<IndexCountAndRef, (string, string)>>>>();
                // Each of the four cached data sets is queried only when ProductType is its own
                // product or ReportBuilder; otherwise the variable stays null. ReportBuilder
                // therefore loads all four, while a single product loads just one.
                CachingModel MasterCurrentClaim = (ProductType == Product.ClaimMaster || ProductType == Product.ReportBuilder) ? (_reportBuilderQuery.GetCrunchedChartData("3c67e8c7-72e1-4988-871b-1ac09cfba63e")) : null;
                // The cached ChartObject string is JSON for a list of named counters. Each counter
                // carries a list of entries whose Value is a decimal. Index 0 of that inner list
                // is read as the current period and index 1 as the previous period. A null cache
                // entry gives a null list.
                List<ChartObject<string, List<ChartObject<IndexCountAndRef, decimal>>>> MasterCurrentClaimJson = MasterCurrentClaim != null ? JsonConvert.DeserializeObject<List<ChartObject<string, List<ChartObject<IndexCountAndRef, decimal>>>>>(MasterCurrentClaim.ChartObject) : null;
                CachingModel PaymentMasterCurrentClaim = (ProductType == Product.ClaimPaymentMaster || ProductType == Product.ReportBuilder) ? (_reportBuilderQuery.GetCrunchedChartData("a6c18704-bf40-428d-9b7d-f891701f672c")) : null;
                List<ChartObject<string, List<ChartObject<IndexCountAndRef, decimal>>>> ClaimPaymentCurrentClaimJson = PaymentMasterCurrentClaim != null ? JsonConvert.DeserializeObject<List<ChartObject<string, List<ChartObject<IndexCountAndRef, decimal>>>>>(PaymentMasterCurrentClaim.ChartObject) : null;
                CachingModel EnrollmentMasterCurrentClaim = (ProductType == Product.EnrollmentMaster || ProductType == Product.ReportBuilder) ? (_reportBuilderQuery.GetCrunchedChartData("b3b11cb2-165d-48ec-aa44-bf37e6b0e6a6")) : null;
                List<ChartObject<string, List<ChartObject<IndexCountAndRef, decimal>>>> EnrollmentCurrentClaimJson = EnrollmentMasterCurrentClaim != null ? JsonConvert.DeserializeObject<List<ChartObject<string, List<ChartObject<IndexCountAndRef, decimal>>>>>(EnrollmentMasterCurrentClaim.ChartObject) : null;
                CachingModel ClaimStatusCurrentClaim = (ProductType == Product.ClaimStatus || ProductType == Product.ReportBuilder) ? (_reportBuilderQuery.GetCrunchedChartData("78dd1ef4-0911-4101-bfe0-3905671e84f3")) : null;
                List<ChartObject<string, List<ChartObject<IndexCountAndRef, decimal>>>> ClaimStatusCurrentClaimJson = ClaimStatusCurrentClaim != null ? JsonConvert.DeserializeObject<List<ChartObject<string, List<ChartObject<IndexCountAndRef, decimal>>>>>(ClaimStatusCurrentClaim.ChartObject) : null;
                // The switch picks which of the deserialized lists feed _Counters. A product
                // without a case matches the default and adds nothing.
                switch (ProductType)
                {
                    case Product.ReportBuilder:
                        // The loop runs over the master list's count. If the master list is null,
                        // the lifted comparison is false and no counters are added. The other
                        // three lists are read at the same index with ElementAtOrDefault, so a
                        // shorter list contributes nothing for the missing rows.
                        for (int i = 0; i < MasterCurrentClaimJson?.Count; i++)
                        {
                            // Sums the current-period values of the four sources at index i, with
                            // a missing source or entry counting as 0. For example, master 10 and
                            // payment 5 with the other two null gives 15.
                            var currentPeriodCount = (MasterCurrentClaimJson?[i]?.Value?[0]?.Value ?? 0)
                            + (ClaimPaymentCurrentClaimJson?.ElementAtOrDefault(i)?.Value?[0]?.Value ?? 0)
                            + (EnrollmentCurrentClaimJson?.ElementAtOrDefault(i)?.Value?[0]?.Value ?? 0)
                            + (ClaimStatusCurrentClaimJson?.ElementAtOrDefault(i)?.Value?[0]?.Value ?? 0);
                            // Sums the previous-period values the same way from index 1 of each
                            // source's entry list.
                            var previousPeriodCount = (MasterCurrentClaimJson?[i]?.Value?[1]?.Value ?? 0)
                            + (ClaimPaymentCurrentClaimJson?.ElementAtOrDefault(i)?.Value?[1]?.Value ?? 0)
                            + (EnrollmentCurrentClaimJson?.ElementAtOrDefault(i)?.Value?[1]?.Value ?? 0)
                            + (ClaimStatusCurrentClaimJson?.ElementAtOrDefault(i)?.Value?[1]?.Value ?? 0);

                            // A counter whose name contains "error" in any letter case is treated
                            // as one where a smaller number is the good outcome. The colour
                            // choices below flip on this flag.
                            var isErrorCounter = MasterCurrentClaimJson[i].Key.ToLower().Contains("error");
                            _Counters.Add(new ChartObject<string, List<ChartObject<IndexCountAndRef, (string, string)>>>()
                            {
                                // The card title is taken from the first source that supplies a
                                // key at index i, starting with the master list.
                                Key = MasterCurrentClaimJson?[i]?.Key ?? (ClaimPaymentCurrentClaimJson?[i]?.Key ?? EnrollmentCurrentClaimJson[i].Key ?? ClaimStatusCurrentClaimJson?[i]?.Key),
                                Value = new List<ChartObject<IndexCountAndRef, (string, string)>>()
                                {
                                    new ChartObject<IndexCountAndRef, (string, string)>()
                                    {
                                        // The key of the count entry is taken from the first
                                        // source that has one, in the same order as the card
                                        // title.
                                        Key = MasterCurrentClaimJson?[i]?.Value?[0]?.Key ?? ClaimPaymentCurrentClaimJson?[i]?.Value?[0]?.Key ?? EnrollmentCurrentClaimJson?[i]?.Value?[0]?.Key ?? ClaimStatusCurrentClaimJson[i].Value[0].Key  ,
                                        Value =  (
                                        $"{currentPeriodCount}",
                                        currentPeriodCount == 0 ? "" : (currentPeriodCount < previousPeriodCount ? ( isErrorCounter ? "green": "") : (!isErrorCounter? "green": "" ))?? ""
                                        )
                                    },
                                    new ChartObject<IndexCountAndRef,(string, string)>()
                                    {
                                        // The key of the percentage entry is likewise taken from
                                        // the first source that has one. BuildRenderTree passes
                                        // this key to EnumReader.GetEnumDescription to produce the
                                        // "From ..." label.
                                        Key = MasterCurrentClaimJson?[i]?.Value?[1]?.Key ?? ClaimPaymentCurrentClaimJson?[i]?.Value?[1]?.Key ?? EnrollmentCurrentClaimJson?[i]?.Value?[1]?.Key ?? ClaimStatusCurrentClaimJson[i].Value[1].Key,
                                        Value = (
                                        GetPercentage(currentPeriodCount,previousPeriodCount),
                                        currentPeriodCount <= previousPeriodCount ? (isErrorCounter ? "green" : "red") : (!isErrorCounter ? "green" : "red") ?? "" )
                                    }
                                }
                            });
                        }
                        // The count class is empty when the count is 0. For an error counter it is
                        // "green" only when the count fell. For other counters it is "green" when
                        // the count rose or stayed the same. So current 5 against previous 8 is
                        // green for an error counter and blank otherwise.
                        break;
                    // For a single product, the values are read straight from that product's list.
                    // This path assumes every entry has at least two inner values.
                    case Product.ClaimMaster:
                        // A null list makes the lifted comparison false, so no counters are added.
                        for (int i = 0; i < MasterCurrentClaimJson?.Count; i++)
                        {
                            var currentPeriodCount = MasterCurrentClaimJson[i].Value[0].Value;
                            var previousPeriodCount = MasterCurrentClaimJson[i].Value[1].Value;
                            // The same "error" name test as in the combined case decides which
                            // direction counts as good.
                            var isErrorCounter = MasterCurrentClaimJson[i].Key.ToLower().Contains("error");
                            _Counters.Add(new ChartObject<string, List<ChartObject<IndexCountAndRef, (string, string)>>>()
                            {
                                Key = MasterCurrentClaimJson[i].Key,
                                Value = new List<ChartObject<IndexCountAndRef, (string, string)>>()
                                {
                                    new ChartObject<IndexCountAndRef, (string, string)>()
                                    {
                                        Key = MasterCurrentClaimJson[i].Value[0].Key,
                                        Value = (
                                        $"{currentPeriodCount}",
                                        currentPeriodCount == 0 ? "" : (currentPeriodCount < previousPeriodCount ? ( isErrorCounter ? "green": "") : (!isErrorCounter? "green": "" ))?? ""
                                        )
                                    },
                                    new ChartObject<IndexCountAndRef, (string, string)>()
                                    {
                                        // The percentage class is never empty. For a normal
                                        // counter, current <= previous gives "red" and a rise
                                        // gives "green". An error counter reverses this, so 5
                                        // against 8 is "green" for it.
                                        Key = MasterCurrentClaimJson[i].Value[1].Key,
                                        Value = (
                                        GetPercentage(currentPeriodCount,previousPeriodCount),
                                        currentPeriodCount <= previousPeriodCount ? (isErrorCounter ? "green" : "red") : (!isErrorCounter ? "green" : "red") ?? "" )
                                    }
                                }
                            });
                        }
                        // The other single-product cases repeat this same row building on their
                        // own list.
                        break;
                    // This builds the same two entries per counter from the claim payment data
                    // only.
                    case Product.ClaimPaymentMaster:
                        // No counters are added when the payment cache was missing and the list is
                        // null.
                        for (int i = 0; i < ClaimPaymentCurrentClaimJson?.Count; i++)
                        {
                            var currentPeriodCount = ClaimPaymentCurrentClaimJson[i].Value[0].Value;
                            var previousPeriodCount = ClaimPaymentCurrentClaimJson[i].Value[1].Value;
                            var isErrorCounter = ClaimPaymentCurrentClaimJson[i].Key.ToLower().Contains("error");
                            _Counters.Add(new ChartObject<string, List<ChartObject<IndexCountAndRef, (string, string)>>>()
                            {
                                Key = ClaimPaymentCurrentClaimJson[i].Key,
                                Value = new List<ChartObject<IndexCountAndRef, (string, string)>>()
                                {
                                    new ChartObject<IndexCountAndRef, (string, string)>()
                                    {
                                        Key = ClaimPaymentCurrentClaimJson[i].Value[0].Key,
                                        Value = (
                                        $"{currentPeriodCount}",
                                        currentPeriodCount == 0 ? "" : (currentPeriodCount < previousPeriodCount ? ( isErrorCounter ? "green": "") : (!isErrorCounter? "green": "" ))?? ""
                                        )
                                    },
                                    new ChartObject<IndexCountAndRef, (string, string)>()
                                    {
                                        Key = ClaimPaymentCurrentClaimJson[i].Value[1].Key,
                                        Value = (
                                        GetPercentage(currentPeriodCount,previousPeriodCount),
                                        currentPeriodCount <= previousPeriodCount ? (isErrorCounter ? "green" : "red") : (!isErrorCounter ? "green" : "red") ?? "" )
                                    }
                                }
                            });
                        }
                        break;
                    // This builds the same two entries per counter from the enrollment data only.
                    case Product.EnrollmentMaster:
                        // No counters are added when the enrollment cache was missing and the list
                        // is null.
                        for (int i = 0; i < EnrollmentCurrentClaimJson?.Count; i++)
                        {
                            var currentPeriodCount = EnrollmentCurrentClaimJson[i].Value[0].Value;
                            var previousPeriodCount = EnrollmentCurrentClaimJson[i].Value[1].Value;
                            var isErrorCounter = EnrollmentCurrentClaimJson[i].Key.ToLower().Contains("error");
                            _Counters.Add(new ChartObject<string, List<ChartObject<IndexCountAndRef, (string, string)>>>()
                            {
                                Key = EnrollmentCurrentClaimJson[i].Key,
                                Value = new List<ChartObject<IndexCountAndRef, (string, string)>>()
                                {
                                    new ChartObject<IndexCountAndRef, (string, string)>()
                                    {
                                        Key = EnrollmentCurrentClaimJson[i].Value[0].Key,
                                        Value = (
                                        $"{currentPeriodCount}",
                                        currentPeriodCount == 0 ? "" : (currentPeriodCount < previousPeriodCount ? ( isErrorCounter ? "green": "") : (!isErrorCounter? "green": "" ))?? ""
                                        )
                                    },
                                    new ChartObject<IndexCountAndRef, (string, string)>()
                                    {
                                        Key = EnrollmentCurrentClaimJson[i].Value[1].Key,
                                        Value = (
                                        GetPercentage(currentPeriodCount,previousPeriodCount),
                                        currentPeriodCount <= previousPeriodCount ? (isErrorCounter ? "green" : "red") : (!isErrorCounter ? "green" : "red") ?? "" )
                                    }
                                }
                            });
                        }
                        break;
                    // This builds the same two entries per counter from the claim status data
                    // only.
                    case Product.ClaimStatus:
                        // No counters are added when the claim status cache was missing and the
                        // list is null.
                        for (int i = 0; i < ClaimStatusCurrentClaimJson?.Count; i++)
                        {
                            var currentPeriodCount = ClaimStatusCurrentClaimJson[i].Value[0].Value;
                            var previousPeriodCount = ClaimStatusCurrentClaimJson[i].Value[1].Value;
                            var isErrorCounter = ClaimStatusCurrentClaimJson[i].Key.ToLower().Contains("error");
                            _Counters.Add(new ChartObject<string, List<ChartObject<IndexCountAndRef, (string, string)>>>()
                            {
                                Key = ClaimStatusCurrentClaimJson[i].Key,
                                Value = new List<ChartObject<IndexCountAndRef, (string, string)>>()
                                {
                                    new ChartObject<IndexCountAndRef, (string, string)>()
                                    {
                                        Key = ClaimStatusCurrentClaimJson[i].Value[0].Key,
                                        Value = (
                                        $"{currentPeriodCount}",
                                        currentPeriodCount == 0 ? "" : (currentPeriodCount < previousPeriodCount ? ( isErrorCounter ? "green": "") : (!isErrorCounter? "green": "" ))?? ""
                                        )
                                    },

                                    new ChartObject<IndexCountAndRef, (string, string)>()
                                    {
                                        Key = ClaimStatusCurrentClaimJson[i].Value[1].Key,
                                        Value = (
                                        GetPercentage(currentPeriodCount,previousPeriodCount),
                                        currentPeriodCount <= previousPeriodCount ? (isErrorCounter ? "green" : "red") : (!isErrorCounter ? "green" : "red") ?? "" )
                                    }
                                }
                            });
                        }
                        break;
                    // Products with no case here finish with an empty _Counters, which leads to
                    // the "no data" message below.
                    default:
                        break;
                }
                // InitCounters can be called from the InitIndex.Notify event, outside the
                // renderer's context. Re-rendering and hiding the loader are therefore marshalled
                // through InvokeAsync.
                if (_Counters.Any())
                {
                    InvokeAsync(StateHasChanged);
                    InvokeAsync(() =>
                    {
                        _loaderService.Hide();
                    });
                }
                if (_Counters == null)
                {
                    _PopupService.Show(PopupStateType.error, "Something went wrong while retrieving Data");
                }
                // An empty result, such as missing cache entries or an unhandled product, shows an
                // info popup instead of leaving an empty row with no explanation.
                if (_Counters != null && !_Counters.Any())
                {
                    // The loader is not hidden on this path. On first render, OnAfterRenderAsync
                    // hides it after this method returns.
                    _PopupService.Show(PopupStateType.info, "There is no data retrieved");
                }
            }
            catch (Exception err )
            {
                // Failures here are reported under this component's type name, the same as
                // failures on first render.
                _Error.ProcessError(err, typeof(IndexCounter).ToString());
            }
        }

        /// <summary>
        /// Computes the percentage change of the first value against the second one
        /// </summary>
        /// <param name="first"></param>
        /// <param name="second"></param>
        /// <returns></returns>
        public string GetPercentage(decimal first, decimal second)
        {
            // Returns "0%" when the current value is 0, and "100%" when only the previous value is
            // 0, which avoids dividing by zero. Otherwise the result is the change relative to the
            // previous value, rounded to one decimal place. For example, 5 against 8 gives (5 - 8)
            // / 8 * 100 = -37.5, shown as "-37.5%".
            return $"{((first == 0) ? 0 : (second == 0) ? 100 : Math.Round(((first - second) / second) * 100, 1))}%";
        }


        #endregion

        /// <summary>
        /// Renders a card for every counter
        /// </summary>
        /// <param name="builder"></param>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The outer container is always rendered, so an empty or null _Counters still produces
            // an empty row.
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "tile_count row");
            builder.AddAttribute(2, "style", " width: 100%; margin:auto");
            // _Counters stays null until InitCounters has run, so the first render shows only the
            // container.
            if (_Counters != null)
            {
                // The sequence numbers inside the loop repeat on each pass, so the renderer
                // compares the cards by position in the list.
                foreach (var counter in _Counters)
                {
                    builder.OpenElement(3, "div");
                    builder.AddAttribute(4, "class", "counter_card col-lg-2 custom-col");

                    // The title span shows the counter key, and also carries it as a tooltip for
                    // names too long to fit.
                    builder.OpenElement(5, "span");
                    builder.AddAttribute(6, "class", "counter-card__title");
                    builder.AddAttribute(7, "title", counter.Key);
                    builder.AddContent(8, counter.Key);
                    builder.CloseElement();
                    builder.AddMarkupContent(9, "\r\n                ");

                    builder.OpenElement(10, "div");
                    // Item2 of the count entry is the colour class chosen in InitCounters, which
                    // may be empty. It is appended to the base class.
                    builder.AddAttribute(11, "class", "counter-card__count " + counter.Value[0].Value.Item2);
                    builder.AddContent(12, counter.Value[0].Value.Item1);
                    builder.CloseElement();
                    builder.AddMarkupContent(13, "\r\n                ");

                    builder.OpenElement(14, "span");
                    builder.AddAttribute(15, "class", "counter-card__title count_top");
                    builder.OpenElement(16, "i");
                    // The percentage entry's Item2 becomes the whole class of the inner i element,
                    // so it is styled only by "green" or "red".
                    builder.AddAttribute(17, "class", counter.Value[1].Value.Item2);
                    builder.AddContent(18, counter.Value[1].Value.Item1);
                    builder.CloseElement();
                    builder.AddContent(19, " From ");
                    // The "From ..." label text comes from the description of the percentage
                    // entry's key.
                    builder.AddContent(20, EnumReader.GetEnumDescription(counter.Value[1].Key));
                    builder.CloseElement();

                    // This closes the card div opened for the current counter.
                    builder.CloseElement();
                }
            }
            // This closes the outer row container opened at the start of the render.
            builder.CloseElement();
        }

    }
}
