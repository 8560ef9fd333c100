/*
 * Fills the sample data for the chart test page. Each Init method builds a new collection and
 * assigns it to a ChartTest field, replacing whatever was there. OnInitializedAsync calls them all
 * once. Values are fixed literals, except in InitCalendarHeatMap, which draws random numbers, so
 * that data changes on every load.
 */
using ReportBuilderTool.Data.ViewModels;
using System;
using System.Collections;
using System.Collections.Generic;

namespace ReportBuilderTool.Pages.Components.Testing
{
    public partial class ChartTest
    {

        /// <summary>
        /// Eight entries. Each name holds label text that repeats the amount as a string, so
        /// changing value alone leaves the label and the number out of step.
        /// </summary>
        private void InitPieRose()
        {
            PieRoseDataset = new List<ChartValModel>
    {
        new ChartValModel { value = 2125, name = "Apple : 2125B" } ,
        new ChartValModel { value = 1882, name = "Saudi Aramco : 1882B" },
        new ChartValModel { value = 1688, name = "Amazon : 1688B" },
        new ChartValModel {  value = 1656, name = "Alphabet (Google) : 1656B" },
        new ChartValModel { value = 942, name = "Microsoft : 942B"},
        new ChartValModel { value = 939.27, name = "Facebook : 939.27B" },
        new ChartValModel { value = 736.75, name = "Tencent : 736.75B" },
        new ChartValModel { value = 655.0, name = "Berkshire Hathaway : 655.00B" }
    };
        }
        /// <summary>
        /// Same eight entries as InitPieRose, but in a separate list of separate objects, so
        /// changing one chart's list does not touch the others.
        /// </summary>
        private void InitDonut()
        {
            DonutDataset = new List<ChartValModel>
    {
        new ChartValModel { value = 2125, name = "Apple : 2125B" } ,
        new ChartValModel { value = 1882, name = "Saudi Aramco : 1882B" },
        new ChartValModel { value = 1688, name = "Amazon : 1688B" },
        new ChartValModel {  value = 1656, name = "Alphabet (Google) : 1656B" },
        new ChartValModel { value = 942, name = "Microsoft : 942B"},
        new ChartValModel { value = 939.27, name = "Facebook : 939.27B" },
        new ChartValModel { value = 736.75, name = "Tencent : 736.75B" },
        new ChartValModel { value = 655.0, name = "Berkshire Hathaway : 655.00B" }
    };
        }
        /// <summary>
        /// Two series of 40 points each, and every point is a two-element double array. ArrayList
        /// holds them as object, so a reader has to cast each item back to double[].
        /// </summary>
        private void InitScatter()
        {
            // Each call makes new lists, so calling it again replaces the points instead of adding
            // to the old ones.
            DataSet1 = new ArrayList();
            DataSet2 = new ArrayList();
            DataSet1.Add(new double[] { 167.6, 54.5 });
            DataSet1.Add(new double[] { 163.8, 58.5 });
            DataSet1.Add(new double[] { 168.9, 62.3 });
            DataSet1.Add(new double[] { 166.4, 56.6 });
            DataSet1.Add(new double[] { 161.3, 67.9 });
            DataSet1.Add(new double[] { 160.2, 52.1 });
            DataSet1.Add(new double[] { 170.0, 73.2 });
            DataSet1.Add(new double[] { 162.1, 53.6 });
            DataSet1.Add(new double[] { 152.0, 45.8 });
            DataSet1.Add(new double[] { 160.0, 54.4 });
            DataSet1.Add(new double[] { 176.5, 83.0 });
            DataSet1.Add(new double[] { 162.0, 55.0 });
            DataSet1.Add(new double[] { 154.4, 46.2 });
            // Repeated pairs such as {162.0, 55.0} stay as separate entries, so the series keeps
            // all 40 points.
            DataSet1.Add(new double[] { 162.0, 55.0 });
            DataSet1.Add(new double[] { 160.0, 47.0 });
            DataSet1.Add(new double[] { 162.0, 55.0 });
            DataSet1.Add(new double[] { 170.5, 67.8 });
            DataSet1.Add(new double[] { 179.9, 67.3 });
            DataSet1.Add(new double[] { 173.0, 59.8 });
            DataSet1.Add(new double[] { 174.0, 54.5 });
            DataSet1.Add(new double[] { 177.6, 64.5 });
            DataSet1.Add(new double[] { 173.8, 68.5 });
            DataSet1.Add(new double[] { 178.9, 72.3 });
            DataSet1.Add(new double[] { 176.4, 66.6 });
            DataSet1.Add(new double[] { 171.3, 57.9 });
            DataSet1.Add(new double[] { 170.2, 62.1 });
            DataSet1.Add(new double[] { 180.0, 83.2 });
            DataSet1.Add(new double[] { 172.1, 63.6 });
            DataSet1.Add(new double[] { 162.0, 55.8 });
            DataSet1.Add(new double[] { 170.0, 64.4 });
            DataSet1.Add(new double[] { 166.5, 93.0 });
            DataSet1.Add(new double[] { 172.0, 65.0 });
            DataSet1.Add(new double[] { 164.4, 56.2 });
            DataSet1.Add(new double[] { 172.0, 65.0 });
            DataSet1.Add(new double[] { 170.0, 57.0 });
            DataSet1.Add(new double[] { 172.0, 65.0 });
            DataSet1.Add(new double[] { 170.5, 57.8 });
            DataSet1.Add(new double[] { 189.9, 77.3 });
            DataSet1.Add(new double[] { 183.0, 69.8 });
            DataSet1.Add(new double[] { 184.0, 64.5 });
            // Here DataSet2 starts. Its first 20 points are DataSet1's last 20 with the first
            // coordinate lowered by 100: 177.6 becomes 77.6, and the second coordinate stays the
            // same.
            DataSet2.Add(new double[] { 77.6, 64.5 });
            DataSet2.Add(new double[] { 73.8, 68.5 });
            DataSet2.Add(new double[] { 78.9, 72.3 });
            DataSet2.Add(new double[] { 76.4, 66.6 });
            DataSet2.Add(new double[] { 71.3, 57.9 });
            DataSet2.Add(new double[] { 70.2, 62.1 });
            DataSet2.Add(new double[] { 80.0, 83.2 });
            DataSet2.Add(new double[] { 72.1, 63.6 });
            DataSet2.Add(new double[] { 62.0, 55.8 });
            DataSet2.Add(new double[] { 70.0, 64.4 });
            DataSet2.Add(new double[] { 66.5, 93.0 });
            DataSet2.Add(new double[] { 72.0, 65.0 });
            DataSet2.Add(new double[] { 64.4, 56.2 });
            DataSet2.Add(new double[] { 72.0, 65.0 });
            DataSet2.Add(new double[] { 70.0, 57.0 });
            DataSet2.Add(new double[] { 72.0, 65.0 });
            DataSet2.Add(new double[] { 70.5, 57.8 });
            DataSet2.Add(new double[] { 89.9, 77.3 });
            DataSet2.Add(new double[] { 83.0, 69.8 });
            DataSet2.Add(new double[] { 84.0, 64.5 });
            // A second block of 20 with the same second coordinates again, but the first
            // coordinate is lowered by 90 instead of 100, so 177.6 becomes 87.6 here.
            DataSet2.Add(new double[] { 87.6, 64.5 });
            DataSet2.Add(new double[] { 83.8, 68.5 });
            DataSet2.Add(new double[] { 88.9, 72.3 });
            DataSet2.Add(new double[] { 86.4, 66.6 });
            DataSet2.Add(new double[] { 81.3, 57.9 });
            DataSet2.Add(new double[] { 80.2, 62.1 });
            DataSet2.Add(new double[] { 90.0, 83.2 });
            DataSet2.Add(new double[] { 82.1, 63.6 });
            DataSet2.Add(new double[] { 72.0, 55.8 });
            DataSet2.Add(new double[] { 80.0, 64.4 });
            DataSet2.Add(new double[] { 76.5, 93.0 });
            DataSet2.Add(new double[] { 82.0, 65.0 });
            DataSet2.Add(new double[] { 74.4, 56.2 });
            DataSet2.Add(new double[] { 82.0, 65.0 });
            DataSet2.Add(new double[] { 80.0, 57.0 });
            DataSet2.Add(new double[] { 82.0, 65.0 });
            DataSet2.Add(new double[] { 80.5, 57.8 });
            DataSet2.Add(new double[] { 99.9, 77.3 });
            DataSet2.Add(new double[] { 93.0, 69.8 });
            DataSet2.Add(new double[] { 94.0, 64.5 });
        }
        /// <summary>
        /// Four parallel lists of six entries each, kept in the same order. At every index both
        /// value lists stay below the MaxValues entry. For example, index 2 pairs "Information
        /// Techology" with 30000, 28000 and 28000.
        /// </summary>
        private void InitSonar()
        {
            MaxValues = new List<int> { 6000, 16000, 30000, 38000, 52000, 25000 };
            TextData = new List<string> { "Sales", "Administration", "Information Techology", "Customer Support", "Development", "Marketing" };
            Valuesforallocatedbudjet = new List<int> { 4300, 10000, 28000, 35000, 50000, 19000 };
            ValuesActualSpending = new List<int> { 5000, 14000, 28000, 31000, 42000, 21000 };
        }
        /// <summary>
        /// A third copy of the same eight entries, again in its own list.
        /// </summary>
        private void InitPie()
        {
            PieDataset = new List<ChartValModel>
    {
        new ChartValModel { value = 2125, name = "Apple : 2125B" } ,
        new ChartValModel { value = 1882, name = "Saudi Aramco : 1882B" },
        new ChartValModel { value = 1688, name = "Amazon : 1688B" },
        new ChartValModel {  value = 1656, name = "Alphabet (Google) : 1656B" },
        new ChartValModel { value = 942, name = "Microsoft : 942B"},
        new ChartValModel { value = 939.27, name = "Facebook : 939.27B" },
        new ChartValModel { value = 736.75, name = "Tencent : 736.75B" },
        new ChartValModel { value = 655.0, name = "Berkshire Hathaway : 655.00B" }
    };
        }



