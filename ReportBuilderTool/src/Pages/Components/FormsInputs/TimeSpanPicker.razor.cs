/*
 * Renders a date-span picker: one slider chooses a granularity from the DateSpanType names, and a
 * second slider chooses a contiguous run of periods. Each period is a label with a start and end
 * date. Each Get*List method rebuilds _dateSpanValues as 10 consecutive periods (31 for days)
 * around a reference date. _sliderFrom and _sliderTo are inclusive indexes into that list, and
 * _selectedSpanValues is the sub-list they cover. UpdateSpan, reached from a category change or
 * the chevron arrows, rebuilds the list off the render thread. It then pushes the new labels and
 * range to the span slider. _pendingUpdates suppresses rendering while that rebuild is in flight.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using ReportBuilderTool.Data.Enums;
using ReportBuilderTool.Helpers;
using ReportBuilderTool.Services.Enums;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace ReportBuilderTool.Pages.Components.FormsInputs
{
    [Route("/spanpicker")]
    public class TimeSpanPicker : ComponentBase
    {
        /// <summary>
        /// Replaced by the rendered slider instance through the reference capture in
        /// BuildRenderTree; UpdateSpan writes Values, From and To onto whichever instance is held
        /// here.
        /// </summary>
        public RangeSlider RangeRef = new RangeSlider();
        public RangeSlider CategoryRangeRef = new RangeSlider();
        /// <summary>
        /// Enum names in the order EnumReader returns them; a category's position here is the index
        /// passed to UpdateSpan, which parses the name back to DateSpanType.
        /// </summary>
        string[] _spanCategory = EnumReader.GetEnumList<DateSpanType>().ConvertAll(e => e.ToString()).ToArray();
        DateSpanType _selectedSpanCategory = DateSpanType.M;
        string[] _months = DateTimeHelper.Months;
        string[] _quarters = DateTimeHelper.Quarters;
        /// <summary>
        /// Each entry is a display label plus its (start, end) range; the end is exclusive, as the
        /// today check and the AddDays(-1) in the heading show.
        /// </summary>
        List<(string, (DateTime?, DateTime?))> _dateSpanValues = new();
        List<(string, (DateTime?, DateTime?))> _selectedSpanValues = new();

        /// <summary>
        /// Inclusive slider indexes; the defaults 4..9 match the GetRange(4, 6) taken in
        /// OnInitialized, so the last six of the ten months start out selected.
        /// </summary>
        int _sliderFrom = 4;
        int _sliderTo = 9;
        CancellationTokenSource _cts = new();
        int currentYear;
        int currentMonth;
        bool days;
        int _pendingUpdates;
        /// <summary>
        /// Blazor renders after an async event handler first yields; while UpdateSpan is awaiting a
        /// rebuild this returns false, so no render sees a half-filled list.
        /// </summary>
        protected override bool ShouldRender() => _pendingUpdates == 0;
        protected override void OnInitialized()
        {
            // The date is today, so GetMonthsList forces index -9 and the ten months end with the
            // current month.
            GetMonthsList(DateTime.Now, -9);
            _selectedSpanValues = _dateSpanValues.GetRange(4, 6);

            base.OnInitialized();
        }

        /// <summary>
        /// arg is a category index into _spanCategory, or null to keep the current category. index
        /// is the offset of the first period from date: -9 ends the window at date, and 9 starts it
        /// there.
        /// </summary>
        async Task UpdateSpan(int? arg = null, DateTime? date = null, int index = -9)
        {
            _selectedSpanCategory = ((arg != null) ? (DateSpanType)Enum.Parse(typeof(DateSpanType), _spanCategory[(int)arg]) : _selectedSpanCategory);
            date = (date != null) ? date : DateTime.Now;
            // Leaving day view can leave slider indexes up to 30 while the other lists hold only
            // 10; for example, a day selection of 12..20 becomes 0..9, and 3..20 becomes 3..9.
            _sliderTo = _sliderTo > 9 ? 9 : _sliderTo;
            _sliderFrom = _sliderFrom > 9 ? 0 : _sliderFrom;
            days = _selectedSpanCategory == DateSpanType.D;
            // Paired with the decrement after the switch; rendering stays off while the count is
            // nonzero.
            _pendingUpdates++;
            switch (_selectedSpanCategory)
            {
                case DateSpanType.Y:
                    // Runs on a worker thread, so the list is replaced and refilled away from the
                    // renderer; the GetRange below reads the finished list after the await.
                    await Task.Run(() => { GetYearsList((DateTime)date, index); }, _cts.Token);
                    _selectedSpanValues = _dateSpanValues.GetRange(_sliderFrom, _sliderTo + 1 - _sliderFrom);
                    break;
                case DateSpanType.Q:
                    await Task.Run(() => { GetQuartersList((DateTime)date, index); }, _cts.Token);
                    _selectedSpanValues = _dateSpanValues.GetRange(_sliderFrom, _sliderTo + 1 - _sliderFrom);
                    break;
                case DateSpanType.M:
                    await Task.Run(() => { GetMonthsList((DateTime)date, index); }, _cts.Token);
                    _selectedSpanValues = _dateSpanValues.GetRange(_sliderFrom, _sliderTo + 1 - _sliderFrom);
                    break;
                case DateSpanType.W:
                    await Task.Run(() => { GetWeeksList((DateTime)date, index); }, _cts.Token);
                    _selectedSpanValues = _dateSpanValues.GetRange(_sliderFrom, _sliderTo + 1 - _sliderFrom);
                    break;
                case DateSpanType.D:
                    // The day list has 31 entries, so the ±9 window shifts used by the other
                    // categories are widened to ±30.
                    index = index == -9 ? -30 : index == 9 ? 30 : index;
                    await Task.Run(() => { GetDaysList((DateTime)date, index); }, _cts.Token);
                    _selectedSpanValues = _dateSpanValues.GetRange(_sliderFrom, _sliderTo + 1 - _sliderFrom);
                    break;
                default:
                    break;
            }

            _pendingUpdates--;
            // Pushes the rebuilt labels and the current selection into the span slider and asks it
            // to refresh, because the slider's own parameters were set at render time.
            RangeRef.Values = _dateSpanValues.Select(v => v.Item1).ToArray();
            RangeRef.From = _sliderFrom;
            RangeRef.To = _sliderTo;
            await RangeRef.Update();
            return;
        }
        /// <summary>
        /// Moves the category slider to the clicked label's index before rebuilding, so the slider
        /// and the bordered label agree.
        /// </summary>
        async Task UpdateSelectedCategory(int fromto)
        {

            CategoryRangeRef.From = fromto;
            CategoryRangeRef.To = fromto;
            await CategoryRangeRef.Update();

            await UpdateSpan(fromto);
        }
        /// <summary>
        /// Handler for the span slider's OnValChange; GetRange needs from &lt;= to and to within
        /// the list, which the slider's bounds are relied on to give.
        /// </summary>
        async Task UpdateSelectedSpan(int from, int to)
        {
            _sliderFrom = from;
            _sliderTo = to;
            _selectedSpanValues = _dateSpanValues.GetRange(from, to + 1 - from);
            return;
        }
        /// <summary>
        /// Both directions pass the start of the first period as the reference date. Left uses
        /// index -9, so the new window ends with that period. Right uses index 9, so it begins nine
        /// periods later, at the old last period. Either way, one period overlaps the old window.
        /// For months, a window of Jan..Oct moves left to Apr(prev)..Jan, or right to
        /// Oct..Jul(next).
        /// </summary>
        async Task UpdateSpanValues(bool left)
        {
            if (left)
            {
                var date = _dateSpanValues.FirstOrDefault().Item2.Item1;
                await UpdateSpan(null, date);
            }
            else
            {
                var date = _dateSpanValues.FirstOrDefault().Item2.Item1;
                await UpdateSpan(null, date, 9);
            }
        }
        void GetYearsList(DateTime date, int index = -9)
        {
            // A reference date of today always resets to -9, so the window ends with the current
            // year whatever index was asked for.
            index = date.Date == DateTime.Now.Date ? -9 : index;
            _dateSpanValues = new();
            // Walks index upward from the starting offset, giving ten consecutive years in
            // ascending order.
            for (int i = 0; i < 10; i++)
            {
                var year = date.AddYears(index).Year;
                (string, (DateTime?, DateTime?)) dateSpan = new(year.ToString(), DateTimeHelper.GetDateRange(DateSpanType.Y, null, year));
                _dateSpanValues.Add(dateSpan);
                index++;
            }

        }
        void GetQuartersList(DateTime date, int index = -9)
        {
            index = date.Date == DateTime.Now.Date ? -9 : index;
            _dateSpanValues = new();
            for (int i = 0; i < 10; i++)
            {
                // A quarter step is three months; the label is looked up from the quarter number
                // of the shifted date, and the range is built from that label and year.
                var newDate = date.AddMonths(index * 3);
                index++;
                var quarter = _quarters[DateTimeHelper.GetQuarter(newDate) - 1];
                (string, (DateTime?, DateTime?)) dateSpan = new(quarter, DateTimeHelper.GetDateRange(DateSpanType.Q, quarter, newDate.Year));
                _dateSpanValues.Add(dateSpan);
            }


        }
        void GetMonthsList(DateTime date, int index = -9)
        {
            index = date.Date == DateTime.Now.Date ? -9 : index;
            _dateSpanValues = new();

            for (int i = 0; i < 10; i++)
            {
                // AddMonths clamps to the month's last day, so a start on the 31st still lands in
                // the intended month; only the month and year are used.
                var nextDate = date.AddMonths(index);
                index++;
                var month = _months[nextDate.Month - 1];
                (string, (DateTime?, DateTime?)) dateSpan = new(month, DateTimeHelper.GetDateRange(DateSpanType.M, month, nextDate.Year));
                _dateSpanValues.Add(dateSpan);
            }


        }
        void GetWeeksList(DateTime date, int index = -9)
        {
            // Week numbers follow the current culture's week rule and first day of week, so labels
            // and boundaries can differ between cultures.
            DateTimeFormatInfo ci = DateTimeFormatInfo.CurrentInfo;
            Calendar cal = ci.Calendar;
            index = date.Date == DateTime.Now.Date ? -9 : index;
            _dateSpanValues = new();
            for (int i = 0; i < 10; i++)
            {
                var nextDate = cal.AddWeeks(date, index);
                index++;
                // The range is built from the week number and the year of the shifted date. Near
                // the new year, the week number and that calendar year can belong to different
                // years.
                string week = cal.GetWeekOfYear(nextDate, ci.CalendarWeekRule, ci.FirstDayOfWeek).ToString();
                (string, (DateTime?, DateTime?)) dateSpan = new(week, DateTimeHelper.GetDateRange(DateSpanType.W, week, nextDate.Year));
                _dateSpanValues.Add(dateSpan);

            }
        }
        void GetDaysList(DateTime date, int index = -30)
        {
            // For today the window is the 30 days before today plus today itself, 31 entries.
            index = date.Date == DateTime.Now.Date ? -30 : index;
            _dateSpanValues = new();
            for (int i = 0; i < 31; i++)
            {
                var newDate = date.AddDays(index);
                var day = newDate.Day.ToString();
                (string, (DateTime?, DateTime?)) dateSpan = new(day, DateTimeHelper.GetDateRange(DateSpanType.D, day, newDate.Year, newDate.Month));
                index++;
                _dateSpanValues.Add(dateSpan);
            }
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "x_panel");
            builder.AddMarkupContent(2, "<div class=\"x_title\"><h2>Date Span Picker</h2>\r\n        <div class=\"clearfix\"></div></div>\r\n    ");
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "x_content");
            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "row");
            builder.AddAttribute(7, "style", "width:250px;margin:auto;");
            foreach (var category in _spanCategory)
            {
                // The current category is drawn with a border; both branches attach the same click
                // handler that selects that category's index.
                if (category == _selectedSpanCategory.ToString())
                {
                    builder.OpenElement(8, "div");
                    builder.AddAttribute(9, "class", "col-2");
                    builder.AddAttribute(10, "style", "float:left;cursor: pointer;");
                    builder.AddAttribute(11, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, async () => await UpdateSelectedCategory(Array.IndexOf(_spanCategory, category))));
                    builder.OpenElement(12, "span");
                    builder.AddAttribute(13, "style", "border: 1px solid #016a8d;");
                    builder.AddContent(14, category);
                    builder.CloseElement();
                    builder.CloseElement();
                }
                else
                {
                    builder.OpenElement(15, "div");
                    builder.AddAttribute(16, "class", "col-2");
                    builder.AddAttribute(17, "style", "float:left;cursor: pointer;");
                    builder.AddAttribute(18, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, async () => await UpdateSelectedCategory(Array.IndexOf(_spanCategory, category))));
                    builder.AddContent(19, category);
                    builder.CloseElement();
                }
            }
            builder.OpenElement(20, "div");
            builder.AddAttribute(21, "class", "col-10");
            builder.OpenComponent<RangeSlider>(22);
            builder.AddAttribute(23, "ValueBased", true);
            // From/To are fixed at 2 here; after first render the selection on this slider is
            // driven through CategoryRangeRef in UpdateSelectedCategory.
            builder.AddAttribute(24, "Values", _spanCategory);
            builder.AddAttribute(25, "From", 2);
            builder.AddAttribute(26, "To", 2);
            builder.AddAttribute(27, "hideFromTo", true);
            builder.AddAttribute(28, "OnValChange", EventCallback.Factory.Create<(int, int)>(this, async arg => await UpdateSpan(arg.Item1)));
            builder.AddComponentReferenceCapture(29, value => CategoryRangeRef = (RangeSlider)value);
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(30, "\r\n        ");
            builder.OpenElement(31, "div");
            builder.AddAttribute(32, "style", "margin-left:59%;margin-top:6%;");
            builder.OpenElement(33, "h4");
            // Shows the start of the first selected period through the last day of the last
            // selected period; a day is subtracted because the end date is exclusive.
            builder.AddContent(34, _selectedSpanValues.FirstOrDefault().Item2.Item1.Value.ToString("ddd, dd MMM yyyy"));
            builder.AddContent(35, " - ");
            builder.AddContent(36, _selectedSpanValues.LastOrDefault().Item2.Item2.Value.AddDays(-1).ToString("ddd, dd MMM yyyy"));
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(37, "\r\n        ");
            builder.OpenElement(38, "div");
            builder.AddAttribute(39, "style", "margin-top:5%");
            builder.OpenElement(40, "div");
            builder.AddAttribute(41, "class", "row");
            builder.AddAttribute(42, "style", "width:88%;");
            builder.OpenElement(43, "div");
            builder.AddAttribute(44, "class", "col-1");
            // Day view uses a taller top margin because its 31 columns are narrower; the same
            // switch is applied to the right chevron.
            builder.AddAttribute(45, "style", "margin-top:" + (days ? 6 : 3).ToString() + "%;margin-inline-end: inherit;" + (!days ? "left:-1%;" : ""));
            builder.OpenElement(46, "a");
            builder.AddAttribute(47, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, async () => await UpdateSpanValues(true)));
            builder.AddAttribute(48, "style", "float:right;");
            builder.AddMarkupContent(49, "<i class=\"fa fa-chevron-left\"></i>");
            builder.CloseElement();
            builder.CloseElement();
            for (int i = 0; i < _dateSpanValues?.Count(); i++)
            {
                // Resetting the trackers on the first item makes it always print its year (and its
                // month in week/day view); after that, a header only appears when the value
                // changes.
                currentYear = i == 0 ? 0 : currentYear;
                currentMonth = i == 0 ? 0 : currentMonth;
                var item = _dateSpanValues[i];
                // Horizontal offset in percent. Day view uses no offset. From the midpoint onward
                // (i >= Count/2, integer division, so 5 for ten items) it is 2i+0.5. Before that
                // it is 2i-1.5 for labels of three or more characters, else 2i-0.5. For example,
                // i=6 gives 12.5, and i=2 with a three-letter label gives 2.5.
                double left = days ? 0 : i >= _dateSpanValues?.Count() / 2 ? i * 2 + 0.5 : item.Item1.Length >= 3 ? i + (i - 1.5) : i + (i - 0.5);
                // Periods inside the inclusive slider range get the green class on their label and
                // on any year or month header above them.
                bool selected = i >= _sliderFrom && i <= _sliderTo;

                builder.OpenElement(50, "div");
                builder.AddAttribute(51, "class", !days ? "col-1 row" : "");
                builder.AddAttribute(52, "style", "left:" + left.ToString() + "%;margin-block-start:auto;" + (days ? "width:2.65%;" : ""));
                builder.OpenElement(53, "div");
                builder.AddAttribute(54, "class", "col-12");
                // Year headers are skipped in year view because the label is already the year.
                if (_selectedSpanCategory != DateSpanType.Y && item.Item2.Item1.HasValue && item.Item2.Item1.Value.Year != currentYear)
                {
                    currentYear = item.Item2.Item1.Value.Year;
                    builder.OpenElement(55, "p");
                    if (selected)
                        builder.AddAttribute(56, "class", "green");
                    builder.AddContent(57, currentYear);
                    builder.CloseElement();
                }
                builder.CloseElement();
                builder.AddMarkupContent(58, "\r\n                            ");
                builder.OpenElement(59, "div");
                builder.AddAttribute(60, "class", "col-12");
                // Month headers appear only in week and day view, where labels alone do not say
                // which month a period falls in.
                if ((_selectedSpanCategory == DateSpanType.W || _selectedSpanCategory == DateSpanType.D) && item.Item2.Item1.HasValue && item.Item2.Item1.Value.Month != currentMonth)
                {
                    currentMonth = item.Item2.Item1.Value.Month;
                    builder.OpenElement(61, "p");
                    if (selected)
                        builder.AddAttribute(62, "class", "green");
                    builder.AddContent(63, _months[currentMonth - 1]);
                    builder.CloseElement();
                }
                builder.CloseElement();
                builder.AddMarkupContent(64, "\r\n                            ");
                builder.OpenElement(65, "div");
                builder.AddAttribute(66, "class", "col-12");
                builder.OpenElement(67, "p");
                if (selected)
                    builder.AddAttribute(68, "class", "green");
                builder.AddContent(69, item.Item1);
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
            }
            var today = DateTime.Now.Date;
            var lastSpan = _dateSpanValues.LastOrDefault().Item2;
            // The right arrow is hidden when the last period contains today, so the window cannot
            // be moved past the current period from there.
            if (!(today >= lastSpan.Item1.Value.Date && today < lastSpan.Item2.Value.Date))
            {
                builder.OpenElement(87, "div");
                builder.AddAttribute(88, "class", "col-1");
                builder.AddAttribute(89, "style", "margin-top:" + (days ? 6 : 3).ToString() + "%;" + (!days ? "margin-left:15%;" : ""));
                builder.OpenElement(90, "a");
                builder.AddAttribute(91, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, async () => await UpdateSpanValues(false)));
                builder.AddAttribute(92, "style", "float:left;");
                builder.AddMarkupContent(93, "<i class=\"fa fa-chevron-right\"></i>");
                builder.CloseElement();
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.AddMarkupContent(94, "\r\n            ");
            builder.OpenElement(95, "div");
            builder.AddAttribute(96, "class", "row");
            builder.AddAttribute(97, "style", "width:89%;margin:auto;");
            builder.OpenElement(98, "div");
            builder.AddAttribute(99, "class", "col-10");
            if (_dateSpanValues != null)
            {
                builder.OpenComponent<RangeSlider>(100);
                builder.AddAttribute(101, "ValueBased", true);
                builder.AddAttribute(102, "Values", _dateSpanValues.Select(v => v.Item1).ToArray());
                // Positions are recovered by value equality of the tuples, so the slider reflects
                // _selectedSpanValues even after the list was rebuilt.
                builder.AddAttribute(103, "From", _dateSpanValues.IndexOf(_selectedSpanValues.FirstOrDefault()));
                builder.AddAttribute(104, "To", _dateSpanValues.IndexOf(_selectedSpanValues.LastOrDefault()));
                // Not awaited; UpdateSelectedSpan has no await, so the selection is already
                // updated when this returns.
                builder.AddAttribute(105, "OnValChange", EventCallback.Factory.Create<(int, int)>(this, arg => UpdateSelectedSpan(arg.Item1, arg.Item2)));
                builder.AddComponentReferenceCapture(106, value => RangeRef = (RangeSlider)value);
                builder.CloseComponent();
            }
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }
    }
}
