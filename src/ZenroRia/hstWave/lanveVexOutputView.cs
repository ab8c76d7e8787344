/*
 * Draws a two-group depth report: on the left, the layers of `miseringSoilLayer` with description,
 * sketch and bottom depth; on the right, velocity curves and per-layer values from
 * `hstResultSoilLayer`. The mouse selects, splits, merges and edits layers in either group. `init`
 * binds the controller and subscribes to its update events, each of which repaints the control.
 * Every paint recomputes the column count and pixel scale, then lays out `_outputRect` and the
 * visible depth window (`_moveDepth`, `_showDepth`); the hit tests, `getDepth` and
 * `getCurSoilRect` read these values afterwards. Layer edits change the list returned by
 * `ylHstCAlgorithm.Clone` and pass it back through the controller's setters.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WelteRel;

namespace ZenroRia.hstWave
{
    public partial class lanveVexOutputView : UserControl
    {
        /// <summary>
        /// Source of data, configuration and update events, assigned in `init`. It is null before
        /// `init`, so every mouse and paint handler checks it and `m_hasData` before touching it.
        /// </summary>
        private lanveVexCCtrl _ctrl;

        /// <summary>
        /// Index 0 is the left (`miseringSoilLayer`) group and index 1 is the right (result) group.
        /// Both are filled in `Paint`, so hit tests and `getCurSoilRect` work on zero-sized
        /// rectangles until the first paint.
        /// </summary>
        private RectangleF[] _outputRect = new RectangleF[2];

        /// <summary>
        /// Full depth converted to millimetres at the current scale. Written by `calArgument` but
        /// not read elsewhere in this class.
        /// </summary>
        private float _waveHeight;

        /// <summary>
        /// Used as both the side margin and the top margin in `Paint`, `getDepth` and
        /// `drawMouseCross`. `drawMouseCross` also uses it to tell the left group, which starts
        /// exactly here, from the right group.
        /// </summary>
        private int _leftMargin = 10;
        private int _topMargin = 20;

        /// <summary>
        /// Height of one header row. Three rows (title plus a double-height label row) sit above
        /// the wave area, which is why `3 * _rowHeight` is subtracted throughout.
        /// </summary>
        private int _rowHeight = 40;
        /// <summary>
        /// Total column count across both groups. The left group takes 4 columns and the right
        /// group takes the rest. `calArgument` resets it on every paint, so the initial 16 is used
        /// only if layout code runs before the first paint.
        /// </summary>
        private int _colCnt = 16;

        /// <summary>
        /// Pixels per millimetre of screen, derived from the vertical DPI in `calArgument`.
        /// </summary>
        private float _scaleRatio;

        /// <summary>
        /// Last mouse position in client pixels. `Paint` uses it for the cursor line, and the click
        /// and context-menu handlers use it to find the layer under the pointer.
        /// </summary>
        private float _mouseX;
        private float _mouseY;

        /// <summary>
        /// Depth in metres shown at the top edge of the wave area. It is driven by the scroll bar
        /// and mouse wheel, and reset to 0 when the whole depth fits on screen.
        /// </summary>
        private float _moveDepth;

        /// <summary>
        /// Depth span in metres that fits in the wave area at the current scale. `Paint` and
        /// `updateOutputWiget` recompute it, and `getDepth` and `getCurSoilRect` divide by it.
        /// </summary>
        private float _showDepth;

        /// <summary>
        /// Selected layer index per group, where [0] is left and [1] is right. Both start at 0, so
        /// the first layer of each group is highlighted until the user clicks another one.
        /// </summary>
        private int[] _selectSoil=new int[2];
        public lanveVexOutputView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binds the control to a controller passed as an object and casts it to `lanveVexCCtrl`.
        /// It resets scrolling and cursor state so a new data set starts at the top with no cursor
        /// line.
        /// </summary>
        public void init(ref object ctrl)
        {
            _ctrl = (lanveVexCCtrl)ctrl;

            vbScroll.Visible = false;
            vbScroll.Value = 0;

            _mouseX = _mouseY = 0;
            _moveDepth = 0;
            _showDepth = 0;

            // Without a controller or data, nothing is subscribed. The control then stays blank,
            // because `Paint` and the mouse handlers return early on the same test.
            if (_ctrl==null||!_ctrl.m_hasData)
            {
                return;
            }

            // Wheel scrolling is wired here rather than in the designer. Like the controller
            // events, it is attached only when data is present.
            registerObserverEvent();

            MouseWheel += new MouseEventHandler(lanveVexOutputView_MouseWheel);
        }

        /// <summary>
        /// Repaints the whole panel. The order matters: `calArgument` first sets `_colCnt` and
        /// `_scaleRatio`, then the column widths and visible depth span are derived from them, and
        /// then both groups are drawn into `_outputRect`.
        /// </summary>
        private void lanveVexOutputView_Paint(object sender, PaintEventArgs e)
        {
            if (_ctrl == null || !_ctrl.m_hasData)
            {
                return;
            }

            Graphics graph = e.Graphics;

            // Must run before `colWidth` is computed below, because `colWidth` divides by
            // `_colCnt`, which `calArgument` recomputes from the output options.
            calArgument(graph);

            int leftMargin = _leftMargin;//左边界
            int topMargin = _leftMargin;//上边界
            int drawWidth = Width - 2 * leftMargin;//绘制区域宽度
            int drawHeight = Height - 2 * topMargin;//绘制区域高度
            // Example: Width 820 leaves drawWidth 800. With `_colCnt` 16 that gives 50 px per
            // column, so the left group is 200 px wide and the right group 600 px.
            float colWidth = drawWidth * 1.0f / _colCnt;

            // The wave area is what remains after the three header rows.
            float waveHeight = drawHeight - 3 * _rowHeight;//波形高度，像素
            // Pixels are converted to screen millimetres, multiplied by the scale denominator and
            // divided by 1000 to get metres. Example: 378 px at 96 dpi (3.78 px/mm) is 100 mm, and
            // at scale 1:200 that is 20 m of depth.
            float showDepth = waveHeight / _scaleRatio * _ctrl.m_localCfg.OutputWigetProperties.waveScale / 1000;
            showDepth = _ctrl.formatDepth(showDepth, 0);
            // Stored so the mouse handlers and `getCurSoilRect` can map pixels to depth between
            // paints.
            _showDepth = showDepth;


            // The left group spans the first 4 columns and the full drawing height, header rows
            // included. Hit tests subtract the header rows again.
            _outputRect[0].X = leftMargin;
            _outputRect[0].Y = topMargin;
            _outputRect[0].Width = colWidth*4;
            _outputRect[0].Height = drawHeight;

            // The right group starts right after the left group and takes the remaining `_colCnt -
            // 4` columns.
            _outputRect[1].X = leftMargin + 4 * colWidth;
            _outputRect[1].Y = topMargin;
            _outputRect[1].Width = colWidth*(_colCnt-4);
            _outputRect[1].Height = drawHeight;

            // `drawWaveResult` recomputes `_showDepth` and may show the scroll bar or reset
            // `_moveDepth`. The left group, drawn first, therefore uses the values from the
            // previous paint.
            drawMiseringInfo(graph, _outputRect[0], waveHeight);
            drawWaveResult(graph, _outputRect[1], waveHeight);
        }
        

        private void vbScroll_Scroll(object sender, ScrollEventArgs e)
        {
            // The scroll value counts move steps below getTheoreticTopDepth(0). Example: value 50
            // with move 100 puts the top 5 m below it. Scroll is raised before the bar takes the
            // new value, so it is read from e.
            _moveDepth = _ctrl.formatDepth(e.NewValue * _ctrl.m_JobSetting.move / 1000+_ctrl.getTheoreticTopDepth(0), 0);
            // `Refresh` repaints at once, so the view follows the scroll bar while it is dragged.
            this.Refresh();
        }

        /// <summary>
        /// Records the pointer so the next paint draws the horizontal cursor line at this height.
        /// </summary>
        private void lanveVexOutputView_MouseMove(object sender, MouseEventArgs e)
        {
            if (_ctrl == null || !_ctrl.m_hasData)
            {
                return;
            }

            _mouseX = e.X;
            _mouseY = e.Y;
            // `Invalidate` lets many rapid moves merge into one repaint, where `Refresh` would
            // paint on every move.
            this.Invalidate();
        }

        /// <summary>
        /// Requests a repaint when the pointer leaves. The stored position is kept, and
        /// `drawMouseCross` decides from it whether a line is drawn.
        /// </summary>
        private void lanveVexOutputView_MouseLeave(object sender, EventArgs e)
        {
            if (_ctrl == null || !_ctrl.m_hasData)
            {
                return;
            }

            this.Invalidate();
        }

        /// <summary>
        /// Selects the layer under a click in either group. The selected layer is highlighted on
        /// the next paint through `getCurSoilRect`.
        /// </summary>
        private void lanveVexOutputView_MouseClick(object sender, MouseEventArgs e)
        {
            if (_ctrl == null || !_ctrl.m_hasData)
            {
                return;
            }

            _mouseX = e.X;
            _mouseY = e.Y;
            // The click counts only when it falls inside exactly one group's wave area; clicks on
            // header rows or margins return no group.
            List<int> ids=pointInWaveRect(new Point((int)_mouseX, (int)_mouseY));
            if (ids.Count==1)
            {
                // Reads the stored `_mouseY` set two lines above and converts it to metres using
                // the scroll offset and scale from the last paint.
                float depth = getDepth(_mouseY);

                if (ids[0]==0)
                {
                    List<ylHstDs.CMiseringSoilLayer> soilLayers=ylHstCAlgorithm.Clone<List<ylHstDs.CMiseringSoilLayer>>(_ctrl.m_hstData.miseringSoilLayer);
                    for (int i = 0; i < soilLayers.Count; i++)
                    {
                        // A left-group layer matches when its start is strictly above the depth
                        // and its end is at or below it. The first match wins and the other
                        // group's selection is untouched.
                        if (soilLayers[i].startDepth<depth&&depth <= soilLayers[i].endDepth )
                        {
                            _selectSoil[0] = i;
                            break;
                        }
                    }
                }
                else
                {
                    List<ylHstDs.CHstResultSoilLayer> soilLayers=ylHstCAlgorithm.Clone<List<ylHstDs.CHstResultSoilLayer>>(_ctrl.m_hstData.hstResultSoilLayer);
                    for (int i = 0; i < soilLayers.Count; i++)
                    {
                        // The right-group test excludes both ends, so a click exactly on a
                        // boundary leaves the selection unchanged.
                        if (soilLayers[i].startDepth < depth&&depth < soilLayers[i].endDepth )
                        {
                            _selectSoil[1] = i;
                            break;
                        }
                    }
                }
            }

            this.Invalidate();
        }

        /// <summary>
        /// Opens a form for the result layer under the pointer. It uses the position stored by the
        /// preceding `MouseClick`, because this event carries no coordinates. A double-click in the
        /// left group only repaints.
        /// </summary>
        private void lanveVexOutputView_DoubleClick(object sender, EventArgs e)
        {
            if (_ctrl == null || !_ctrl.m_hasData)
            {
                return;
            }

            // Same single-group test as a click; `ids[0] == 1` below means the right group.
            List<int> ids = pointInWaveRect(new Point((int)_mouseX, (int)_mouseY));
            if (ids.Count == 1)
            {
                float depth = getDepth(_mouseY);

               if (ids[0] == 1)
                {
                    List<ylHstDs.CHstResultSoilLayer> soilLayers = ylHstCAlgorithm.Clone<List<ylHstDs.CHstResultSoilLayer>>(_ctrl.m_hstData.hstResultSoilLayer);
                    for (int i = 0; i < soilLayers.Count; i++)
                    {
                        if (soilLayers[i].startDepth < depth && depth < soilLayers[i].endDepth)
                        {
                            // The form gets the controller by reference and the layer index, and
                            // is shown modeless, so the view stays usable while it is open.
                            ZenroRia.hstForm.YLHstFrmCalModeModify frm = new ZenroRia.hstForm.YLHstFrmCalModeModify(ref _ctrl, i);
                            frm.Show();
                        }
                    }
                }

            }

            this.Invalidate();
        }

        /// <summary>
        /// Moves the view one scroll step per wheel notch: up for positive Delta and down
        /// otherwise. It does nothing while the scroll bar is hidden, which means the whole depth
        /// already fits.
        /// </summary>
        private void lanveVexOutputView_MouseWheel(object sender, MouseEventArgs e)
        {
            // `MouseWheelPresent` is the system flag for an installed wheel. Scrolling is also
            // blocked while the bar is hidden.
            if (!SystemInformation.MouseWheelPresent||!vbScroll.Visible)
            {
                return;
            }
            

            if (e.Delta > 0)
            {
                // The value is clamped at `Minimum`, because assigning a value outside the bar's
                // range throws.
                int scrollValue = vbScroll.Value - 1;
                scrollValue = Math.Max(vbScroll.Minimum, scrollValue);
                vbScroll.Value = scrollValue;
            }
            else
            {
                int scrollValue = vbScroll.Value + 1;
                // The largest value the user can reach on a WinForms scroll bar is `Maximum -
                // LargeChange + 1`. Example: Maximum 499 and LargeChange 200 stop the wheel at
                // 300, where the view bottom meets the data bottom.
                scrollValue = Math.Min(vbScroll.Maximum - vbScroll.LargeChange+1, scrollValue);
                vbScroll.Value = scrollValue;
            }

            // The value is converted to depth in metres below the theoretic top, as the scroll
            // handler does. Example: value 50 with move 100 gives 5 m below it.
            _moveDepth=_ctrl.formatDepth(vbScroll.Value* _ctrl.m_JobSetting.move / 1000+_ctrl.getTheoreticTopDepth(0), 0);
            // Setting `Value` in code does not raise the `Scroll` event, so `_moveDepth` is
            // recomputed above and the repaint requested here.
            this.Refresh();
        }

        /// <summary>
        /// Subscribes each controller notification to a handler that repaints. `init` calls it
        /// after checking for data.
        /// </summary>
        private void registerObserverEvent()
        {
            _ctrl.updateDepthEvent += new lanveVexCCtrl.updateDepthEventHandler(updateDepth);
            _ctrl.updateOutputWigetEvent += new lanveVexCCtrl.updateOutputWigetEventHandler(updateOutputWiget);
            _ctrl.refreshUIEvent += new lanveVexCCtrl.refreshUIEventHandler(refreshUI);
            _ctrl.updateHstResultSoilEvent += new lanveVexCCtrl.updateHstResultSoilEventHandler(updateHstResultSoil);
            _ctrl.updateMiseringSoilEvent += new lanveVexCCtrl.updateMiseringSoilEventHandler(updateMiseringSoil);
            _ctrl.alreadyUndoEvent += new lanveVexCCtrl.alreadyUndoEventHandler(alreadyUndo);
            _ctrl.alreadyRedoEvent += new lanveVexCCtrl.alreadyRedoEventHandler(alreadyRedo);
        }

        /// <summary>
        /// Runs when output options change. It recomputes the visible span and scroll-bar range for
        /// the new scale, then repaints.
        /// </summary>
        private void updateOutputWiget(object sender, lanveVexCCtrl.updateOutputWigetEventArgs e)
        {
            // `_outputRect` has a height only after a paint, so before the first paint only the
            // refresh happens.
            if (_outputRect[0].Height>0)
            {
                // Same pixel-to-metre conversion as `Paint`, using the drawing height stored in
                // `_outputRect[0]` minus the header rows.
                float showDepth = (_outputRect[0].Height - 3 * _rowHeight) / _scaleRatio * _ctrl.m_localCfg.OutputWigetProperties.waveScale / 1000;
                _showDepth = showDepth;

                // One scroll step is `move` millimetres. Example: 50 m of data with move 100 gives
                // 500 steps, so Maximum is 499; a 20 m view sets LargeChange to 200.
                vbScroll.Maximum = (int)Math.Floor(_ctrl.m_hstData.sectData[0].points[0].destDepth * 1000/ _ctrl.m_hstData.config.jobSetting.move) - 1;
                vbScroll.LargeChange = (int)(showDepth * 1000 / _ctrl.m_hstData.config.jobSetting.move);
            }

            this.Refresh();
        }

        public void updateDepth(object sender, lanveVexCCtrl.updateDepthEventArgs e)
        {
        }

        /// <summary>
        /// These event handlers all repaint immediately with `Refresh` so that edits, undo and redo
        /// show at once.
        /// </summary>
        private void refreshUI(object sender, lanveVexCCtrl.refreshUIEventArgs e)
        {
            this.Refresh();
        }

        private void updateHstResultSoil(object sender, lanveVexCCtrl.updateHstResultSoilEventArgs e)
        {
            this.Refresh();
        }

        private void updateMiseringSoil(object sender, lanveVexCCtrl.updateMiseringSoilEventArgs e)
        {
            this.Refresh();
        }

        private void alreadyUndo(object sender, lanveVexCCtrl.alreadyUndoEventArgs e)
        {
            this.Refresh();
        }

        private void alreadyRedo(object sender, lanveVexCCtrl.alreadyRedoEventArgs e)
        {
            this.Refresh();
        }
        //绘制岩芯图
        private void drawMiseringInfo(Graphics grap, RectangleF rect, float waveHeight)
        {
            // Draws the left group: a title row, a label row split 1/2, 1/4, 1/4, and then one
            // band per layer that overlaps the visible depth window. Bands are stacked top-down in
            // list order.
            float left = rect.X;
            float top = rect.Y;
            float width = rect.Width;
            float height = rect.Height;
            // The selected layer is filled first so its borders and text are drawn over the
            // highlight. An out-of-range index yields an empty rectangle and no fill.
            using (SolidBrush fill = new SolidBrush(Color.SandyBrown)) grap.FillRectangle(fill,getCurSoilRect(0,_selectSoil[0]));

            SolidBrush brush = new SolidBrush(Color.Black);
            StringFormat format = new StringFormat();
            Font font = new Font("宋体", 12);
            Pen pen = new Pen(Color.Black, 1);

            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;

            // The outer border encloses the whole group, so the last band and the right edge need
            // no separate lines.
            Rectangle my_rect = new Rectangle((int)left, (int)top, (int)width, (int)height);
            grap.DrawRectangle(pen, my_rect);
            // The first header row is `_rowHeight` tall. The label row below it is twice that
            // height.
            my_rect.Height = _rowHeight;
            grap.DrawLine(pen, my_rect.Left, my_rect.Bottom, my_rect.Right, my_rect.Bottom);
            grap.DrawString("钻探资料", font, brush, my_rect, format);
            my_rect.Y += my_rect.Height;

            my_rect.Height = _rowHeight * 2;
            my_rect.X = (int)left;
            my_rect.Width = (int)width;
            grap.DrawLine(pen, my_rect.Left, my_rect.Bottom, my_rect.Right, my_rect.Bottom);
            my_rect.Width = (int)(width / 2);
            grap.DrawLine(pen, my_rect.Right, my_rect.Top, my_rect.Right, my_rect.Bottom);
            grap.DrawString("岩性", font, brush, my_rect, format);
            my_rect.X += my_rect.Width;
            my_rect.Width = (int)(width / 4);
            grap.DrawLine(pen, my_rect.Right, my_rect.Top, my_rect.Right, my_rect.Bottom);
            grap.DrawString("柱图", font, brush, my_rect, format);
            my_rect.X += my_rect.Width;
            my_rect.Width = (int)(width / 4);
            grap.DrawString("层底深度(m)", font, brush, my_rect, format);
            my_rect.Y += my_rect.Height;

            // Column separators run down the full wave area independent of how many layers are
            // visible.
            my_rect.X = (int)left;
            my_rect.Width = (int)(width / 2);
            my_rect.Height = (int)waveHeight;
            grap.DrawLine(pen, my_rect.Right, my_rect.Top, my_rect.Right, my_rect.Bottom);
            my_rect.X += my_rect.Width;
            my_rect.Width = (int)(width / 4);
            my_rect.Height = (int)waveHeight;
            grap.DrawLine(pen, my_rect.Right, my_rect.Top, my_rect.Right, my_rect.Bottom);

            // The layer list is read through `ylHstCAlgorithm.Clone` on each paint.
            List<ylHstDs.CMiseringSoilLayer> soilLayers = ylHstCAlgorithm.Clone<List<ylHstDs.CMiseringSoilLayer>>(_ctrl.m_hstData.miseringSoilLayer);

            // Pixels per metre in the wave area. Example: 400 px for a 20 m span gives 20 px/m.
            float soilScaleRatio = waveHeight / _showDepth;

            for (int i = 0; i < soilLayers.Count; i++)
            {
                // A layer is skipped only when it ends above the window or starts below it; partly
                // visible layers are drawn clipped.
                if (!(soilLayers[i].endDepth < _moveDepth || soilLayers[i].startDepth > _moveDepth + _showDepth))
                {
                    //深度岩性
                    my_rect.X = (int)left;
                    my_rect.Width = (int)width;
                    // The band height is the overlap of the layer with the window. Example: layer
                    // 3–8 m with the window at 5–25 m overlaps 3 m, giving 60 px at 20 px/m.
                    my_rect.Height =
                    (int)((Math.Min(_moveDepth + _showDepth, soilLayers[i].endDepth) - Math.Max(_moveDepth, soilLayers[i].startDepth)) * soilScaleRatio);

                    // The bottom line is left out for the last layer and for a layer running past
                    // the window bottom, because the outer border already closes those.
                    if (soilLayers[i].endDepth < _moveDepth + _showDepth && i != soilLayers.Count - 1)//画最下面一根线
                    {
                        grap.DrawLine(pen, my_rect.Left, my_rect.Bottom, my_rect.Right, my_rect.Bottom);
                    }

                    my_rect.Width = (int)(width / 2);
                    grap.DrawString(soilLayers[i].desc, font, brush, my_rect, format);

                    my_rect.X += my_rect.Width;
                    my_rect.Width = (int)(width / 4);

                    // A layer with no sketch name leaves the sketch column blank.
                    if (!string.IsNullOrEmpty(soilLayers[i].sketchFilename))
                    {
                        // The band is tiled with sketch images about 40 px tall, with at least one
                        // tile. Example: a 130 px band gives 128/40 = 3 tiles of 42 px (integer
                        // division). The last tile stretches to 130 − 84 − 1 = 45 px to fill the
                        // band.
                        int pCnt = (my_rect.Height-2)/40;
                        if (pCnt==0)
                        {
                            pCnt++;
                        }
                        float pHeight = (my_rect.Height-2) / pCnt;
                        for (int j = 0; j < pCnt; j++)
                        {
                            if (j!=pCnt-1)
	                        {
                                // The image is looked up by name in the project resources for each
                                // tile and disposed after drawing.
                                using (Image sketch = (Image)(Properties.Resources.ResourceManager.GetObject(soilLayers[i].sketchFilename))) grap.DrawImage(sketch, my_rect.X + 1, my_rect.Y + 1 + j * pHeight, my_rect.Width - 2, pHeight);
	                        }
                            else
                            {
                                using (Image sketch = (Image)(Properties.Resources.ResourceManager.GetObject(soilLayers[i].sketchFilename))) grap.DrawImage(sketch, my_rect.X + 1, my_rect.Y + 1 + j * pHeight, my_rect.Width - 2, my_rect.Height - j * pHeight - 1);
                            }
	                    }
                    }

                    my_rect.X += my_rect.Width;
                    my_rect.Width = (int)(width / 4);
                    // The bottom depth is shown with two decimals, for example 8.00.
                    grap.DrawString(soilLayers[i].endDepth.ToString("f2"), font, brush, my_rect, format);

                    // Moves down to where the next band starts. This is correct only because
                    // layers are listed top to bottom and do not leave gaps.
                    my_rect.Y += my_rect.Height;
                }
            }

            // The cursor line is limited to the wave area below the three header rows.
            drawMouseCross(grap, new RectangleF(rect.X, rect.Y + 3 * _rowHeight, rect.Width, rect.Height - 3 * _rowHeight), _mouseX, _mouseY);

            brush.Dispose();
            format.Dispose();
            font.Dispose();
            pen.Dispose();
        }

        #region 声波测试结果
        /// <summary>
        /// Draws the right group. The header holds the scale, the velocity-curve axis, the depth
        /// and average-velocity labels, and the optional result columns. Below it are the depth
        /// ruler, three velocity curves and one row of values per visible result layer. This method
        /// also decides whether the scroll bar is shown.
        /// </summary>
        private void drawWaveResult(Graphics grap, RectangleF rect, float waveHeight)
        {
            float left = rect.X;
            float top = rect.Y;
            float width = rect.Width;
            float height = rect.Height;
            using (SolidBrush fill = new SolidBrush(Color.WhiteSmoke)) grap.FillRectangle(fill, getCurSoilRect(1, _selectSoil[1]));

            //标尺设置及计算
            int resultColCnt = _colCnt - 4;
            // Equals the column width used in `Paint`, since this group is `_colCnt - 4` columns
            // wide.
            float colWidth = width / resultColCnt;

            // Recomputes the visible span from the wave height, as `Paint` does, and stores it for
            // the hit-test and highlight code.
            float showDepth = waveHeight / _scaleRatio * _ctrl.m_localCfg.OutputWigetProperties.waveScale / 1000;
            showDepth = _ctrl.formatDepth(showDepth, 0);
            _showDepth = showDepth;

            // The first point's `destDepth` of section 0 serves as the full depth here, as in
            // `calArgument`. Scrolling is needed only when the visible span is shorter than it.
            if (showDepth < _ctrl.m_hstData.sectData[0].points[0].destDepth)
            {
                if (!vbScroll.Visible)
                {
                    vbScroll.Visible = true;
                    // The range is set only when the bar first appears. Later scale changes reach
                    // it through `updateOutputWiget`. Example: 50 m with move 100 gives Maximum
                    // 499.
                    vbScroll.Maximum = (int)Math.Floor(_ctrl.m_hstData.sectData[0].points[0].destDepth * 1000 / _ctrl.m_hstData.config.jobSetting.move) - 1;
                    vbScroll.LargeChange = (int)(showDepth * 1000 / _ctrl.m_hstData.config.jobSetting.move);
                    // Puts the thumb at the current top depth in scroll steps. Example: 5 m with
                    // move 100 gives 50.
                    vbScroll.Value = (int)(_moveDepth * 1000 / _ctrl.m_hstData.config.jobSetting.move);
                }
            }
            else
            {
                vbScroll.Visible = false;
                _moveDepth = 0;
            }

            // With the bar visible, the frame and header lines stop short of it. The columns keep
            // their width, because `colWidth` was computed before this subtraction.
            if (vbScroll.Visible)
            {
                width -= vbScroll.Width;
            }

            ylHstPublicDrawing pDrawing = new ylHstPublicDrawing();
            SolidBrush brush = new SolidBrush(Color.Black);
            StringFormat format = new StringFormat();
            Font font = new Font("宋体", 12);
            Pen pen = new Pen(Color.Black, 1);

            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;

            Rectangle my_rect = new Rectangle((int)left, (int)top, (int)width, (int)height);
            grap.DrawRectangle(pen, my_rect);
            my_rect.Height = _rowHeight;
            grap.DrawLine(pen, my_rect.Left, my_rect.Bottom, my_rect.Right, my_rect.Bottom);

            grap.DrawString("声波测试结果", font, brush, my_rect, format);

            my_rect.Y += my_rect.Height;

            my_rect.X = (int)left;
            my_rect.Width = (int)width;

            my_rect.Height = _rowHeight * 2;
            grap.DrawLine(pen, my_rect.Left, my_rect.Bottom, my_rect.Right, my_rect.Bottom);
            // The first column shows the scale label, with the `waveScale` denominator appended.
            my_rect.Width = (int)colWidth;
            grap.DrawLine(pen, my_rect.Right, my_rect.Top, my_rect.Right, my_rect.Bottom);
            grap.DrawString("标尺（m）1：" + _ctrl.m_localCfg.OutputWigetProperties.waveScale, font, brush, my_rect, format);
            my_rect.X += my_rect.Width;
            my_rect.Width = (int)(colWidth * 5);

            my_rect.Height = _rowHeight;
            grap.DrawLine(pen, my_rect.Left, my_rect.Bottom, my_rect.Right, my_rect.Bottom);
            grap.DrawLine(pen, my_rect.Right, my_rect.Top, my_rect.Right, my_rect.Bottom);

            grap.DrawString("Vp-H曲线", font, brush, my_rect, format);
            my_rect.Y += my_rect.Height;

            grap.DrawLine(pen, my_rect.Right, my_rect.Top, my_rect.Right, my_rect.Bottom);
            // The five-column curve area gets a title row and an axis row. The axis spans the
            // configured velocity range in km/s.
            pDrawing.drawScale(grap, my_rect, _ctrl.m_localCfg.ResultWigetProperties.VHCoordinateStart, _ctrl.m_localCfg.ResultWigetProperties.VHCoordinateEnd,
                Color.Black, "km/s", ylHstDs.eScaleDirect.eScaleDirectTop);

            my_rect.Y -= _rowHeight;
            my_rect.X += my_rect.Width;
            my_rect.Width = (int)colWidth;
            my_rect.Height = _rowHeight * 2;
            grap.DrawLine(pen, my_rect.Right, my_rect.Top, my_rect.Right, my_rect.Bottom);
            grap.DrawString("深度(m)", font, brush, my_rect, format);

            my_rect.X += my_rect.Width;
            my_rect.Width = (int)colWidth;
            my_rect.Height = _rowHeight * 2;
            // A separator is drawn only if another full column fits before the group's right edge.
            // The last column is closed by the outer border instead.
            if (my_rect.Right+(int)colWidth<=rect.Right)
            {
                grap.DrawLine(pen, my_rect.Right, my_rect.Top, my_rect.Right, my_rect.Bottom);  
            }

            grap.DrawString("平均波速（km/s）", font, brush, my_rect, format);

            // The optional header columns follow the same order and conditions as the per-layer
            // values drawn below and as the count in `calArgument`. Changing one without the
            // others misaligns the columns.
            if (_ctrl.m_localCfg.OutputWigetProperties.outputMode==lanveVexCConfig.COutputWigetProperties.eOutputMode.eOutputMode1)
	        {
                if (_ctrl.m_localCfg.OutputWigetProperties.calMode == lanveVexCConfig.COutputWigetProperties.eCalMode.eCalMode1)
                {
                    if (_ctrl.m_localCfg.OutputWigetProperties.eShowCapacity1)
                    {
                        my_rect.X += my_rect.Width;
                        my_rect.Width = (int)colWidth;
                        my_rect.Height = _rowHeight * 2;
                        grap.DrawString("换算容量(kg/m3)", font, brush, my_rect, format);

                        if (my_rect.Right+ (int)colWidth <= rect.Right)
                        {
                            grap.DrawLine(pen, my_rect.Right, my_rect.Top, my_rect.Right, my_rect.Bottom);
                        }
                    }

                    if (_ctrl.m_localCfg.OutputWigetProperties.eShowSSpeed)
                    {
                        my_rect.X += my_rect.Width;
                        my_rect.Width = (int)colWidth;
                        my_rect.Height = _rowHeight * 2;
                        grap.DrawString("动泊松比Ud", font, brush, my_rect, format);

                        if (my_rect.Right + (int)colWidth <= rect.Right)
                        {
                            grap.DrawLine(pen, my_rect.Right, my_rect.Top, my_rect.Right, my_rect.Bottom);
                        }
                    }

                    // The Ed column appears only when both its inputs, capacity and the Poisson
                    // column, are shown.
                    if (_ctrl.m_localCfg.OutputWigetProperties.eShowCapacity1 && _ctrl.m_localCfg.OutputWigetProperties.eShowSSpeed)
                    {
                        my_rect.X += my_rect.Width;
                        my_rect.Width = (int)colWidth;
                        my_rect.Height = _rowHeight * 2;
                        grap.DrawString("动弹模量Ed（GPa）", font, brush, my_rect, format);

                        if (my_rect.Right + (int)colWidth <= rect.Right)
                        {
                            grap.DrawLine(pen, my_rect.Right, my_rect.Top, my_rect.Right, my_rect.Bottom);
                        }
                    }

                    if (_ctrl.m_localCfg.OutputWigetProperties.eShowRockSpeed1)
                    {
                        my_rect.X += my_rect.Width;
                        my_rect.Width = (int)colWidth;
                        my_rect.Height = _rowHeight * 2;
                        grap.DrawString("完整性指数KV", font, brush, my_rect, format);

                        if (my_rect.Right + (int)colWidth <= rect.Right)
                        {
                            grap.DrawLine(pen, my_rect.Right, my_rect.Top, my_rect.Right, my_rect.Bottom);
                        }
                    }

                }
	            else 
			    {
                    if (_ctrl.m_localCfg.OutputWigetProperties.eShowCapacity2)
                    {
                        my_rect.X += my_rect.Width;
                        my_rect.Width = (int)colWidth;
                        my_rect.Height = _rowHeight * 2;
                        grap.DrawString("换算容量(kg/m3)", font, brush, my_rect, format);

                        if (my_rect.Right + (int)colWidth <= rect.Right)
                        {
                            grap.DrawLine(pen, my_rect.Right, my_rect.Top, my_rect.Right, my_rect.Bottom); 
                        }
                    }

                    if (_ctrl.m_localCfg.OutputWigetProperties.eShowPoissonRatio)
                    {
                        my_rect.X += my_rect.Width;
                        my_rect.Width = (int)colWidth;
                        my_rect.Height = _rowHeight * 2;
                        grap.DrawString("动泊松比Ud", font, brush, my_rect, format);

                        if (my_rect.Right + (int)colWidth <= rect.Right)
                        {
                            grap.DrawLine(pen, my_rect.Right, my_rect.Top, my_rect.Right, my_rect.Bottom); 
                        }
                    }

                    if (_ctrl.m_localCfg.OutputWigetProperties.eShowCapacity2 && _ctrl.m_localCfg.OutputWigetProperties.eShowPoissonRatio)
                    {
                        my_rect.X += my_rect.Width;
                        my_rect.Width = (int)colWidth;
                        my_rect.Height = _rowHeight * 2;
                        grap.DrawString("动弹模量Ed（GPa）", font, brush, my_rect, format);

                        if (my_rect.Right + (int)colWidth <= rect.Right)
                        {
                            grap.DrawLine(pen, my_rect.Right, my_rect.Top, my_rect.Right, my_rect.Bottom); 
                        }
                    }

                    if (_ctrl.m_localCfg.OutputWigetProperties.eShowRockSpeed2)
                    {
                        my_rect.X += my_rect.Width;
                        my_rect.Width = (int)colWidth;
                        my_rect.Height = _rowHeight * 2;
                        grap.DrawString("完整性指数KV", font, brush, my_rect, format);

                        if (my_rect.Right + (int)colWidth <= rect.Right)
                        {
                            grap.DrawLine(pen, my_rect.Right, my_rect.Top, my_rect.Right, my_rect.Bottom); 
                        }
                    }            
			    }
	        }
            else if (_ctrl.m_localCfg.OutputWigetProperties.outputMode==lanveVexCConfig.COutputWigetProperties.eOutputMode.eOutputMode2)
	        {
                // In the second output mode one wide text column spans `_colCnt - 12` columns,
                // which is 4, because `calArgument` adds 4 in this mode.
                my_rect.X += my_rect.Width;
                my_rect.Width = (int)(colWidth*(_colCnt-12));
                my_rect.Height = _rowHeight * 2;
                grap.DrawString("声波解释", font, brush, my_rect, format);

	        }  
            

            // The wave area starts three header rows below the group top. The first column holds
            // the depth ruler for the visible window.
            my_rect.Y += _rowHeight * 2;
            my_rect.X = (int)left;
            my_rect.Width = (int)colWidth;
            my_rect.Height = (int)waveHeight;
            grap.DrawLine(pen, my_rect.Right, my_rect.Top, my_rect.Right, my_rect.Bottom);
            // The ruler runs from `_moveDepth` to `_moveDepth + showDepth`, the same window the
            // curves and layer rows use.
            pDrawing.drawHScale(grap, my_rect, _moveDepth, _moveDepth + showDepth, Color.Black);

            List<float> Vdiff = new List<float>();
            List<float> V1 = new List<float>();
            List<float> V2 = new List<float>();
            List<float> Dp = new List<float>();

            


            // One entry per point of section 0: the difference velocity, the velocities of
            // sections 0 and 1, and the depth. `Dp` pairs each value with its depth for
            // `drawWave`.
            for (int i = 0; i < _ctrl.m_hstData.sectData[0].points.Count; i++)
            {
                Vdiff.Add(_ctrl.getDiffVelocity(i));
                V1.Add(_ctrl.getVelocity(0, i));
                V2.Add(_ctrl.getVelocity(1, i));
                Dp.Add(_ctrl.m_hstData.sectData[0].points[i].destDepth);
            }

            // Smoothing replaces the three velocity lists in place. The depths stay as they are.
            if (_ctrl.isCurveSmooth)
            {
                ylHstCAlgorithm.CurveSmooth(ref Vdiff);
                ylHstCAlgorithm.CurveSmooth(ref V1);
                ylHstCAlgorithm.CurveSmooth(ref V2);
            }
            my_rect.X += my_rect.Width;
            my_rect.Width = (int)(colWidth * 5);
            my_rect.Height = (int)waveHeight;
            grap.DrawLine(pen, my_rect.Right, my_rect.Top, my_rect.Right, my_rect.Bottom);

            // All three curves share the velocity axis and depth window, so they overlay in the
            // same five-column area and differ only in color.
            pDrawing.drawWave(grap, my_rect, _ctrl.m_localCfg.ResultWigetProperties.VHCoordinateStart, _ctrl.m_localCfg.ResultWigetProperties.VHCoordinateEnd, _moveDepth, _moveDepth + showDepth,
                    Vdiff, Dp, _ctrl.m_localCfg.ColorAndFont.waveVdiffColor);
            pDrawing.drawWave(grap, my_rect, _ctrl.m_localCfg.ResultWigetProperties.VHCoordinateStart, _ctrl.m_localCfg.ResultWigetProperties.VHCoordinateEnd, _moveDepth, _moveDepth + showDepth,
                    V1, Dp, _ctrl.m_localCfg.ColorAndFont.TColor12);
            pDrawing.drawWave(grap, my_rect, _ctrl.m_localCfg.ResultWigetProperties.VHCoordinateStart, _ctrl.m_localCfg.ResultWigetProperties.VHCoordinateEnd, _moveDepth, _moveDepth + showDepth,
                    V2, Dp, _ctrl.m_localCfg.ColorAndFont.TColor13);

            my_rect.X += my_rect.Width;
            my_rect.Width = (int)colWidth;
            my_rect.Height = (int)waveHeight;
            grap.DrawLine(pen, my_rect.Right, my_rect.Top, my_rect.Right, my_rect.Bottom);


            my_rect.X += my_rect.Width;
            my_rect.Width = (int)colWidth;
            my_rect.Height = (int)waveHeight;
            grap.DrawLine(pen, my_rect.Right, my_rect.Top, my_rect.Right, my_rect.Bottom);


            // In the first mode, separators are drawn for the optional columns. The loop runs
            // `_colCnt - 12 - 1` times because the last column's right edge is the outer border.
            if (_ctrl.m_localCfg.OutputWigetProperties.outputMode==lanveVexCConfig.COutputWigetProperties.eOutputMode.eOutputMode1)
            {
                for (int i = 0; i < _colCnt-12-1; i++)
                {
                    my_rect.X += my_rect.Width;
                    my_rect.Width = (int)colWidth;
                    my_rect.Height = (int)waveHeight;
                    grap.DrawLine(pen, my_rect.Right, my_rect.Top, my_rect.Right, my_rect.Bottom);
                }
            }


            my_rect.X += my_rect.Width;
            my_rect.Width = (int)colWidth;
            my_rect.Height = (int)waveHeight;

            // The result layers are read through `ylHstCAlgorithm.Clone` on each paint.
            List<ylHstDs.CHstResultSoilLayer> soilLayers = ylHstCAlgorithm.Clone<List<ylHstDs.CHstResultSoilLayer>>(_ctrl.m_hstData.hstResultSoilLayer);

            float soilScaleRatio = waveHeight / _showDepth;

            for (int i = 0; i < soilLayers.Count; i++)
            {
                // Keeps layers that touch the window, boundaries included, which is a slightly
                // wider test than the left group uses.
                if (soilLayers[i].endDepth >= _moveDepth && soilLayers[i].startDepth <= _moveDepth + _showDepth)
                {
                    //深度岩性
                    my_rect.X = (int)(left+colWidth*6);
                    my_rect.Width = (int)(width - 6 * colWidth);
                    my_rect.Height =
                        (int)((Math.Min(_moveDepth + _showDepth, soilLayers[i].endDepth)-Math.Max(_moveDepth, soilLayers[i].startDepth))*soilScaleRatio);

                    if (soilLayers[i].endDepth < _moveDepth + _showDepth && i != soilLayers.Count - 1)//画最下面一根线
                    {
                        grap.DrawLine(pen, my_rect.Left, my_rect.Bottom, my_rect.Right, my_rect.Bottom);
                    }
                    
                    my_rect.Width = (int)colWidth;
                    grap.DrawString(soilLayers[i].endDepth.ToString("f2"), font, brush, my_rect, format);

                    my_rect.X += my_rect.Width;
                    my_rect.Width = (int)colWidth;
                    grap.DrawString(soilLayers[i].pSpeed.ToString("f2"), font, brush, my_rect, format);



                    if (_ctrl.m_localCfg.OutputWigetProperties.outputMode==lanveVexCConfig.COutputWigetProperties.eOutputMode.eOutputMode1)
                    {
                        if (_ctrl.m_localCfg.OutputWigetProperties.calMode==lanveVexCConfig.COutputWigetProperties.eCalMode.eCalMode1)
                        {
                            if (_ctrl.m_localCfg.OutputWigetProperties.eShowCapacity1)
                            {
                                my_rect.X += my_rect.Width;
                                my_rect.Width = (int)colWidth;
                                grap.DrawString(soilLayers[i].capacity.ToString("f2"), font, brush, my_rect, format);
                            }

                            if (_ctrl.m_localCfg.OutputWigetProperties.eShowSSpeed)
                            {
                                my_rect.X += my_rect.Width;
                                my_rect.Width = (int)colWidth;
                                grap.DrawString(soilLayers[i].poissonRatio.ToString("f2"), font, brush, my_rect, format);
                            }

                            if (_ctrl.m_localCfg.OutputWigetProperties.eShowCapacity1 && _ctrl.m_localCfg.OutputWigetProperties.eShowSSpeed)
                            {
                                my_rect.X += my_rect.Width;
                                my_rect.Width = (int)colWidth;
                                grap.DrawString(ylHstCAlgorithm.calEd(soilLayers[i].poissonRatio, soilLayers[i].capacity,
                                    soilLayers[i].pSpeed).ToString("f2"), font, brush, my_rect, format);
                            }

                            if (_ctrl.m_localCfg.OutputWigetProperties.eShowRockSpeed1)
                            {
                                my_rect.X += my_rect.Width;
                                my_rect.Width = (int)colWidth;
                                // KV is (pSpeed / rockSpeed)², left blank when `rockSpeed` is near
                                // zero to avoid dividing by it. Example: 3.0 and 4.0 give 0.5625,
                                // shown as 0.56.
                                if (soilLayers[i].rockSpeed>0.00001)
	                            {
                                    grap.DrawString((soilLayers[i].pSpeed / soilLayers[i].rockSpeed * soilLayers[i].pSpeed / soilLayers[i].rockSpeed).ToString("f2"), font, brush, my_rect, format);
	                            }   
                            }
                        }
                        else
                        {
                            if (_ctrl.m_localCfg.OutputWigetProperties.eShowCapacity2)
                            {
                                my_rect.X += my_rect.Width;
                                my_rect.Width = (int)colWidth;
                                grap.DrawString(soilLayers[i].capacity.ToString("f2"), font, brush, my_rect, format);
                            }

                            if (_ctrl.m_localCfg.OutputWigetProperties.eShowPoissonRatio)
                            {
                                my_rect.X += my_rect.Width;
                                my_rect.Width = (int)colWidth;
                                grap.DrawString(soilLayers[i].poissonRatio.ToString("f2"), font, brush, my_rect, format);
                            }

                            if (_ctrl.m_localCfg.OutputWigetProperties.eShowPoissonRatio && _ctrl.m_localCfg.OutputWigetProperties.eShowCapacity2)
                            {
                                my_rect.X += my_rect.Width;
                                my_rect.Width = (int)colWidth;
                                grap.DrawString(ylHstCAlgorithm.calEd(soilLayers[i].poissonRatio, soilLayers[i].capacity,
                                    soilLayers[i].pSpeed).ToString("f2"), font, brush, my_rect, format);
                            }

                            if (_ctrl.m_localCfg.OutputWigetProperties.eShowRockSpeed2)
                            {
                                my_rect.X += my_rect.Width;
                                my_rect.Width = (int)colWidth;

                                if (soilLayers[i].rockSpeed>0.00001)
	                            {
                                    grap.DrawString((soilLayers[i].pSpeed / soilLayers[i].rockSpeed * soilLayers[i].pSpeed / soilLayers[i].rockSpeed).ToString("f2"), font, brush, my_rect, format);
	                            }     
                            }
                        }
                    }
                    else if(_ctrl.m_localCfg.OutputWigetProperties.outputMode==lanveVexCConfig.COutputWigetProperties.eOutputMode.eOutputMode2)
                    {
                        // Writes the layer's explanation text across the wide column set up in the
                        // header.
                        my_rect.X += my_rect.Width;
                        my_rect.Width = (int)(colWidth*(_colCnt-12));
                        grap.DrawString(soilLayers[i].waveExplain, font, brush, my_rect, format);
                    }
                    my_rect.Y += my_rect.Height;
                }
            }
            // The cursor line is limited to the wave area below the header rows. `drawMouseCross`
            // trims it to clear the scroll bar in this group.
            drawMouseCross(grap,new RectangleF(rect.X,rect.Y+3*_rowHeight,rect.Width,rect.Height-3*_rowHeight),_mouseX,_mouseY);
            brush.Dispose();
            format.Dispose();
            font.Dispose();
            pen.Dispose();
        }

        #endregion

        /// <summary>
        /// Sets the pixel scale and the column count for the current options. `Paint` needs both
        /// before it lays out the groups.
        /// </summary>
        private void calArgument(Graphics grap)
        {
            // DPI divided by 25.4 gives pixels per millimetre. Example: 96 dpi gives 960/254 ≈
            // 3.78 px/mm.
            _scaleRatio = grap.DpiY * 10 / 254;
            float totalHeight = _ctrl.m_hstData.sectData[0].points[0].destDepth;
            // Example: 50 m at 1:200 gives 250 mm.
            _waveHeight = totalHeight * 1000 / _ctrl.m_localCfg.OutputWigetProperties.waveScale;

            // The base is 4 left-group columns plus 8 right-group columns: scale, 5 curve columns,
            // depth and average velocity.
            _colCnt = 12;
            if (_ctrl.m_localCfg.OutputWigetProperties.outputMode==lanveVexCConfig.COutputWigetProperties.eOutputMode.eOutputMode1)
            {
                if (_ctrl.m_localCfg.OutputWigetProperties.calMode==lanveVexCConfig.COutputWigetProperties.eCalMode.eCalMode1)
                {
                    if (_ctrl.m_localCfg.OutputWigetProperties.eShowSSpeed)
                    {
                        _colCnt += 1;
                    }

                    if (_ctrl.m_localCfg.OutputWigetProperties.eShowCapacity1)
                    {
                        _colCnt += 1;
                    }

                    // Example: with capacity and the Poisson column both on, Ed is added too. That
                    // is 3 extra columns, so `_colCnt` is 15.
                    if (_ctrl.m_localCfg.OutputWigetProperties.eShowCapacity1&&_ctrl.m_localCfg.OutputWigetProperties.eShowSSpeed)
                    {
                        _colCnt += 1;
                    }

                    if (_ctrl.m_localCfg.OutputWigetProperties.eShowRockSpeed1)
                    {
                        _colCnt += 1;
                    }

                }
                else
                {
                    if (_ctrl.m_localCfg.OutputWigetProperties.eShowPoissonRatio)
                    {
                        _colCnt += 1;
                    }
                    if (_ctrl.m_localCfg.OutputWigetProperties.eShowCapacity2)
                    {
                        _colCnt += 1;
                    }

                    if (_ctrl.m_localCfg.OutputWigetProperties.eShowPoissonRatio && _ctrl.m_localCfg.OutputWigetProperties.eShowCapacity2)
                    {
                        _colCnt += 1;
                    }

                    if (_ctrl.m_localCfg.OutputWigetProperties.eShowRockSpeed2)
                    {
                        _colCnt += 1;
                    }
                }
            }
            else if (_ctrl.m_localCfg.OutputWigetProperties.outputMode==lanveVexCConfig.COutputWigetProperties.eOutputMode.eOutputMode2)
            {
                // Four columns are reserved for the explanation text in the second mode.
                _colCnt += 4;
            }
        }

        /// <summary>
        /// Draws a horizontal cursor line across one group at the mouse height, when the pointer is
        /// strictly inside the given area.
        /// </summary>
        private void drawMouseCross(Graphics graph, RectangleF rect, float mouseX, float mouseY)
        {
            int pWidth = (int)rect.Width;
            int pHeight = (int)rect.Height;

            // Only the right group starts past the margin, so the line is shortened there to end
            // at the scroll bar.
            if (vbScroll.Visible && rect.X > _leftMargin)//如果滚动条出现，则减去滚动条的宽度
            {
                pWidth -= vbScroll.Width;
            }

            float left = rect.X;
            float top = rect.Y;
            Pen cursorPen = new Pen(_ctrl.m_localCfg.ColorAndFont.cursorColor, 1);
            // Strict bounds keep the line off the area edges. Example: a pointer at y equal to the
            // area top draws nothing.
            if (mouseX - left > 0 && mouseX - left < pWidth && mouseY - top > 0 & mouseY - top < pHeight)
            {

                //画横线
                graph.DrawLine(cursorPen, left, mouseY, left + pWidth, mouseY);
            }
            cursorPen.Dispose();
        }

        /// <summary>
        /// Returns the indices of the groups whose wave area contains the point. The areas sit side
        /// by side and edges are excluded, so the result holds at most one index in practice.
        /// </summary>
        private List<int> pointInWaveRect(Point point)
        {
            List<int> ids = new List<int>();
            for (int i = 0; i < _outputRect.Count(); i++)
            {
                // Header rows are cut off the top, so clicks on the labels select no group.
                if (pointInRect(new RectangleF(_outputRect[i].X, _outputRect[i].Y + 3 * _rowHeight, _outputRect[i].Width, _outputRect[i].Height - 3 * _rowHeight), point))
                {
                    ids.Add(i);
                }
            }

            return ids;
        }

        /// <summary>
        /// Inside test with both edges excluded. Width and height are truncated to whole pixels
        /// before comparing.
        /// </summary>
        private bool pointInRect(RectangleF rect, Point point)
        {
            float pWidth = (int)rect.Width;
            float pHeight = (int)rect.Height;


            float left = rect.X;
            float top = rect.Y;

            if (point.X - left > 0 && point.X - left < pWidth && point.Y - top > 0 & point.Y - top < pHeight)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Turns the stored mouse height into depth in metres. Pixels below the header rows are
        /// divided by pixels-per-metre and added to the top depth. The result is capped at section
        /// 0's `destStartDepth`.
        /// </summary>
        private float getDepth(float Y)
        {
            int pipeIndex=0;//管道索引
            
            // Example: Height 600 gives 600 − 20 − 120 = 460 px. With a 23 m span that is 20 px/m,
            // so y = 230 is (230 − 10 − 120) / 20 = 5 m below `_moveDepth`.
            float waveHeight = (Height - 2*_leftMargin-3*_rowHeight);//波形高度，像素
            float scaleRatio = waveHeight / _showDepth;
            
            float topDepth = _moveDepth;
            float mdepth = (_mouseY - _leftMargin - 3 * _rowHeight) / scaleRatio + topDepth;

            // The cap keeps the result from exceeding section 0's `destStartDepth`.
            return Math.Min(mdepth,_ctrl.m_hstData.sectData[pipeIndex].destStartDepth);
        }

        /// <summary>
        /// 得到选择岩芯/层的区域
        /// </summary>
        /// <param name="type">0--选择的是钻探地层信息，1--选择的是声波地层信息</param>
        private Rectangle getCurSoilRect(int type,int soilNo)
        {
            // An empty rectangle is returned for an invalid index, and filling it draws nothing.
            Rectangle rect = new Rectangle();
            if (type==0)
            {
                List<ylHstDs.CMiseringSoilLayer> soilLayers = ylHstCAlgorithm.Clone<List<ylHstDs.CMiseringSoilLayer>>(_ctrl.m_hstData.miseringSoilLayer);
                if (soilNo < 0 || soilNo > soilLayers.Count - 1)
                {
                    return rect;
                }

                float waveHeight = (_outputRect[type].Height - 3 * _rowHeight);
                float showDepth = _showDepth;
                float scaleRatio = waveHeight / showDepth;

                rect.X = (int)_outputRect[type].X;
                // A layer starting above the window is clipped to the window top (offset 0).
                // Otherwise its start is converted to pixels below the header rows.
                rect.Y = (int)((_moveDepth < soilLayers[soilNo].startDepth ? (soilLayers[soilNo].startDepth - _moveDepth) : 0) * scaleRatio + _outputRect[type].Y + 3 * _rowHeight);
                rect.Width = (int)_outputRect[type].Width;
                // The height covers only the part of the layer inside the window, as in the
                // drawing code.
                rect.Height = (int)((Math.Min(_moveDepth + _showDepth, soilLayers[soilNo].endDepth) - Math.Max(_moveDepth, soilLayers[soilNo].startDepth)) * scaleRatio);

            }
            else
            {
                List<ylHstDs.CHstResultSoilLayer> soilLayers = ylHstCAlgorithm.Clone<List<ylHstDs.CHstResultSoilLayer>>(_ctrl.m_hstData.hstResultSoilLayer);
                if (soilNo < 0 || soilNo > soilLayers.Count - 1)
                {
                    return rect;
                }

                float waveHeight = (_outputRect[type].Height - 3 * _rowHeight);
                float showDepth = _showDepth;
                float scaleRatio = waveHeight / showDepth;

                rect.X = (int)_outputRect[type].X;
                rect.Y = (int)((_moveDepth < soilLayers[soilNo].startDepth ? (soilLayers[soilNo].startDepth - _moveDepth) : 0) * scaleRatio + _outputRect[type].Y + 3 * _rowHeight);
                rect.Width = (int)_outputRect[type].Width;
                rect.Height = (int)((Math.Min(_moveDepth + _showDepth, soilLayers[soilNo].endDepth) - Math.Max(_moveDepth, soilLayers[soilNo].startDepth)) * scaleRatio);
            }

            return rect;
        }

        /// <summary>
        /// Enables the layer commands only when data is loaded. The state is set each time the menu
        /// opens.
        /// </summary>
        private void contextMenuStrip1_Opened(object sender, EventArgs e)
        {
            bool isEnable = true;

            if (_ctrl == null || !_ctrl.m_hasData)
            {
                isEnable = false;
            }
            else
            {
                isEnable = true;
            }

            tsmAddSoilLayer.Enabled = isEnable;
            tsmEditSoilLayer.Enabled = isEnable;
            tsmDelSoilLayer.Enabled = isEnable;
        }

        /// <summary>
        /// Splits the layer under the pointer at the pointer's depth. The upper part becomes a new
        /// layer inserted before it, and the old layer keeps the lower part.
        /// </summary>
        private void tsmAddSoilLayer_Click(object sender, EventArgs e)
        {
            List<int> ids = pointInWaveRect(new Point((int)_mouseX, (int)_mouseY));
            if (ids.Count == 1)
            {
                float depth = getDepth(_mouseY);

                if (ids[0]==0)
                {
                    List<ylHstDs.CMiseringSoilLayer> soilLayers = ylHstCAlgorithm.Clone<List<ylHstDs.CMiseringSoilLayer>>(_ctrl.m_hstData.miseringSoilLayer);
                    // An empty list is first given one layer from 0 to the full depth, so the
                    // first split creates two layers.
                    if (soilLayers.Count==0)
                    {
                        ylHstDs.CMiseringSoilLayer m_newSoilLayer = new ylHstDs.CMiseringSoilLayer();
                        m_newSoilLayer.startDepth = 0;
                        m_newSoilLayer.endDepth = _ctrl.m_hstData.sectData[0].points[0].destDepth;
                        m_newSoilLayer.thick = _ctrl.m_hstData.sectData[0].points[0].destDepth;
                        soilLayers.Add(m_newSoilLayer);
                    }
                    for (int i = 0; i < soilLayers.Count; i++)
                    {
                        // Strict bounds mean a click exactly on a boundary splits nothing.
                        // Example: layer 2–10 m clicked at 6 m gives a new layer 2–6 and the old
                        // one becomes 6–10, thick 4.
                        if (soilLayers[i].startDepth < depth && depth < soilLayers[i].endDepth)
                        {
                            float m_newDepth = depth;
                            ylHstDs.CMiseringSoilLayer m_newSoilLayer = new ylHstDs.CMiseringSoilLayer();

                            m_newSoilLayer.startDepth = soilLayers[i].startDepth;
                            m_newSoilLayer.endDepth = m_newDepth;
                            m_newSoilLayer.thick = m_newSoilLayer.endDepth - m_newSoilLayer.startDepth;

                            // `Insert` shifts the found layer to i + 1, which is why the next
                            // lines adjust `soilLayers[i + 1]`.
                            soilLayers.Insert(i, m_newSoilLayer);

                            soilLayers[i + 1].startDepth = m_newSoilLayer.endDepth;
                            soilLayers[i + 1].thick = soilLayers[i + 1].endDepth - m_newSoilLayer.endDepth;

                            _ctrl.setMiseringSoilLayer(soilLayers);
                            break;
                        }
                    }
                }
                else
                {
                    List<ylHstDs.CHstResultSoilLayer> soilLayers = ylHstCAlgorithm.Clone<List<ylHstDs.CHstResultSoilLayer>>(_ctrl.m_hstData.hstResultSoilLayer);
                    if (soilLayers.Count==0)
                    {
                        ylHstDs.CHstResultSoilLayer m_newSoilLayer = new ylHstDs.CHstResultSoilLayer();
                        m_newSoilLayer.startDepth = 0;
                        m_newSoilLayer.endDepth = _ctrl.m_hstData.sectData[0].points[0].destDepth;
                        m_newSoilLayer.thick = _ctrl.m_hstData.sectData[0].points[0].destDepth;
                        soilLayers.Add(m_newSoilLayer);
                    }

                    for (int i = 0; i < soilLayers.Count; i++)
                    {
                        if (soilLayers[i].startDepth < depth && depth < soilLayers[i].endDepth)
                        {
                            float m_newDepth = depth;
                            ylHstDs.CHstResultSoilLayer m_newSoilLayer = new ylHstDs.CHstResultSoilLayer();

                            m_newSoilLayer.startDepth = soilLayers[i].startDepth;
                            m_newSoilLayer.endDepth = m_newDepth;
                            m_newSoilLayer.thick = m_newSoilLayer.endDepth - m_newSoilLayer.startDepth;
                            // Each part of a split result layer gets the average velocity
                            // recomputed for its own depth range.
                            m_newSoilLayer.pSpeed = ylHstCAlgorithm.calAverV(_ctrl,m_newSoilLayer.startDepth,m_newSoilLayer.endDepth);

                            soilLayers.Insert(i, m_newSoilLayer);

                            soilLayers[i + 1].startDepth = m_newSoilLayer.endDepth;
                            soilLayers[i + 1].thick = soilLayers[i + 1].endDepth - m_newSoilLayer.endDepth;
                            soilLayers[i + 1].pSpeed =  ylHstCAlgorithm.calAverV(_ctrl, soilLayers[i+1].startDepth, soilLayers[i+1].endDepth);
                            // After the split, the loop continues, but the lower part now starts
                            // at the clicked depth, so no later layer matches again.
                            _ctrl.setHstResultSoilLayer(soilLayers);
                        }
                    }
                }
            }

            this.Refresh();
        }

        /// <summary>
        /// Opens the full layer editor for whichever group is under the pointer, modally, and
        /// disposes it when closed.
        /// </summary>
        private void tsmEditSoilLayer_Click(object sender, EventArgs e)
        {
            List<int> ids = pointInWaveRect(new Point((int)_mouseX, (int)_mouseY));
            if (ids.Count == 1)
            {
                if (ids[0]==0)
                {

                    ZenroRia.hstForm.LanveVexFrmMiseringSoilEdit frm = new hstForm.LanveVexFrmMiseringSoilEdit(ref _ctrl);
                    using (frm) frm.ShowDialog();
                }
                else
                {
                    ZenroRia.hstForm.YLHstFrmHstResultSoilEdit frm = new hstForm.YLHstFrmHstResultSoilEdit(ref _ctrl);
                    using (frm) frm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Removes the layer under the pointer and closes the gap. The layer above takes over its
        /// range, or, for the top layer, the next layer is extended up to 0 m.
        /// </summary>
        private void tsmDelSoilLayer_Click(object sender, EventArgs e)
        {
            List<int> ids = pointInWaveRect(new Point((int)_mouseX, (int)_mouseY));
            if (ids.Count == 1)
            {
                float depth = getDepth(_mouseY);

                if (ids[0] == 0)
                {
                    List<ylHstDs.CMiseringSoilLayer> soilLayers = ylHstCAlgorithm.Clone<List<ylHstDs.CMiseringSoilLayer>>(_ctrl.m_hstData.miseringSoilLayer);
                    // An empty list gets a single full-depth layer first, so deleting there
                    // commits an empty list again.
                    if (soilLayers.Count==0)
                    {
                        ylHstDs.CMiseringSoilLayer m_newSoilLayer = new ylHstDs.CMiseringSoilLayer();
                        m_newSoilLayer.startDepth = 0;
                        m_newSoilLayer.endDepth = _ctrl.m_hstData.sectData[0].points[0].destDepth;
                        m_newSoilLayer.thick = _ctrl.m_hstData.sectData[0].points[0].destDepth;
                        soilLayers.Add(m_newSoilLayer);
                    }

                    for (int i = 0; i < soilLayers.Count; i++)
                    {
                        if (soilLayers[i].startDepth < depth && depth < soilLayers[i].endDepth)
                        {
                            // A top layer with neighbours hands its range to the next layer. A
                            // lone layer is simply removed.
                            if (i == 0&&soilLayers.Count!=1)
                            {
                                soilLayers[1].startDepth = 0;
                                soilLayers[1].thick = soilLayers[1].endDepth - soilLayers[1].startDepth;
                            }
                            else if (i != 0)
                            {
                                // Example: layers 0–4, 4–9 and 9–15 clicked at 6 m. Layer 0
                                // becomes 0–9 and the middle layer is removed. The selection moves
                                // to the merged layer.
                                soilLayers[i - 1].endDepth = soilLayers[i].endDepth;
                                soilLayers[i - 1].thick = soilLayers[i - 1].endDepth - soilLayers[i - 1].startDepth;
                                _selectSoil[0] = i - 1;
                            }

                            // Removal happens after the neighbour is adjusted, so the indices used
                            // above still point at the original layers.
                            soilLayers.RemoveAt(i);
                             _ctrl.setMiseringSoilLayer(soilLayers);
                        }
                    }
                }
                else
                {
                    List<ylHstDs.CHstResultSoilLayer> soilLayers = ylHstCAlgorithm.Clone<List<ylHstDs.CHstResultSoilLayer>>(_ctrl.m_hstData.hstResultSoilLayer);
                    if (soilLayers.Count==0)
                    {
                        ylHstDs.CHstResultSoilLayer m_newSoilLayer = new ylHstDs.CHstResultSoilLayer();
                        m_newSoilLayer.startDepth = 0;
                        m_newSoilLayer.endDepth = _ctrl.m_hstData.sectData[0].points[0].destDepth;
                        m_newSoilLayer.thick = _ctrl.m_hstData.sectData[0].points[0].destDepth;
                        soilLayers.Add(m_newSoilLayer);
                    }

                    for (int i = 0; i < soilLayers.Count; i++)
                    {
                        if (soilLayers[i].startDepth < depth && depth < soilLayers[i].endDepth)
                        {
                            if (i == 0 && soilLayers.Count != 1)
                            {
                                soilLayers[1].startDepth = 0;
                                soilLayers[1].thick = soilLayers[1].endDepth - soilLayers[1].startDepth;
                                soilLayers[1].pSpeed =ylHstCAlgorithm.calAverV(_ctrl, soilLayers[1].startDepth, soilLayers[1].endDepth);
                            }
                            else if (i != 0)
                            {
                                soilLayers[i - 1].endDepth = soilLayers[i].endDepth;
                                soilLayers[i - 1].thick = soilLayers[i - 1].endDepth - soilLayers[i - 1].startDepth;
                                soilLayers[i - 1].pSpeed =ylHstCAlgorithm.calAverV(_ctrl, soilLayers[i - 1].startDepth, soilLayers[i - 1].endDepth);
                                _selectSoil[1] = i - 1;
                            }

                            soilLayers.RemoveAt(i);
                            _ctrl.setHstResultSoilLayer(soilLayers);
                        }
                    }
                }

            }
        }
    }
}
