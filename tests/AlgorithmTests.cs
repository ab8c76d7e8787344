/*
 * Checks the static formulas of ylHstCAlgorithm against hand-worked numbers. These are the mean
 * velocity over a depth range of a file from HstFile, the Poisson ratio, shear speed and dynamic
 * modulus from two wave speeds, and in-place smoothing of a list.
 */
using System.Collections.Generic;
using WelteRel;
using Xunit;

namespace Tests
{
    /// <summary>The soil-layer formulas and the smoothing the output and report views use.</summary>
    public class AlgorithmTests
    {
        [Fact]
        public void LayerVelocityIsTheMeanRockVelocityOfItsPoints()
        {
            ylHstDs.ylHstFileDataStructure file = HstFile.Build();
            // Moving this pick changes one point's velocity, which gives the expected mean of
            // 10/3. Bounds in either order give the same mean, and a range with no points gives 0.
            file.sectData[1].points[2].TimeIndex = 348;
            lanveVexCCtrl ctrl = HstFile.Open(file);
            Assert.Equal(10f / 3f, ylHstCAlgorithm.calAverV(ctrl, 1.1f, 1.3f), 4);
            Assert.Equal(10f / 3f, ylHstCAlgorithm.calAverV(ctrl, 1.3f, 1.1f), 4);
            Assert.Equal(4f, ylHstCAlgorithm.calAverV(ctrl, 1.35f, 1.45f), 4);
            Assert.Equal(0f, ylHstCAlgorithm.calAverV(ctrl, 3f, 4f));
        }

        [Fact]
        public void PoissonRatioShearSpeedAndDynamicModulus()
        {
            // 1/3 matches (Vp²−2Vs²)/(2(Vp²−Vs²)) with Vs 2 and Vp 4, which is 8/24. Equal speeds
            // give 0. A ratio of 0.6, which makes 1−2μ negative, gives a shear speed of 0.
            Assert.Equal(1f / 3f, ylHstCAlgorithm.calPoissonRatio(2, 4), 4);
            Assert.Equal(2f, ylHstCAlgorithm.calSSpeed(1f / 3f, 4), 4);
            Assert.Equal(100f / 3f, ylHstCAlgorithm.calEd(0.25f, 2500f, 4), 3);
            Assert.Equal(0f, ylHstCAlgorithm.calPoissonRatio(4, 4));
            Assert.Equal(0f, ylHstCAlgorithm.calSSpeed(0.6f, 4));
        }

        [Fact]
        public void SmoothingAveragesNeighboursAndKeepsTheLength()
        {
            List<float> v = new List<float> { 0, 0, 0, 7, 0, 0, 0, 0 };
            ylHstCAlgorithm.CurveSmooth(ref v);
            Assert.Equal(8, v.Count);
            Assert.Equal(1f, v[3], 4);
            Assert.Equal(1.4f, v[6], 4);
            Assert.Equal(0f, v[7]);
        }
    }
}
