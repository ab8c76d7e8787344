using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using WelteRel;
using Xunit;
using static WelteRel.ylHstDs;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Writes a small test file: 5 points 100 mm apart (1.4 m deepest, points[0], up to 1.0 m),
    /// 1 µs samples, 2 µs delay, spans 300 and 800 mm. Each wave is silent up to its arrival,
    /// then 50 (one sample early), 500, 900, 600, -400, so the pick at threshold 100 is the 500
    /// and the first peak the 900. Arrivals are set as picked: CH1-2 at 100 µs (3 km/s), CH1-3 at
    /// 225 µs, which makes a rock velocity of 500 mm / 125 µs = 4 km/s.
    /// </summary>
    public static class HstFile
    {
        public const int Points = 5;
        public static readonly int[] Arrival = { 98, 223 };
        public static readonly float[] Span = { 300, 800 };

        public static ylHstFileDataStructure Build()
        {
            ylHstFileDataStructure file = new ylHstFileDataStructure();
            CPstJobParam job = file.config.jobSetting;
            job.move = 100;
            job.interval = 1;
            job.sampleLength = 300;
            job.jobInfo.prjName = "test";
            for (int s = 0; s < 2; s++)
            {
                job.sectInfo.Add(new CPstSectInfo { enable = true, visible = true, pipeSpacing = Span[s], delay = 2, gain = 1 });
                ylHstSectDataStructure sect = new ylHstSectDataStructure { enable = true, sectNo = s, sourStartDepth = 1.4f, destStartDepth = 1.4f };
                for (int i = 0; i < Points; i++)
                {
                    float depth = (float)System.Math.Round(1.4 - 0.1 * i, 5);
                    CPstPointData p = new CPstPointData { index = i, sourDepth = depth, destDepth = depth, pipeSpacing = Span[s],
                        interval = 1, delay = 2, gain = 1, sampleLen = 300, TimeIndex = Arrival[s], firstTime = Arrival[s] + 2 };
                    for (int k = 0; k < 300; k++)
                        p.data.Add(0);
                    int n = Arrival[s];
                    p.data[n - 1] = 50; p.data[n] = 500; p.data[n + 1] = 900; p.data[n + 2] = 600; p.data[n + 3] = -400;
                    p.backupData.AddRange(p.data);
                    sect.points.Add(p);
                }
                file.sectData.Add(sect);
            }
            return file;
        }

        public static string Write(ylHstFileDataStructure file)
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".HST");
            using (FileStream fs = new FileStream(path, FileMode.Create))
                new BinaryFormatter().Serialize(fs, file);
            return path;
        }

        /// <summary>A controller with the test file loaded, as the main window opens it.</summary>
        public static lanveVexCCtrl Open(ylHstFileDataStructure file = null)
        {
            lanveVexCCtrl ctrl = new lanveVexCCtrl();
            ctrl.openFile(Write(file ?? Build()));
            return ctrl;
        }
    }
}
