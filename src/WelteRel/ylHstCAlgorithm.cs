using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace WelteRel
{
/// <summary>
/// Deep copies, curve smoothing, soil-layer formulas and the digital filters used on the waves.
/// </summary>
public class ylHstCAlgorithm
{
    /// <summary>
    /// 深拷贝：经 BinaryFormatter 往返一次，被复制的类型必须是 [Serializable]。
    /// </summary>
    public static T Clone<T>(T source)
    {
        using (MemoryStream stream = new MemoryStream())
        {
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Serialize(stream, source);
            stream.Position = 0;
            return (T)formatter.Deserialize(stream);
        }
    }

    /// <summary>
    /// 曲线平滑：以 PSTConstant.smoothParam 个点为窗口的居中滑动平均，两端窗口截短。
    /// </summary>
    public static void CurveSmooth(ref List<float> data)
    {
        int half = (int)PSTConstant.smoothParam / 2;
        List<float> result = new List<float>(data.Count);
        for (int i = 0; i < data.Count; i++)
        {
            int start = Math.Max(0, i - half);
            int end = Math.Min(data.Count - 1, i + half);
            float sum = 0;
            for (int j = start; j <= end; j++)
            {
                sum += data[j];
            }
            result.Add(sum / (end - start + 1));
        }
        data = result;
    }

    /// <summary>
    /// 层内平均岩体波速：startDepth 与 endDepth 之间（含两端）各测点声速差的平均值，没有测点时为 0。
    /// </summary>
    public static float calAverV(lanveVexCCtrl ctrl, float startDepth, float endDepth)
    {
        float top = Math.Min(startDepth, endDepth) - 1e-5F;
        float bottom = Math.Max(startDepth, endDepth) + 1e-5F;
        List<ylHstDs.CPstPointData> points = ctrl.m_sectData[0].points;
        float sum = 0;
        int cnt = 0;
        for (int i = 0; i < points.Count; i++)
        {
            if (points[i].destDepth >= top && points[i].destDepth <= bottom)
            {
                sum += ctrl.getDiffVelocity(i);
                cnt++;
            }
        }
        return cnt == 0 ? 0 : sum / cnt;
    }

    /// <summary>
    /// 动泊松比 μ = (Vp² - 2Vs²) / (2(Vp² - Vs²))，Vp 等于 Vs 时为 0。
    /// </summary>
    public static float calPoissonRatio(float vs, float vp)
    {
        float d = 2 * (vp * vp - vs * vs);
        if (Math.Abs(d) < 1e-12) return 0;
        return (vp * vp - 2 * vs * vs) / d;
    }

    /// <summary>
    /// 横波速度 Vs = Vp·√((1 - 2μ) / (2(1 - μ)))，μ 为 1 或根号内为负时为 0。
    /// </summary>
    public static float calSSpeed(float poisson, float vp)
    {
        if (Math.Abs(1 - poisson) < 1e-12) return 0;
        double r = (1 - 2 * poisson) / (2 * (1 - poisson));
        if (r < 0) return 0;
        return (float)(vp * Math.Sqrt(r));
    }

    /// <summary>
    /// 动弹性模量 Ed = ρVp²(1 + μ)(1 - 2μ) / (1 - μ)；ρ 取 kg/m³、Vp 取 km/s 时单位为 GPa。
    /// </summary>
    public static float calEd(float poisson, float density, float vp)
    {
        if (Math.Abs(1 - poisson) < 1e-12) return 0;
        return density / 1000 * vp * vp * (1 + poisson) * (1 - 2 * poisson) / (1 - poisson);
    }

    /// <summary>
    /// 低通滤波：一阶 RC 低通正反各滤一遍（零相位，不移动首波），interval 为 µs，hz 为截止频率。
    /// </summary>
    public void lowPassFilter(List<float> data, float interval, int hz)
    {
        if (data.Count == 0 || hz <= 0 || interval <= 0) return;
        double dt = interval * 1e-6;
        double rc = 1.0 / (2 * Math.PI * hz);
        double a = dt / (rc + dt);
        for (int pass = 0; pass < 2; pass++)
        {
            double y = data[0];
            for (int i = 0; i < data.Count; i++)
            {
                y += a * (data[i] - y);
                data[i] = (float)y;
            }
            data.Reverse();
        }
    }

    /// <summary>
    /// 高通滤波：一阶 RC 高通正反各滤一遍（零相位），interval 为 µs，hz 为截止频率。
    /// </summary>
    public void highPassFilter(List<float> data, float interval, int hz)
    {
        if (data.Count == 0 || hz <= 0 || interval <= 0) return;
        double dt = interval * 1e-6;
        double rc = 1.0 / (2 * Math.PI * hz);
        double a = rc / (rc + dt);
        for (int pass = 0; pass < 2; pass++)
        {
            double y = 0;
            double xPrev = data[0];
            for (int i = 0; i < data.Count; i++)
            {
                double x = data[i];
                y = a * (y + x - xPrev);
                xPrev = x;
                data[i] = (float)y;
            }
            data.Reverse();
        }
    }
}
}
