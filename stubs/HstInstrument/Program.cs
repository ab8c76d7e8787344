// Stand-in for the sonic logging instrument: writes .HST test files from its command line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using WelteRel;

namespace HstInstrument
{
    internal static class Program
    {
        private const string Usage =
            "usage: HstInstrument.exe file.HST startDepth(m) step(mm) points span12(mm) span13(mm) interval(us) sampleLength velocity(km/s | depth:v,depth:v,...) [delay(us) [highPass(Hz) lowPass(Hz) [amendTime(us)]]]";

        private static int Main(string[] args)
        {
            if (!TryParse(args, out Options o))
            {
                Console.Error.WriteLine(Usage);
                return 1;
            }

            ylHstDs.ylHstFileDataStructure data = Build(o);
            using (FileStream fs = new FileStream(o.File, FileMode.Create, FileAccess.Write))
            {
                new BinaryFormatter().Serialize(fs, data);
            }
            Console.WriteLine("wrote {0}: 2 sections x {1} points, depth {2} .. {3} m",
                o.File, o.Points,
                Math.Round(o.StartDepth, 5).ToString(CultureInfo.InvariantCulture),
                Math.Round(o.StartDepth + (o.Points - 1) * o.Step / 1000.0, 5).ToString(CultureInfo.InvariantCulture));
            return 0;
        }

        private sealed class Options
        {
            public string File;
            public double StartDepth;
            public double Step;
            public int Points;
            public double Span12;
            public double Span13;
            public double Interval;
            public int SampleLength;
            public List<KeyValuePair<double, double>> Layers; // (start depth m, velocity km/s), sorted
            public double Delay;
            public double HighPass;  // Hz; with LowPass given, the digital filter is on
            public double LowPass;
            public bool Filter;
            public double AmendTime; // us
        }

        private static bool Num(string s, out double v)
        {
            return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out v)
                && !double.IsNaN(v) && !double.IsInfinity(v);
        }

        private static bool TryParse(string[] a, out Options o)
        {
            o = new Options();
            if (a.Length != 9 && a.Length != 10 && a.Length != 12 && a.Length != 13) return false;
            o.File = a[0];
            if (string.IsNullOrWhiteSpace(o.File)) return false;
            if (!Num(a[1], out o.StartDepth)) return false;
            if (!Num(a[2], out o.Step) || o.Step <= 0) return false;
            if (!int.TryParse(a[3], NumberStyles.Integer, CultureInfo.InvariantCulture, out o.Points) || o.Points < 1) return false;
            if (!Num(a[4], out o.Span12) || o.Span12 <= 0) return false;
            if (!Num(a[5], out o.Span13) || o.Span13 <= 0) return false;
            if (!Num(a[6], out o.Interval) || o.Interval <= 0) return false;
            if (!int.TryParse(a[7], NumberStyles.Integer, CultureInfo.InvariantCulture, out o.SampleLength) || o.SampleLength < 1) return false;
            if (!ParseVelocity(a[8], out o.Layers)) return false;
            o.Delay = 0;
            if (a.Length >= 10 && !Num(a[9], out o.Delay)) return false;
            o.Filter = a.Length >= 12;
            if (o.Filter && (!Num(a[10], out o.HighPass) || o.HighPass < 0 || !Num(a[11], out o.LowPass) || o.LowPass < 0)) return false;
            if (a.Length == 13 && !Num(a[12], out o.AmendTime)) return false;
            return true;
        }

        // "4.5" -> one layer from -inf; "0:4.5,6:3.2" -> layers by start depth.
        private static bool ParseVelocity(string s, out List<KeyValuePair<double, double>> layers)
        {
            layers = new List<KeyValuePair<double, double>>();
            if (string.IsNullOrWhiteSpace(s)) return false;
            if (s.IndexOf(':') < 0)
            {
                if (!Num(s, out double v) || v <= 0) return false;
                layers.Add(new KeyValuePair<double, double>(double.NegativeInfinity, v));
                return true;
            }
            foreach (string part in s.Split(','))
            {
                string[] kv = part.Split(':');
                if (kv.Length != 2) return false;
                if (!Num(kv[0].Trim(), out double d)) return false;
                if (!Num(kv[1].Trim(), out double v) || v <= 0) return false;
                layers.Add(new KeyValuePair<double, double>(d, v));
            }
            layers.Sort((x, y) => x.Key.CompareTo(y.Key));
            return layers.Count > 0;
        }

