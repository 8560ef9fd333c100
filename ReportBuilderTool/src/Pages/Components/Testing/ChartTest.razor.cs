/*
 * Routes /chartTest to a page that shows one sample chart at a time. OnInitializedAsync sets a
 * flag for each chart in _drawChart, with only Line3D on, then calls every Init method to fill the
 * public data fields. ShowChart later moves the true flag to another chart. TestLoader shows and
 * hides _loaderService.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Routing;
using ReportBuilderTool.Data.ViewModels;
using ReportBuilderTool.Services.GenericServices;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ReportBuilderTool.Pages.Components.Testing
{
    [Route("/chartTest")]
    public partial class ChartTest : ComponentBase
    {
        // 3D_lINE_CHART

        public ArrayList LineDataList3D;
        public List<string> data1;
        public List<int> LinedataforDeal { get; set; }
        public List<int> LinedataforPreorder { get; set; }
        public List<int> LinedataforIntent { get; set; }
        public List<string> Years { get; set; }
        public List<string> months { get; set; }
        //Heat Map Chart
        public List<int> Data1 { get; set; }
        public List<int> Data2 { get; set; }
        public List<ChartValModel> SampleData { get; set; }
        public List<List<Object>> data { get; set; }

        //3D_BAR_CHART
        public List<string> X;
        public List<string> Y;
        public List<string> Z;
        public ArrayList Values;
        public List<string> words;
        public ArrayList arlist;
        //END
        public List<ChartValModel> PieRoseDataset;
        public List<ChartValModel> DonutDataset;
        public ArrayList DataSet1;
        public ArrayList DataSet2;
        public List<int> MaxValues;
        public List<string> TextData;
        public List<int> Valuesforallocatedbudjet;
        public List<int> ValuesActualSpending;
        public List<ChartValModel> PieDataset;



        /// <summary>
        /// The chart whose flag ShowChart turns off before setting the new one. It starts at the
        /// enum's default value.
        /// </summary>
        private charts _currentChart;

        protected override Task OnInitializedAsync()
        {
            _drawChart[charts.Line3D] = true;
            _drawChart[charts.Bar3D] = false;
            _drawChart[charts.Scatter3D] = false;
            _drawChart[charts.PieRose] = false;
            _drawChart[charts.Donut] = false;
            _drawChart[charts.Pie] = false;
            _drawChart[charts.Scatter] = false;
            _drawChart[charts.Sonar] = false;
            _drawChart[charts.Line] = false;
            _drawChart[charts.HorizontalBar] = false;
            _drawChart[charts.USHeatMap] = false;
            _drawChart[charts.CalendarHeatMap] = false;
            // The Init calls run after the flags are set and before the base call returns, so the
            // data is in place before the page first draws.
            Init3DLine();
            Init3DBar();
            Init3DScatter();
            InitPieRose();
            InitDonut();

            InitScatter();
            InitSonar();
            InitPie();
            InitLine();
            InitHorizontalBar();
            InitUSHeatMap();
            InitCalendarHeatMap();
            return base.OnInitializedAsync();
        }

        /// <summary>
        /// Shows the loader with a message, keeps it up for two seconds, then hides it.
        /// </summary>
        private async Task TestLoader()
        {
            _loaderService.Show("Crunching Data, Please wait");
            await System.Threading.Tasks.Task.Delay(2000);
            _loaderService.Hide();
        }

        private void ShowChart(charts chart)
        {
            // Because the old flag is cleared first, picking the current chart again leaves it on.
            _drawChart[_currentChart] = false;
            _currentChart = chart;
            _drawChart[chart] = true;
        }


        private void Init3DLine()
        {
            data1 = new List<string>() { "Data1","Data2","Data3"};
            LineDataList3D = new ArrayList();
            // Steps x from 0 to just under 25 by 0.001, which gives about 25,000 points. Each
            // point is [b, c, d]: a circle of radius 1 + 0.25·cos(75x), rising with x plus a
            // 2·sin(75x) wobble. At x = 0 the point is [1.25, 0, 0].
            for (double x = 0; x < 25; x += 0.001)
            {
                double a = x;
                double b = (1 + 0.25 * Math.Cos(75 * x)) * Math.Cos(x);
                double c = (1 + 0.25 * Math.Cos(75 * x)) * Math.Sin(x);
                double d = a + 2 * Math.Sin(75 * x);
                List<double> point = new List<double>();
                point.Add(b);
                point.Add(c);
                point.Add(d);
                LineDataList3D.Add(point);
            }

        }
       

      
    }
}
