// Draws an ECharts option (built by the chart components) into the element with this id.
window.DrawChart = function (id, option) {
    var el = document.getElementById(id);
    if (!el || !window.echarts) return;
    var chart = echarts.getInstanceByDom(el) || echarts.init(el);
    chart.setOption(option, true);
    if (!el.dataset.resize) {
        el.dataset.resize = "1";
        window.addEventListener("resize", function () { chart.resize(); });
    }
};
