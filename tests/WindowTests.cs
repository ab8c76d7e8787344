/*
 * Drives the main window and its views under a display server, on a file that HstFile writes,
 * reaching private fields and handlers by reflection. Show opens lanveVexMainWnd on the file,
 * shows it, pumps messages once and returns its _ctrl controller. Later steps go through that
 * controller or call OnMouseClick, OnScroll and menu handlers directly. Click positions come from
 * the rectangles the views store while painting, so each view is refreshed before it is clicked.
 * Inked paints a view into a white bitmap and counts the pixels that are not white, as a coarse
 * check that something was drawn.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using WelteRel;
using Xunit;
using ZenroRia;
using ZenroRia.hstForm;
using ZenroRia.hstWave;

namespace Tests
{
    /// <summary>The main window on a file the test writes, and its dialogs, shown on the test's display (xvfb-run).</summary>
    public class WindowTests
    {
        private static T Field<T>(object owner, string name)
        {
            // Only non-public instance fields of the runtime type are searched, so a public field
            // or a private field of a base class is not found.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static lanveVexMainWnd Show(out lanveVexCCtrl ctrl, ylHstDs.ylHstFileDataStructure file = null)
        {
            // A null file means the standard file from HstFile.Build. DoEvents lets the shown
            // window handle its pending messages before its fields are read.
            lanveVexMainWnd wnd = new lanveVexMainWnd(HstFile.Write(file ?? HstFile.Build()));
            wnd.Show();
            Application.DoEvents();
            ctrl = Field<lanveVexCCtrl>(wnd, "_ctrl");
            return wnd;
        }

        private static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }

        private static void Click(Control view, float x, float y)
        {
            // Sends a left click with a click count of 1 through the control's protected
            // OnMouseClick; y is rounded but x is truncated.
            Call(view, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, (int)x, (int)Math.Round(y), 0));
        }

        /// <summary>The test file with every depth 0.07 m deeper (theoretic top 0.07 m) and the source depths `gap` below.</summary>
        private static ylHstDs.ylHstFileDataStructure Shifted(float gap)
        {
            ylHstDs.ylHstFileDataStructure file = HstFile.Build();
            foreach (ylHstDs.ylHstSectDataStructure sect in file.sectData)
            {
                // Every section starts at 1.47 m and its source at gap below. Each destination
                // depth moves 0.07 m down, rounded to five decimals, and its source depth follows
                // at gap below: with gap 1, 1.2 becomes 1.27 over 2.27.
                sect.destStartDepth = 1.47f;
                sect.sourStartDepth = 1.47f + gap;
                foreach (ylHstDs.CPstPointData p in sect.points)
                {
                    p.destDepth = (float)Math.Round(p.destDepth + 0.07, 5);
                    p.sourDepth = p.destDepth + gap;
                }
            }
            return file;
        }

        /// <summary>Paints the view as Windows Forms would and counts the pixels it inked.</summary>
        private static int Inked(Control view)
        {
            Bitmap bmp = new Bitmap(view.Width, view.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                // OnPaint is looked up on Control, but the call still runs the view's own override
                // because the method is virtual.
                typeof(Control).GetMethod("OnPaint", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(view, new object[] { new PaintEventArgs(g, new Rectangle(0, 0, view.Width, view.Height)) });
            }
            int inked = 0;
            // Only even x and y are sampled, so the count is about a quarter of the inked pixels,
            // and the thresholds in the tests are in those units.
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
                // Each view must have drawn the opened file: over 1000 sampled pixels for the list
                // and point waves, 500 for the result curve and 100 for the cursor info.
                Assert.True(Inked(Field<Control>(Field<lanveVexDoubleListWave>(wnd, "doubleListWave"), "lanveVexListWave")) > 1000);
                Assert.True(Inked(Field<Control>(Field<lanveVexPointWaveWidget>(wnd, "pointWaveWidget"), "lanveVexPointWave")) > 1000);
                Assert.True(Inked(Field<ylHstResultWave>(wnd, "resultWave")) > 500);
                Assert.True(Inked(Field<lanveVexCursorInfo>(wnd, "cursorInfo")) > 100);

                // This swaps the double list wave for the data table, which must become visible
                // while the list is hidden.
                ctrl.adjMainWndListWaveMode();
                lanveVexDataTable table = Field<lanveVexDataTable>(wnd, "dataTable");
                Assert.True(table.Visible);
                Assert.False(Field<lanveVexDoubleListWave>(wnd, "doubleListWave").Visible);
                DataGridView grid = Field<DataGridView>(table, "tbDataTable");
                // The test file gives 15 rows. Row 14 is the 1.40 m depth, whose column 2 reads
                // the text 4.000, while row 3 holds the number 0 rather than formatted text.
                Assert.Equal(15, grid.Rows.Count);
                Assert.Equal("1.40", grid[1, 14].Value);
                Assert.Equal("4.000", grid[2, 14].Value);
                Assert.Equal(0, grid[2, 3].Value);

                // switchShowMode is private. Invoking it must bring up the output view, which then
                // has to draw.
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
                // The rectangle at index 1, stored by the Refresh just before, locates the click;
                // getTime(1, 0) reads the time it sets.
                RectangleF rect = Field<RectangleF[]>(view, "_waveRectangle")[1];
                // 300 samples of 1 µs over the plot right of the 20 px ruler: the middle is 150 µs
                // after the 2 µs delay.
                int x = (int)(rect.X + 20 + (rect.Width - 20) / 2);
                typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(view, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, (int)rect.Height / 2, 0) });
                // The click must keep depth index 0 selected and set time 1 to between 150 and
                // 154. Time 0 must still hold the file's first arrival plus the 2 µs delay.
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
                // A right click at that height, 5 px into the plot, comes before the add-layer
                // handler. The handler must then split the single layer into two, the first ending
                // at 1.2 m to one decimal.
                typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(view, new object[] { new MouseEventArgs(MouseButtons.Right, 1, (int)(rect.X + 5), (int)Math.Round(y), 0) });
                view.GetType().GetMethod("tsmAddSoilLayer_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { null, EventArgs.Empty });
                Assert.Equal(2, ctrl.m_hstData.miseringSoilLayer.Count);
                Assert.Equal(1.2f, ctrl.m_hstData.miseringSoilLayer[0].endDepth, 1);
            }
        }

        [Fact]
        public void TheTableKeepsToItsRowsAndItsMenuOpensBeforeInit()
        {
            // Source start 1.2 m, destination 1.4 m: the table ends at 1.2 m and 1.3 m has no row.
            ylHstDs.ylHstFileDataStructure file = HstFile.Build();
            file.sectData[0].sourStartDepth = 1.2f;
            lanveVexCCtrl ctrl;
            using (lanveVexMainWnd wnd = Show(out ctrl, file))
            {
                ctrl.adjMainWndListWaveMode();
                DataGridView grid = Field<DataGridView>(Field<lanveVexDataTable>(wnd, "dataTable"), "tbDataTable");
                // 13 rows instead of 15, since the rows stop at the 1.2 m source start.
                Assert.Equal(13, grid.Rows.Count);
                // Asking for 1.3 m, which has no row, must leave no grid row selected.
                ctrl.setCurSelectDepthList(new List<float> { 1.3f });
                Assert.Empty(grid.SelectedRows);
            }
            // The theoretic top (0) at the source start: no rows, and nothing selected.
            file.sectData[0].sourStartDepth = 0;
            using (lanveVexMainWnd wnd = Show(out ctrl, file))
            {
                // An empty selection and a refresh on a file with no rows must not throw, and the
                // grid stays empty.
                ctrl.setCurSelectDepthList(new List<float>());
                ctrl.refreshUI();
                Assert.Equal(0, Field<DataGridView>(Field<lanveVexDataTable>(wnd, "dataTable"), "tbDataTable").Rows.Count);
            }
            // Each context-menu handler is called on a new control that never went through init
            // and has no controller, and must not throw.
            Call(new lanveVexDataTable(), "contextMenuStrip1_Opened", null, EventArgs.Empty);
            Call(new lanveVexOutputView(), "contextMenuStrip1_Opened", null, EventArgs.Empty);
            Call(new lanveVexDoubleListWave(), "contextMenuStrip1_Opened", null, EventArgs.Empty);
            Call(new lanveVexPointWaveWidget(), "contextMenuStrip1_Opening", null, new System.ComponentModel.CancelEventArgs());
        }

        [Fact]
        public void TheListBarMovesTheListAndKeepsTheSelectedRowOnItsPage()
        {
            lanveVexCCtrl ctrl;
            using (lanveVexMainWnd wnd = Show(out ctrl))
            {
                lanveVexDoubleListWave view = Field<lanveVexDoubleListWave>(wnd, "doubleListWave");
                VScrollBar bar = Field<VScrollBar>(view, "vbMove");
                ctrl.adjListWaveSpacingAmp(2.5f);
                // 14 rows at 2.5: pages of 5 rows from the bar's value.
                Assert.Equal(5, bar.LargeChange);
                // Selecting 1.0 m must scroll the bar to 6, and 1.1 m to 7, keeping the selected
                // row on the five-row page the bar shows.
                ctrl.setCurSelectDepthList(new List<float> { 1.0f });
                Assert.Equal(6, bar.Value);
                ctrl.setCurSelectDepthList(new List<float> { 1.1f });
                Assert.Equal(7, bar.Value);
                // The bar raises Scroll before it takes the new value.
                Call(bar, "OnScroll", new ScrollEventArgs(ScrollEventType.ThumbTrack, 7, 3));
                Assert.Equal(3, Field<int>(Field<ylHstListWave>(view, "lanveVexListWave"), "moveIndex"));
            }
        }

        [Fact]
        public void ClicksInTheListAndTheResultCurvePickTheDepthDrawnThere()
        {
            lanveVexCCtrl ctrl;
            using (lanveVexMainWnd wnd = Show(out ctrl, Shifted(1)))
            {
                // The list draws each row at its own depth, 3 px down, over the source depth
                // range and one step more.
                Control list = Field<Control>(Field<lanveVexDoubleListWave>(wnd, "doubleListWave"), "lanveVexListWave");
                list.Refresh();
                RectangleF rect = Field<RectangleF[]>(list, "_waveRectangle")[0];
                // With gap 1 the span is 2.57 m: the 2.47 m source start plus one 0.1 m step. 1.27
                // m therefore lies 1.27/2.57 of the height less 30 px, less 3 px more, below the 3
                // px offset, and the click must select 1.27.
                Click(list, rect.X + 60, (int)rect.Y + 3 + 1.27f * ((int)(rect.Height - 30) - 3) / 2.57f);
                Assert.Equal(1.27f, ctrl.m_SelectDepths[0], 3);
                // The result curve plots 0 to the destination depth and one step more.
                ylHstResultWave result = Field<ylHstResultWave>(wnd, "resultWave");
                // The curve's span is 1.57 m, the 1.47 m destination start plus one 0.1 m step.
                // 1.17 m sits 1.17/1.57 of the height less 40 px down.
                Click(result, 60, 1.17f * (result.Height - 40) / 1.57f);
                Assert.Equal(1.17f, ctrl.m_SelectDepths[0], 3);
            }
        }

        [Fact]
        public void TheAmplitudeFactorSetsTheSlidersAndTheThresholdClickedAndCursorInfoWaitsForData()
        {
            lanveVexCCtrl ctrl;
            using (lanveVexMainWnd wnd = Show(out ctrl))
            {
                lanveVexPointWaveWidget widget = Field<lanveVexPointWaveWidget>(wnd, "pointWaveWidget");
                ctrl.m_localCfg.PointWigetProperties.fCH12ValAmpMultiple = 2;
                object o = ctrl;
                // init reads the configuration again, and an amplitude multiple of 2 must set the
                // zoom slider to 3.
                widget.init(ref o);
                Assert.Equal(3, Field<TrackBar>(widget, "tbCH12Zoom").Value);
                // Ctrl+click 40 px above the zero line; Mono keeps Ctrl in its X11 keyboard state.
                Control view = Field<Control>(widget, "lanveVexPointWave");
                view.Refresh();
                RectangleF rect = Field<RectangleF[]>(view, "_waveRectangle")[0];
                Type x11 = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11");
                // Mono's XplatUIX11 keeps a static Keyboard whose key_state_table records key
                // states. The 0x80 bit on the ControlKey entry marks Ctrl as held during the
                // click, and the finally block clears it even when the click throws.
                object keyboard = x11.GetField("Keyboard", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                byte[] keys = (byte[])keyboard.GetType().GetField("key_state_table", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(keyboard);
                keys[(int)Keys.ControlKey] = 0x80;
                try { Click(view, rect.X + 60, rect.Y + (rect.Height - 20) / 2 - 40); }
                finally { keys[(int)Keys.ControlKey] = 0; }
                // Where drawZeroLineAndJudgeLiminalVal draws the threshold line.
                float line = ctrl.m_localCfg.PointWigetProperties.fJudgeLiminalVal / PSTConstant.maxPointVal * ((int)(rect.Height - 20) / 2) * 2;
                // The threshold line derived from fJudgeLiminalVal must lie about 40 px from the
                // zero line, where the Ctrl+click was made.
                Assert.InRange(line, 39f, 41f);
            }
            // A cursor info initialised on a controller with no data, which then opens a file,
            // must still paint nothing at all.
            lanveVexCCtrl later = new lanveVexCCtrl();
            lanveVexCursorInfo info = new lanveVexCursorInfo();
            object none = later;
            info.init(ref none);
            later.openFile(HstFile.Write(HstFile.Build()));
            Assert.Equal(0, Inked(info));
        }

        [Fact]
        public void TheOutputViewScrollsFromTheTheoreticTopWithWheelAndBar()
        {
            lanveVexCCtrl ctrl;
            using (lanveVexMainWnd wnd = Show(out ctrl, Shifted(0)))
            {
                // waveScale 5 is set before the output view is shown, and with it the scroll bar
                // must be visible.
                ctrl.m_localCfg.OutputWigetProperties.waveScale = 5;
                wnd.GetType().GetMethod("switchShowMode", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(wnd, null);
                lanveVexOutputView view = Field<lanveVexOutputView>(wnd, "outputView");
                view.Refresh();
                VScrollBar bar = Field<VScrollBar>(view, "vbScroll");
                Assert.True(bar.Visible);
                // One wheel notch down moves the bar to 1 and the top depth to 0.17 m, the 0.07 m
                // theoretic top plus one 0.1 m step.
                Call(view, "lanveVexOutputView_MouseWheel", view, new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
                Assert.Equal(1, bar.Value);
                Assert.Equal(0.17f, Field<float>(view, "_moveDepth"), 3);
                // ThumbTrack to 2 gives 0.27 m, so bar value n shows depth 0.07 + 0.1 × n from the
                // top.
                Call(bar, "OnScroll", new ScrollEventArgs(ScrollEventType.ThumbTrack, 1, 2));
                Assert.Equal(0.27f, Field<float>(view, "_moveDepth"), 3);
            }
        }

        [Fact]
        public void ScalesLabelTheirMajorTicksWhereverTheyStartAndTicksStayInPlace()
        {
            Type type = typeof(lanveVexOutputView).Assembly.GetType("ZenroRia.hstWave.ylHstPublicDrawing");
            // ylHstPublicDrawing is constructed through its non-public parameterless constructor.
            object drawing = Activator.CreateInstance(type, true);
            // Draws a left-hand scale from start to end into rect, on a white bitmap 41 px wide
            // and 250 px tall.
            Func<RectangleF, float, float, Bitmap> left = (rect, start, end) =>
            {
                Bitmap bmp = new Bitmap(41, 250);
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    Call(drawing, "drawScale", g, rect, start, end, Color.Black, "", ylHstDs.eScaleDirect.eScaleDirectLeft);
                }
                return bmp;
            };
            // 3.5 to 8.5 m: the first major tick is 4, 25 px down, as on a 3 to 9 m scale drawn
            // 25 px higher. 13 to 23 m (2 m divisions) likewise matches 12 to 24 m.
            foreach (float[] c in new[] { new[] { 3.5f, 8.5f, 3, 9 }, new[] { 13f, 23, 12, 24 } })
            {
                Bitmap a = left(new RectangleF(0, 0, 40, 250), c[0], c[1]);
                Bitmap b = left(new RectangleF(0, -25, 40, 300), c[2], c[3]);
                // Only rows 20 to 239 are compared; the two drawings cover different ranges past
                // those ends.
                for (int y = 20; y < 240; y++)
                    for (int x = 0; x < 40; x++)
                        Assert.Equal(b.GetPixel(x, y), a.GetPixel(x, y));
            }
            // 1000 s over 500 px: the long ticks every 200 s stay 100 px apart (labels hang
            // below them).
            using (Bitmap bmp = new Bitmap(41, 500))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    Call(drawing, "drawHScale", g, new RectangleF(0, 0, 40, 500), 0f, 1000f, Color.Black);
                }
                // At x = 26 each 100 px row must be inked with the row above it blank, so the long
                // ticks fall exactly on y = 100, 200, 300 and 400.
                for (int y = 100; y < 500; y += 100)
                {
                    Assert.NotEqual(Color.White.ToArgb(), bmp.GetPixel(26, y).ToArgb());
                    Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(26, y - 1).ToArgb());
                }
            }
        }

        [Fact]
        public void TheOutputModeDialogWithoutDataOffersNothingToEditAndCancelJustCloses()
        {
            // A controller with no file opened: cbSSpeed and txtSSpeed cannot be selected. Cancel
            // must dispose the form and leave the very same OutputWigetProperties object in the
            // settings.
            lanveVexCCtrl ctrl = new lanveVexCCtrl();
            lanveVexCConfig.COutputWigetProperties param = ctrl.m_localCfg.OutputWigetProperties;
            YLHstFrmCalModeModify frm = new YLHstFrmCalModeModify(ref ctrl, 0);
            frm.Show();
            Application.DoEvents();
            Assert.False(Field<CheckBox>(frm, "cbSSpeed").CanSelect);
            Assert.False(Field<TextBox>(frm, "txtSSpeed").CanSelect);
            Field<Button>(frm, "btnCancel").PerformClick();
            Assert.True(frm.IsDisposed);
            Assert.Same(param, ctrl.m_localCfg.OutputWigetProperties);
        }
    }
}
