/*
 * A timer fires Sample every Interval. Each round subtracts the previous cumulative readings kept
 * in _lastCpu, _lastTime and _lastProduct from fresh ones, so every figure covers one interval.
 * Every series goes through Add, which copies it and trims it to Samples points. When the whole
 * round succeeds, Notify is raised. Only the timer callback writes the shared static state;
 * readers simply take whichever series object is current.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using ReportBuilderTool.Services.Enums;
using Serilog;

namespace ReportBuilderTool.Services.GenericServices
{
    // Resource monitor behind the system-monitor charts: every few seconds it samples the machine's CPU (%) and
    // used memory (MB) and, per product program (a process whose command line names the product, e.g.
    // HIPAAClaimMaster.exe for ClaimMaster), its CPU (%), memory (MB) and disk reads/writes (KB) since the last
    // sample (Linux /proc). It keeps the latest samples per series and raises Notify after each round.
    // It starts on first use.
    public static class Perfmon
    {
        /// <summary>
        /// 30 samples at 2 s each keep about one minute of history per series.
        /// </summary>
        private const int Samples = 30;
        private static readonly TimeSpan Interval = TimeSpan.FromSeconds(2);
        /// <summary>
        /// Held in a static field so the timer stays referenced and keeps firing.
        /// </summary>
        private static readonly Timer Sampler;
        /// <summary>
        /// Cumulative tick counters from the previous ReadCpu, subtracted on the next round.
        /// </summary>
        private static (long busy, long total) _lastCpu;
        private static DateTime _lastTime = DateTime.Now;
        /// <summary>
        /// Cumulative CPU time and byte counts per product from the last round. A product has no
        /// entry until its first round.
        /// </summary>
        private static readonly Dictionary<Product, (TimeSpan cpu, long read, long write)> _lastProduct = new();

        public static event Action Notify;

        // each series is replaced as a whole on every sample, so readers always see a complete one
        public static SortedDictionary<DateTime, double> HistoricTotalCpu { get; private set; } = new();
        public static SortedDictionary<DateTime, double> HistoricTotalRam { get; private set; } = new();
        public static SortedDictionary<DateTime, double> HistoricCmCpu { get; private set; } = new();
        public static SortedDictionary<DateTime, double> HistoricCmRam { get; private set; } = new();
        public static SortedDictionary<DateTime, double> HistoricCmIoReads { get; private set; } = new();
        public static SortedDictionary<DateTime, double> HistoricCmIoWrites { get; private set; } = new();
        public static SortedDictionary<DateTime, double> HistoricCpmCpu { get; private set; } = new();
        public static SortedDictionary<DateTime, double> HistoricCpmRam { get; private set; } = new();
        public static SortedDictionary<DateTime, double> HistoricCpmIoReads { get; private set; } = new();
        public static SortedDictionary<DateTime, double> HistoricCpmIoWrites { get; private set; } = new();
        public static SortedDictionary<DateTime, double> HistoricEmCpu { get; private set; } = new();
        public static SortedDictionary<DateTime, double> HistoricEmRam { get; private set; } = new();
        public static SortedDictionary<DateTime, double> HistoricEmIoReads { get; private set; } = new();
        public static SortedDictionary<DateTime, double> HistoricEmIoWrites { get; private set; } = new();

        /// <summary>
        /// Reading the CPU baseline here means the first sample covers only the first interval. The
        /// first tick comes after Interval, not at once.
        /// </summary>
        static Perfmon()
        {
            _lastCpu = ReadCpu();
            Sampler = new Timer(_ => Sample(), null, Interval, Interval);
        }

        private static void Sample()
        {
            try
            {
                DateTime now = DateTime.Now;
                // The real elapsed time feeds the per-product CPU share, so a late tick does not
                // inflate the percentage.
                double seconds = (now - _lastTime).TotalSeconds;
                _lastTime = now;

                var cpu = ReadCpu();
                long total = cpu.total - _lastCpu.total;
                // Example: busy ticks grew by 150 out of 600 total, giving 25. Without /proc/stat
                // both reads are (0, 0), so total is 0 and the value is 0.
                HistoricTotalCpu = Add(HistoricTotalCpu, now, total > 0 ? 100.0 * (cpu.busy - _lastCpu.busy) / total : 0);
                _lastCpu = cpu;
                // Each line looks like "MemTotal:  16384000 kB". The number before the unit is
                // kept, in kB. If the file is missing, the read throws and the round ends in the
                // catch.
                var memory = File.ReadAllLines("/proc/meminfo").ToDictionary(l => l.Split(':')[0], l => long.Parse(l.Split(':')[1].Trim().Split(' ')[0]));
                // Used memory is total minus available, converted to MB: 16384000 − 12288000 =
                // 4096000 kB, /1024 = 4000 MB.
                HistoricTotalRam = Add(HistoricTotalRam, now, (memory["MemTotal"] - memory["MemAvailable"]) / 1024.0);

                // One process snapshot serves all three products, so they are measured against the
                // same list.
                var processes = Process.GetProcesses();
                var cm = SampleProduct(Product.ClaimMaster, processes, seconds);
                HistoricCmCpu = Add(HistoricCmCpu, now, cm.cpu); HistoricCmRam = Add(HistoricCmRam, now, cm.ram);
                HistoricCmIoReads = Add(HistoricCmIoReads, now, cm.read); HistoricCmIoWrites = Add(HistoricCmIoWrites, now, cm.write);
                var cpm = SampleProduct(Product.ClaimPaymentMaster, processes, seconds);
                HistoricCpmCpu = Add(HistoricCpmCpu, now, cpm.cpu); HistoricCpmRam = Add(HistoricCpmRam, now, cpm.ram);
                HistoricCpmIoReads = Add(HistoricCpmIoReads, now, cpm.read); HistoricCpmIoWrites = Add(HistoricCpmIoWrites, now, cpm.write);
                var em = SampleProduct(Product.EnrollmentMaster, processes, seconds);
                HistoricEmCpu = Add(HistoricEmCpu, now, em.cpu); HistoricEmRam = Add(HistoricEmRam, now, em.ram);
                HistoricEmIoReads = Add(HistoricEmIoReads, now, em.read); HistoricEmIoWrites = Add(HistoricEmIoWrites, now, em.write);
                // Process is IDisposable, so each one is disposed once all products are measured.
                foreach (var p in processes) p.Dispose();

                // Raised on a timer thread, so handlers that update UI must switch to their own
                // context.
                Notify?.Invoke();
            }
            catch (Exception ex)
            {
                // An exception mid-round keeps the series already replaced and the updated
                // _lastTime, but skips Notify for that round.
                Log.Logger.Error("Perfmon sample: " + ex.Message);
            }
        }

        // /proc/stat "cpu" line: user nice system idle iowait irq softirq steal
        private static (long busy, long total) ReadCpu()
        {
            if (!File.Exists("/proc/stat")) return (0, 0);
            // Skip(1) drops the "cpu" label, and Take(8) stops after steal, so the guest counters
            // are ignored.
            long[] ticks = File.ReadLines("/proc/stat").First().Split(' ', StringSplitOptions.RemoveEmptyEntries).Skip(1).Take(8).Select(long.Parse).ToArray();
            long total = ticks.Sum();
            // Idle and iowait, the fourth and fifth counters, count as not busy. The other six
            // count as busy.
            return (total - ticks[3] - ticks[4], total);
        }

        private static (double cpu, double ram, double read, double write) SampleProduct(Product product, Process[] processes, double seconds)
        {
            TimeSpan cpu = TimeSpan.Zero;
            long ram = 0, read = 0, write = 0;
            foreach (var process in processes)
            {
                try
                {
                    // The cmdline text holds the arguments joined by NUL bytes, and Contains still
                    // finds the name inside it. Without the file, only the process name is
                    // checked.
                    string commandLine = File.Exists($"/proc/{process.Id}/cmdline") ? File.ReadAllText($"/proc/{process.Id}/cmdline") : process.ProcessName;
                    // Matching is by substring of the enum name, case-insensitive, so
                    // "ClaimMaster" is found in "HIPAAClaimMaster.exe".
                    if (!commandLine.Contains(product.ToString(), StringComparison.OrdinalIgnoreCase)) continue;
                    cpu += process.TotalProcessorTime;
                    ram += process.WorkingSet64;
                    foreach (string line in File.ReadLines($"/proc/{process.Id}/io"))
                    {
                        // These are cumulative byte counts since the process started. The prefix
                        // lengths 11 and 12 strip the labels before parsing.
                        if (line.StartsWith("read_bytes:")) read += long.Parse(line.Substring(11).Trim());
                        if (line.StartsWith("write_bytes:")) write += long.Parse(line.Substring(12).Trim());
                    }
                }
                catch (Exception) { } // the process ended or is not ours to read
            }
            // With no earlier entry, the current totals become the baseline, so the first round
            // reports 0 CPU and 0 I/O.
            var last = _lastProduct.TryGetValue(product, out var l) ? l : (cpu, read, write);
            _lastProduct[product] = (cpu, read, write);
            // Example: 3 s more CPU time over 2 s on 4 cores gives 100×3/(2×4) = 37.5. Max(0, …)
            // keeps a drop in the sum, such as when a matched process ends, from turning negative.
            double cpuPercent = seconds > 0 ? 100.0 * Math.Max(0, (cpu - last.cpu).TotalSeconds) / (seconds * Environment.ProcessorCount) : 0;
            // RAM is the current sum of working sets in MB, not a delta. Reads and writes are the
            // KB gained since the last round, clamped at 0 in the same way.
            return (cpuPercent, ram / 1048576.0, Math.Max(0, read - last.read) / 1024.0, Math.Max(0, write - last.write) / 1024.0);
        }

        private static SortedDictionary<DateTime, double> Add(SortedDictionary<DateTime, double> series, DateTime time, double value)
        {
            // Copying rather than editing leaves any dictionary a reader already holds unchanged.
            // A repeated timestamp overwrites its entry, and values are rounded to two decimals.
            var next = new SortedDictionary<DateTime, double>(series) { [time] = Math.Round(value, 2) };
            while (next.Count > Samples) next.Remove(next.Keys.First());
            // The oldest keys sort first, so trimming from the front keeps the newest Samples
            // points.
            return next;
        }
    }
}