        /// <summary>
        /// Three series of seven values each, all the same length, so they pair up index by index.
        /// </summary>
        private void InitLine()
        {
            LinedataforDeal = new List<int> { 10, 12, 21, 54, 260, 830, 710 };
            LinedataforPreorder = new List<int> { 30, 182, 434, 791, 390, 30, 10 };
            LinedataforIntent = new List<int> { 1320, 1132, 601, 234, 120, 90, 20 };
        }

        /// <summary>
        /// months has six labels, and Data1 and Data2 each have six values, one per label. Years
        /// holds two labels, one for each of the two data lists.
        /// </summary>
        private void InitHorizontalBar()
        {
            Years = new List<string> { "2015", "2016" };
            months = new List<string>() { 
            "Jan", 
            "Feb",
            "Mar",
            "Apr",
            "May",
            "Jun"
            };
            Data1 = new List<int> { 18203, 23489, 29034, 104970, 131744, 630230 };
            Data2 = new List<int> { 19325, 23438, 31000, 121594, 134141, 681807 };
        }

        /// <summary>
        /// 53 entries keyed by two-letter code. USHeatMap.BuildOption drops entries that have no
        /// tile, and PR and PU have none; the other 51 codes each match one tile.
        /// </summary>
        private void InitUSHeatMap()
        {
            SampleData = new List<ChartValModel>
    {
        new ChartValModel { name = "AL", value = 4822023 },
        new ChartValModel { name = "AK", value = 731449 },
        new ChartValModel { name = "AZ", value = 6553255 },
        new ChartValModel { name = "AR", value = 2949131 },
        new ChartValModel { name = "CA", value = 38041430 },
        new ChartValModel { name = "CO", value = 5187582 },
        new ChartValModel { name = "CT", value = 3590347 },
        new ChartValModel { name = "DE", value = 917092 },
        new ChartValModel { name = "DC", value = 632323 },
        new ChartValModel { name = "FL", value = 19317568 },
        new ChartValModel { name = "GA", value = 9919945 },
        new ChartValModel { name = "HI", value = 1392313 },
        new ChartValModel { name = "ID", value = 1595728 },
        new ChartValModel { name = "IL", value = 12875255 },
        new ChartValModel { name = "IN", value = 6537334 },
        new ChartValModel { name = "IA", value = 3074186 },
        new ChartValModel { name = "KS", value = 2885905 },
        new ChartValModel { name = "KY", value = 4380415 },
        new ChartValModel { name = "LA", value = 4601893 },
        new ChartValModel { name = "ME", value = 1329192 },
        new ChartValModel { name = "MD", value = 5884563 },
        new ChartValModel { name = "MA", value = 6646144 },
        new ChartValModel { name = "MI", value = 9883360 },
        new ChartValModel { name = "MN", value = 5379139 },
        new ChartValModel { name = "MS", value = 2984926 },
        new ChartValModel { name = "MO", value = 6021988 },
        new ChartValModel { name = "MT", value = 1005141 },
        new ChartValModel { name = "NE", value = 1855525 },
        new ChartValModel { name = "NV", value = 2758931 },
        new ChartValModel { name = "NH", value = 1320718 },
        new ChartValModel { name = "NJ", value = 8864590 },
        new ChartValModel { name = "NM", value = 2085538 },
        new ChartValModel { name = "NY", value = 19570261 },
        new ChartValModel { name = "NC", value = 9752073 },
        new ChartValModel { name = "ND", value = 699628 },
        new ChartValModel { name = "OH", value = 11544225 },
        new ChartValModel { name = "OK", value = 3814820 },
        new ChartValModel { name = "OR", value = 3899353 },
        new ChartValModel { name = "PA", value = 12763536 },
        new ChartValModel { name = "RI", value = 1050292 },
        new ChartValModel { name = "SC", value = 4723723 },
        new ChartValModel { name = "SD", value = 833354 },
        new ChartValModel { name = "TN", value = 6456243 },
        new ChartValModel { name = "TX", value = 26059203 },
        new ChartValModel { name = "UT", value = 2855287 },
        new ChartValModel { name = "VT", value = 626011 },
        new ChartValModel { name = "VA", value = 8185867 },
        new ChartValModel { name = "WA", value = 6897012 },
        new ChartValModel { name = "WV", value = 1855413 },
        new ChartValModel { name = "WI", value = 5726398 },
        new ChartValModel { name = "WY", value = 576412 },
        new ChartValModel { name = "PR", value = 3667084 },
        new ChartValModel { name = "PU", value = 4667084 }
    };
        }
        /// <summary>
        /// One [date text, number] pair per day, with start and end both included through &lt;=, so
        /// a non-leap year gives 365 pairs. Random.Next's upper bound is exclusive, so the numbers
        /// run from 0 to 999.
        /// </summary>
        private void InitCalendarHeatMap()
        {
            data = new List<List<object>>();

            var start = new DateTime(2021, 1, 1);
            var end = new DateTime(2021, 12, 31);
            // An unseeded Random, so the values do not repeat between loads.
            var rand = new Random();
            for (var dt = start; dt <= end; dt = dt.AddDays(1))
            {
                var val = rand.Next(0, 1000);
                var dayData = new List<object>();
                // Each inner list holds exactly two items: the date as yyyy-MM-dd text, then the
                // number.
                dayData.Add(dt.ToString("yyyy-MM-dd"));
                dayData.Add(val);
                data.Add(dayData);
            }
        }
    }
}