        // Layer whose start depth is the largest one <= depth; above the first layer, the first layer.
        private static double VelocityAt(List<KeyValuePair<double, double>> layers, double depth)
        {
            double v = layers[0].Value;
            foreach (var l in layers)
            {
                if (l.Key <= depth + 1e-9) v = l.Value;
                else break;
            }
            return v;
        }

        private static ylHstDs.ylHstFileDataStructure Build(Options o)
        {
            var data = new ylHstDs.ylHstFileDataStructure();
            ylHstDs.CPstJobParam job = data.config.jobSetting;

            job.jobInfo.prjName = "HstInstrument test";
            job.jobInfo.testDate = DateTime.Now;
            job.jobInfo.company = "Test Co";
            job.jobInfo.person = "Tester";
            job.jobInfo.prjAdd = "Test site";
            job.pileInfo.pileNO = "ZK1";
            job.move = (float)o.Step;
            job.interval = (float)o.Interval;
            job.sampleLength = o.SampleLength;
            job.standard = 0;
            job.highPass = (float)o.HighPass;
            job.lowPass = (float)o.LowPass;
            job.digitalFilter = o.Filter;
            for (int p = 1; p <= 3; p++)
                job.chInfo.Add(new ylHstDs.CPstChInfo { enable = true, pipeNo = p, startDepth = 0 });

            double[] spans = { o.Span12, o.Span13 };
            foreach (double span in spans)
            {
                job.sectInfo.Add(new ylHstDs.CPstSectInfo
                {
                    enable = true,
                    visible = true,
                    pipeSpacing = (float)span,
                    delay = (float)o.Delay,
                    gain = 1,
                    sysDelay = 0
                });
            }
            data.config.deviceInfo.sysAmend.amendTime = (float)o.AmendTime;

            double deepest = o.StartDepth + (o.Points - 1) * o.Step / 1000.0;
            for (int s = 0; s < 2; s++)
            {
                var sect = new ylHstDs.ylHstSectDataStructure
                {
                    enable = true,
                    sectNo = s,
                    sourNO = 1,
                    destNO = s + 2
                };
                for (int i = 0; i < o.Points; i++)
                {
                    double depth = Math.Round(deepest - i * o.Step / 1000.0, 5);
                    double v = VelocityAt(o.Layers, depth);              // km/s == mm/us
                    int n0 = (int)Math.Round((spans[s] / v) / o.Interval);
                    var pt = new ylHstDs.CPstPointData
                    {
                        index = i,
                        sourDepth = (float)depth,
                        destDepth = (float)depth,
                        pipeSpacing = (float)spans[s],
                        interval = (float)o.Interval,
                        gain = 1,
                        delay = (float)o.Delay,
                        sampleLen = o.SampleLength,
                        moved = (float)o.Step
                    };
                    pt.data.AddRange(Waveform(o.SampleLength, n0, o.Interval, s * 100003 + i));
                    pt.backupData.AddRange(pt.data);
                    sect.points.Add(pt);
                }
                sect.sourStartDepth = sect.destStartDepth = sect.points[0].destDepth;
                data.sectData.Add(sect);
            }
            return data;
        }

        // Noise (|x| <= 15) before n0; from n0 on a damped 40 kHz sine of amplitude 1000 plus the noise.
        private static List<float> Waveform(int length, int n0, double interval, int seed)
        {
            var rnd = new Random(seed);
            var w = new List<float>(length);
            for (int n = 0; n < length; n++)
            {
                double x = rnd.Next(-15, 16);
                if (n >= n0)
                {
                    double tUs = (n - n0) * interval;
                    x += 1000.0 * Math.Exp(-tUs / 200.0) * Math.Sin(2 * Math.PI * 40000.0 * tUs * 1e-6);
                }
                w.Add((float)x);
            }
            return w;
        }
    }
}
