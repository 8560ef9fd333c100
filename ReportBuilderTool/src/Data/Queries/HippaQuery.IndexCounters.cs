/*
 * Builds the dashboard's period counters for the send and trans logs: today against yesterday,
 * this week against last week, this month against last month, plus monthly error counts. That
 * makes eight pairs in a fixed order. Each number comes from GetSendLogPeriodCount or
 * GetTransLogPeriodCount given a start and an end. The pairs are serialized to JSON together with
 * the total row count of each log, stored through _builderQuery.AddCrunchedDate under the
 * product's chart id, and returned. Any exception is logged and yields (null, null).
 */
using Newtonsoft.Json;
using ReportBuilderTool.Data.Enums;
using ReportBuilderTool.Data.Models;
using ReportBuilderTool.Data.ViewModels;
using ReportBuilderTool.Services.Enums;
using Serilog;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ReportBuilderTool.Data.Queries
{
  public partial class HippaQuery : IHipaaQuery
  {
    public (string, string) GetIndexCounters(Services.Enums.Product product)
    {
      try
      {
        // Year and month are read once here, while the range bounds below read DateTime.Now again
        // at each use.
        var nowYear = DateTime.Now.Year;
        var nowMonth = DateTime.Now.Month;
        // January steps back to December of the previous year. In any other month, last month is
        // the month before it in the same year.
        var lastMonth = nowMonth == 1 ? 12 : nowMonth - 1;
        var lastMonthYear = nowMonth == 1 ? nowYear - 1 : nowYear;
        // DayOfWeek numbers Sunday as 0, so adding 6 and taking mod 7 gives the days since Monday:
        // Monday 0, Wednesday 2, Sunday 6.
        var daysSinceMonday = ((int)DateTime.Now.DayOfWeek + 6) % 7;

        // A product with no case here keeps an empty chart id.
        var chartId = string.Empty;
        switch (product)
        {
          case Services.Enums.Product.ClaimMaster:
            chartId = "3c67e8c7-72e1-4988-871b-1ac09cfba63e";
            break;
          case Services.Enums.Product.ClaimPaymentMaster:
            chartId = "a6c18704-bf40-428d-9b7d-f891701f672c";
            break;
          case Services.Enums.Product.EnrollmentMaster:
            chartId = "b3b11cb2-165d-48ec-aa44-bf37e6b0e6a6";
            break;
          case Services.Enums.Product.ClaimStatus:
            chartId = "78dd1ef4-0911-4101-bfe0-3905671e84f3";
            break;
        }

        // Today and yesterday each pass one DateTime value as both start and end.
        var thisDaySend = GetSendLogPeriodCount(DateTime.Now, DateTime.Now);
        var previousDaySend = GetSendLogPeriodCount(DateTime.Now.AddDays(-1), DateTime.Now.AddDays(-1));
        // This week runs from Monday at midnight to now. Last week runs from the Monday before it
        // to the following Sunday, both at midnight. On a Wednesday, daysSinceMonday is 2, so this
        // week starts 2 days back and last week spans 9 to 3 days back.
        var thisWeekSend = GetSendLogPeriodCount(DateTime.Now.Date.AddDays(-daysSinceMonday), DateTime.Now);
        var lastWeekSend = GetSendLogPeriodCount(DateTime.Now.Date.AddDays(-(daysSinceMonday + 7)), DateTime.Now.Date.AddDays(-(daysSinceMonday + 1)));
        var thisMonthSend = GetSendLogPeriodCount(new DateTime(nowYear, nowMonth, 1), DateTime.Now);
        // Last month spans its first day to its last day, found with DateTime.DaysInMonth, both at
        // midnight.
        var lastMonthSend = GetSendLogPeriodCount(new DateTime(lastMonthYear, lastMonth, 1), new DateTime(lastMonthYear, lastMonth, DateTime.DaysInMonth(lastMonthYear, lastMonth)));

        // The trailing true asks for error counts over the same month ranges as above.
        var thisMonthSendError = GetSendLogPeriodCount(new DateTime(nowYear, nowMonth, 1), DateTime.Now, true);
        var lastMonthSendError = GetSendLogPeriodCount(new DateTime(lastMonthYear, lastMonth, 1), new DateTime(lastMonthYear, lastMonth, DateTime.DaysInMonth(lastMonthYear, lastMonth)), true);

        // Trans log counts use exactly the same ranges as the send log counts above.
        var thisDayTrans = GetTransLogPeriodCount(DateTime.Now, DateTime.Now);
        var previousDayTrans = GetTransLogPeriodCount(DateTime.Now.AddDays(-1), DateTime.Now.AddDays(-1));
        var thisWeekTrans = GetTransLogPeriodCount(DateTime.Now.Date.AddDays(-daysSinceMonday), DateTime.Now);
        var lastWeekTrans = GetTransLogPeriodCount(DateTime.Now.Date.AddDays(-(daysSinceMonday + 7)), DateTime.Now.Date.AddDays(-(daysSinceMonday + 1)));
        var thisMonthTrans = GetTransLogPeriodCount(new DateTime(nowYear, nowMonth, 1), DateTime.Now);
        var lastMonthTrans = GetTransLogPeriodCount(new DateTime(lastMonthYear, lastMonth, 1), new DateTime(lastMonthYear, lastMonth, DateTime.DaysInMonth(lastMonthYear, lastMonth)));

        var thisMonthTransError = GetTransLogPeriodCount(new DateTime(nowYear, nowMonth, 1), DateTime.Now, true);
        var lastMonthTransError = GetTransLogPeriodCount(new DateTime(lastMonthYear, lastMonth, 1), new DateTime(lastMonthYear, lastMonth, DateTime.DaysInMonth(lastMonthYear, lastMonth)), true);

        // Each entry pairs a label description with a current and a previous value keyed by
        // IndexCountAndRef, and the order added here is the order serialized.
        var indexCounters = new List<ChartObject<string, List<ChartObject<IndexCountAndRef, decimal?>>>>();
        indexCounters.Add(new ChartObject<string, List<ChartObject<IndexCountAndRef, decimal?>>>
        {
          Key = EnumReader.GetEnumDescription(IndexCountLable.TodaySend),
          Value = new List<ChartObject<IndexCountAndRef, decimal?>>
          {
            new ChartObject<IndexCountAndRef, decimal?>
            {
              Key = IndexCountAndRef.Today,
              Value = thisDaySend
            },
            new ChartObject<IndexCountAndRef, decimal?>
            {
              Key = IndexCountAndRef.Yesterday,
              Value = previousDaySend
            }
          }
        });

        indexCounters.Add(new ChartObject<string, List<ChartObject<IndexCountAndRef, decimal?>>>
        {
          Key = EnumReader.GetEnumDescription(IndexCountLable.TodayTrans),
          Value = new List<ChartObject<IndexCountAndRef, decimal?>>
          {
            new ChartObject<IndexCountAndRef, decimal?>
            {
              Key = IndexCountAndRef.Today,
              Value = thisDayTrans
            },
            new ChartObject<IndexCountAndRef, decimal?>
            {
              Key = IndexCountAndRef.Yesterday,
              Value = previousDayTrans
            }
          }
        });

        indexCounters.Add(new ChartObject<string, List<ChartObject<IndexCountAndRef, decimal?>>>
        {
          Key = EnumReader.GetEnumDescription(IndexCountLable.ThisWeekSend),
          Value = new List<ChartObject<IndexCountAndRef, decimal?>>
          {
            new ChartObject<IndexCountAndRef, decimal?>
            {
              Key = IndexCountAndRef.ThisWeek,
              Value = thisWeekSend
            },
            new ChartObject<IndexCountAndRef, decimal?>
            {
              Key = IndexCountAndRef.LastWeek,
              Value = lastWeekSend
            }
          }
        });

        indexCounters.Add(new ChartObject<string, List<ChartObject<IndexCountAndRef, decimal?>>>
        {
          Key = EnumReader.GetEnumDescription(IndexCountLable.ThisWeekTrans),
          Value = new List<ChartObject<IndexCountAndRef, decimal?>>
          {
            new ChartObject<IndexCountAndRef, decimal?>
            {
              Key = IndexCountAndRef.ThisWeek,
              Value = thisWeekTrans
            },
            new ChartObject<IndexCountAndRef, decimal?>
            {
              Key = IndexCountAndRef.LastWeek,
              Value = lastWeekTrans
            }
          }
        });

        indexCounters.Add(new ChartObject<string, List<ChartObject<IndexCountAndRef, decimal?>>>
        {
          Key = EnumReader.GetEnumDescription(IndexCountLable.ThisMonthSend),
          Value = new List<ChartObject<IndexCountAndRef, decimal?>>
          {
            new ChartObject<IndexCountAndRef, decimal?>
            {
              Key = IndexCountAndRef.ThisMonth,
              Value = thisMonthSend
            },
            new ChartObject<IndexCountAndRef, decimal?>
            {
              Key = IndexCountAndRef.LastMonth,
              Value = lastMonthSend
            }
          }
        });

        indexCounters.Add(new ChartObject<string, List<ChartObject<IndexCountAndRef, decimal?>>>
        {
          Key = EnumReader.GetEnumDescription(IndexCountLable.ThisMonthTrans),
          Value = new List<ChartObject<IndexCountAndRef, decimal?>>
          {
            new ChartObject<IndexCountAndRef, decimal?>
            {
              Key = IndexCountAndRef.ThisMonth,
              Value = thisMonthTrans
            },
            new ChartObject<IndexCountAndRef, decimal?>
            {
              Key = IndexCountAndRef.LastMonth,
              Value = lastMonthTrans
            }
          }
        });

        indexCounters.Add(new ChartObject<string, List<ChartObject<IndexCountAndRef, decimal?>>>
        {
          Key = EnumReader.GetEnumDescription(IndexCountLable.ThisMonthSendError),
          Value = new List<ChartObject<IndexCountAndRef, decimal?>>
          {
            new ChartObject<IndexCountAndRef, decimal?>
            {
              Key = IndexCountAndRef.ThisMonth,
              Value = thisMonthSendError
            },
            new ChartObject<IndexCountAndRef, decimal?>
            {
              Key = IndexCountAndRef.LastMonth,
              Value = lastMonthSendError
            }
          }
        });

        indexCounters.Add(new ChartObject<string, List<ChartObject<IndexCountAndRef, decimal?>>>
        {
          Key = EnumReader.GetEnumDescription(IndexCountLable.ThisMonthTransError),
          Value = new List<ChartObject<IndexCountAndRef, decimal?>>
          {
            new ChartObject<IndexCountAndRef, decimal?>
            {
              Key = IndexCountAndRef.ThisMonth,
              Value = thisMonthTransError
            },
            new ChartObject<IndexCountAndRef, decimal?>
            {
              Key = IndexCountAndRef.LastMonth,
              Value = lastMonthTransError
            }
          }
        });

        var indexCountersSerialize = JsonConvert.SerializeObject(indexCounters);
        // The header holds the total row counts of both logs, named SendLog and TransLog,
        // regardless of any period.
        var indexHeaderSerialize = JsonConvert.SerializeObject(new List<ChartObject<string, int>>
        {
          new ChartObject<string, int> { Key = nameof(SendLog), Value = this.SendLogDbContext.Count()},
          new ChartObject<string, int> { Key = nameof(TransLog), Value = this.TransLogDbContext.Count()},
        });
        // Storing happens before the return, so an exception while saving returns (null, null) in
        // place of the computed strings.
        _builderQuery.AddCrunchedDate(indexCountersSerialize, indexHeaderSerialize, chartId, product);
        return (indexCountersSerialize, indexHeaderSerialize);
      }
      catch (Exception ex)
      {
        Log.Logger.Error(ex, "Error Generated From Service: {exFrom}. Could Not Retrieve Index Counter", typeof(HippaQuery).ToString());
        return (null, null);
      }
    }
  }
}
