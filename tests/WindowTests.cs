using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using WelteRel;
using Xunit;
using ZenroRia;
using ZenroRia.hstWave;

namespace Tests
{
    /// <summary>The main window on a file the test writes, shown on the test's display (xvfb-run).</summary>
    public class WindowTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static lanveVexMainWnd Show(out lanveVexCCtrl ctrl)
        {
            lanveVexMainWnd wnd = new lanveVexMainWnd(HstFile.Write(HstFile.Build()));
            wnd.Show();
            Application.DoEvents();
            ctrl = Field<lanveVexCCtrl>(wnd, "_ctrl");
            return wnd;
        }

        /// <summary>Paints the view as Windows Forms would and counts the pixels it inked.</summary>
        private static int Inked(Control view)
        {
            Bitmap bmp = new Bitmap(view.Width, view.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                typeof(Control).GetMethod("OnPaint", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(view, new object[] { new PaintEventArgs(g, new Rectangle(0, 0, view.Width, view.Height)) });
            }
            int inked = 0;
            for (int x = 0; x < bmp.Width; x += 2)
                for (int y = 0; y < bmp.Height; y += 2)
                    if (bmp.GetPixel(x, y).ToArgb() != Color.White.ToArgb())
                        inked++;
            return inked;
        }

        [Fact]
        public void OpensTheFileGivenAndEveryViewShowsIt()
        {
            lanveVexCCtrl ctrl;
            using (lanveVexMainWnd wnd = Show(out ctrl))
            {
                Assert.True(ctrl.m_hasData);
                Assert.True(Inked(Field<Control>(Field<lanveVexDoubleListWave>(wnd, "doubleListWave"), "lanveVexListWave")) > 1000);
                Assert.True(Inked(Field<Control>(Field<lanveVexPointWaveWidget>(wnd, "pointWaveWidget"), "lanveVexPointWave")) > 1000);
                Assert.True(Inked(Field<ylHstResultWave>(wnd, "resultWave")) > 500);
                Assert.True(Inked(Field<lanveVexCursorInfo>(wnd, "cursorInfo")) > 100);

                ctrl.adjMainWndListWaveMode();
                lanveVexDataTable table = Field<lanveVexDataTable>(wnd, "dataTable");
                Assert.True(table.Visible);
                Assert.False(Field<lanveVexDoubleListWave>(wnd, "doubleListWave").Visible);
                DataGridView grid = Field<DataGridView>(table, "tbDataTable");
                Assert.Equal(15, grid.Rows.Count);
                Assert.Equal("1.40", grid[1, 14].Value);
                Assert.Equal("4.000", grid[2, 14].Value);
                Assert.Equal(0, grid[2, 3].Value);

                wnd.GetType().GetMethod("switchShowMode", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(wnd, null);
                lanveVexOutputView output = Field<lanveVexOutputView>(wnd, "outputView");
                Assert.True(output.Visible);
                Assert.True(Inked(output) > 1000);
            }
        }

        [Fact]
        public void AClickInThePointViewPicksTheArrivalThere()
        {
            lanveVexCCtrl ctrl;
            using (lanveVexMainWnd wnd = Show(out ctrl))
            {
                Control view = Field<Control>(Field<lanveVexPointWaveWidget>(wnd, "pointWaveWidget"), "lanveVexPointWave");
                view.Refresh();
                RectangleF rect = Field<RectangleF[]>(view, "_waveRectangle")[1];
                // 300 samples of 1 µs over the plot right of the 20 px ruler: the middle is 150 µs
                // after the 2 µs delay.
                int x = (int)(rect.X + 20 + (rect.Width - 20) / 2);
                typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(view, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, (int)rect.Height / 2, 0) });
                Assert.Equal(0, ctrl.curSelectDepthIdx);
                Assert.InRange(ctrl.getTime(1, 0), 150f, 154f);
                Assert.Equal(HstFile.Arrival[0] + 2, ctrl.getTime(0, 0));
            }
        }

        [Fact]
        public void AddingALayerInTheOutputViewSplitsItAtTheDepthClicked()
        {
            lanveVexCCtrl ctrl;
            using (lanveVexMainWnd wnd = Show(out ctrl))
            {
                wnd.GetType().GetMethod("switchShowMode", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(wnd, null);
                lanveVexOutputView view = Field<lanveVexOutputView>(wnd, "outputView");
                view.Refresh();
                // Where Paint puts 1.2 m: below the three 40 px header rows, at the scale of the
                // depth it shows.
                RectangleF rect = Field<RectangleF[]>(view, "_outputRect")[0];
                float y = rect.Y + 120 + (1.2f - Field<float>(view, "_moveDepth")) * (rect.Height - 120) / Field<float>(view, "_showDepth");
                typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(view, new object[] { new MouseEventArgs(MouseButtons.Right, 1, (int)(rect.X + 5), (int)Math.Round(y), 0) });
                view.GetType().GetMethod("tsmAddSoilLayer_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { null, EventArgs.Empty });
                Assert.Equal(2, ctrl.m_hstData.miseringSoilLayer.Count);
                Assert.Equal(1.2f, ctrl.m_hstData.miseringSoilLayer[0].endDepth, 1);
            }
        }
    }
}
