/*
 * Draws up to two sections of wave rows inside one user control, each with a depth ruler on its
 * left and a time ruler below, plus a cross-hair that follows the mouse. Paint lays out
 * _waveRectangle according to iShowStyle, then drawRect handles each section: it splits the
 * rectangle into wave and ruler areas, asks the controller for the delay range (stored in
 * _delayMin/_delayMax), and draws the rulers, the wave rows, the first-arrival curve and the
 * cross-hair in that order. The mouse handlers turn a Y position back into a depth with getDepth
 * and pass it to the controller, either as hover information or as a new selection built by
 * getDepthToSelectDepth from the ctrl/shift state given through setState. init must supply the
 * controller first; until then, and while it has no data, painting and the mouse handlers return
 * at once. moveIndex, the scroll position, is shared by the wave drawing, the depth ruler and
 * getDepth, so all three stay aligned.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static WelteRel.ylHstDs;
using WelteRel;

// 波形区域展示模型：水平分两个区间，依次绘制两段的数据，下侧与左侧为标尺

namespace ZenroRia.hstWave
{
    public partial class ylHstListWave : UserControl
    {
        /// <summary>
        /// One layout rectangle per section slot; Paint fills only entries 0 and 1, while Paint and
        /// pointInWaveRect walk every entry.
        /// </summary>
        RectangleF[] _waveRectangle = new RectangleF[PSTConstant.maxSectionCnt];

        lanveVexCCtrl _ctrl; // 中间层控制，保存了完整的数据
        /// <summary>
        /// Control-relative mouse position, read by drawCrossLine and getDepth; MouseLeave sets it
        /// to 0,0, which is left of every wave area, so the cross-hair is hidden.
        /// </summary>
        float _mouseX;    // 鼠标当前位置
        float _mouseY;    // 鼠标当前位置

        /// <summary>
        /// Ruler sizes in pixels; drawRect, pointInRect and getDepth all subtract them, so the wave
        /// area is the rectangle minus a 30 px left strip and a 30 px bottom strip.
        /// </summary>
        int _bottomRuleHeight = 30;
        int _leftRuleWidth = 30;
        /// <summary>
        /// Scroll position counted in steps of jobSetting.move; each step is move/1000 m of depth
        /// in drawWave, drawHScale and getDepth.
        /// </summary>
        int moveIndex = 0;   // 从坐标轴0点以来移动了多少个move 
        /// <summary>
        /// Refreshed by getDelayNormalizedMax in drawRect before each section is drawn; the spread
        /// (max - min) / interval is added as extra samples to the time axis.
        /// </summary>
        float _delayMin = 0; // 所有波形延时的最小值和最大值
        float _delayMax = 0; 

        public ylHstListWave()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The argument must be a lanveVexCCtrl or the cast throws. Delay range, mouse position and
        /// scroll restart from their initial values.
        /// </summary>
        public void init(ref object ctrl) {
            // The controller is kept as the single source of data, configuration and selection for
            // every later call.
            _ctrl = (lanveVexCCtrl)ctrl;    
            _delayMin = 0;
            _delayMax = 0; // 初始化一下
            // The cross-hair starts at 100,100 and only shows if that point lies inside a wave
            // area.
            _mouseX = 100;
            _mouseY = 100;
            moveIndex = 0;
        }

        public void setMove(int val) {
            moveIndex = val;
        }

        // 检查键盘上的ctrl和shift是否按下了
        bool ctrlDown = false;
        bool shiftDown = false;
        /// <summary>
        /// The control does not read the keyboard itself; whoever owns it must keep these flags
        /// current, because getDepthToSelectDepth chooses its selection mode from them.
        /// </summary>
        public void setState(bool ctrl, bool shift) {
            ctrlDown = ctrl;
            shiftDown = shift;
        }
       
        #region 控件绘制及事件

        private void ylHstListWave_Paint(object sender, PaintEventArgs e)
        {
            // Without a controller or data there is nothing to lay out, and drawRect would
            // dereference _ctrl.
            if (_ctrl == null || !_ctrl.m_hasData)
            {
                return;
            }
            // Nothing is drawn at all while no depth is selected.
            if (_ctrl.m_SelectDepths.Count == 0) {
                return;
            }
            // Style 0 and any unknown value split the width in half; style 1 gives both sections
            // the whole control, so they overlap. Example: width 601 gives integer halves of 300,
            // and the second section starts at X 300.
            switch (_ctrl.m_localCfg.ListWigetProperties.iShowStyle) {
                case 0:
                    _waveRectangle[0].X = 0;
                    _waveRectangle[0].Y = 0;
                    _waveRectangle[0].Width = this.Width / 2;
                    _waveRectangle[0].Height = this.Height;

                    _waveRectangle[1].X = _waveRectangle[0].Width;
                    _waveRectangle[1].Y = 0;
                    _waveRectangle[1].Width = this.Width / 2;
                    _waveRectangle[1].Height = this.Height;
                    break;
                case 1:
                    _waveRectangle[0].X = 0;
                    _waveRectangle[0].Y = 0;
                    _waveRectangle[0].Width = this.Width;
                    _waveRectangle[0].Height = this.Height;

                    _waveRectangle[1].X = 0;
                    _waveRectangle[1].Y = 0;
                    _waveRectangle[1].Width = this.Width;
                    _waveRectangle[1].Height = this.Height;
                    break;
                default:
                    _waveRectangle[0].X = 0;
                    _waveRectangle[0].Y = 0;
                    _waveRectangle[0].Width = this.Width / 2;
                    _waveRectangle[0].Height = this.Height;

                    _waveRectangle[1].X = _waveRectangle[0].Width;
                    _waveRectangle[1].Y = 0;
                    _waveRectangle[1].Width = this.Width / 2;
                    _waveRectangle[1].Height = this.Height;
                    break;
            }
            Graphics g = e.Graphics;

            // Sections are drawn in index order, so with style 1 section 1 is painted over section
            // 0.
            for (int i = 0; i < _waveRectangle.Count(); i++)
            {
                drawRect(g, i);
            }
            

        }

        /// <summary>
        /// 处理用户单击事件
        /// </summary>
        private void ylHstListWave_MouseClick(object sender, MouseEventArgs e)
        {
            if (this._ctrl == null || !this._ctrl.m_hasData) return;

            // Only points inside a wave area count; clicks on the rulers are ignored. The first
            // matching section wins, so with style 1 a click always goes to section 0.
            List<int> idxList = pointInWaveRect(new Point(e.X, e.Y));
            if (idxList.Count < 1) return;

            // 解决鼠标与绘图的偏移现象，同步显示像素点；鼠标在显示区域内
            _mouseX = e.X;
            _mouseY = e.Y;

            int curSelectSectIdx = idxList[0];
            // The clicked depth is turned into a full selection list by the modifier-key rules and
            // handed to the controller, which owns m_SelectDepths.
            float clickDepth = getDepth(curSelectSectIdx, _mouseY);
            List<float> curSelectDepthList = getDepthToSelectDepth(curSelectSectIdx, clickDepth);
            _ctrl.setCurSelectDepthList(curSelectDepthList);

            this.Invalidate();
        }

        private void ylHstListWave_MouseMove(object sender, MouseEventArgs e)
        {
            if (this._ctrl == null || !this._ctrl.m_hasData) return;

            // 解决鼠标与绘图的偏移现象，同步显示像素点；鼠标在显示区域内
            _mouseX = e.X;
            _mouseY = e.Y;
            List<int> idxList = pointInWaveRect(new Point(e.X, e.Y));
            if (idxList.Count < 1) {
                // Outside any wave area, Refresh repaints at once so the cross-hair stops tracking
                // the pointer.
                this.Refresh(); 
                return;
            }

            int curSelectSectIdx = idxList[0];
            float curSelectDepth = getDepth(curSelectSectIdx, _mouseY);
            // Hovering only reports a depth to the controller; the selection is left unchanged.
            _ctrl.UpdateCrossInfo(new WelteRel.lanveVexCCtrl.updateCrossInfoEventArgs(_ctrl, curSelectDepth));
            this.Invalidate();
        }

        /// <summary>
        /// 当光标离开控件时，使光标恢复0，0位置
        /// </summary>
        private void ylHstListWave_MouseLeave(object sender, EventArgs e)
        {
            if (this._ctrl == null || !this._ctrl.m_hasData) return;

            _mouseX = 0;
            _mouseY = 0;
            // On leaving, the controller is sent its current selected depth again in place of the
            // last hover depth.
            _ctrl.UpdateCrossInfo(new WelteRel.lanveVexCCtrl.updateCrossInfoEventArgs(_ctrl, _ctrl.curSelectDepth));
            this.Invalidate();
        }

        #endregion 控件绘制及事件

        /// <summary>
        /// 打印四部分：wave，横纵坐标轴，cross
        /// </summary>
        private void drawRect(Graphics grap, int index = 0) {
            // Example with a 300×300 rectangle at X 300: the wave area is X 330, Y 0, 270×270; the
            // bottom ruler is X 330, Y 270, 270×30; the left ruler is X 300, Y 0, 30×270.
            float rectTopX = _waveRectangle[index].X;
            float rectTopY = _waveRectangle[index].Y;
            float rectWidth = _waveRectangle[index].Width;
            float rectHeight = _waveRectangle[index].Height;

            RectangleF waveRect = new RectangleF (rectTopX + _leftRuleWidth, rectTopY, rectWidth - _leftRuleWidth, rectHeight - _bottomRuleHeight);
            RectangleF HScaleRect = new RectangleF (rectTopX + _leftRuleWidth, rectTopY + rectHeight - _bottomRuleHeight, rectWidth - _leftRuleWidth, _bottomRuleHeight);
            RectangleF VScaleRect = new RectangleF (rectTopX, rectTopY, _leftRuleWidth, rectHeight - _bottomRuleHeight);
            Color waveColor = _ctrl.m_localCfg.ColorAndFont.wave12Color;
            Color TColor = _ctrl.m_localCfg.ColorAndFont.TColor12;
            if (index == 1) { 
                waveColor = _ctrl.m_localCfg.ColorAndFont.wave13Color;
                TColor = _ctrl.m_localCfg.ColorAndFont.TColor13;
            }
            // Whatever the configured section colour is, unselected rows end up black; only TColor
            // stays section-specific.
            waveColor = Color.Black;
            // This must run before the drawing calls, because drawWave and drawVScale both read
            // _delayMin and _delayMax to size the time axis.
            _ctrl.getDelayNormalizedMax(index, ref _delayMin, ref _delayMax);

            // drawHScale draws the left depth ruler and drawVScale draws the bottom time ruler;
            // the cross-hair is drawn last so it sits on top.
            drawHScale(grap, VScaleRect, _ctrl, index);
            drawVScale(grap, HScaleRect, _ctrl, index);           
            drawWave(grap, waveRect, _ctrl, index, waveColor, TColor);
            drawCrossLine(grap, waveRect, _mouseX, _mouseY);
        }

        private void drawWave(Graphics grap, RectangleF rect, lanveVexCCtrl ctrl, int index, Color waveColor, Color TColor)
        {
            lanveVexCConfig.CHstLocalConfig localCfg = ctrl.m_localCfg;
            ylHstFileDataStructure hstData = ctrl.m_hstData;

            float interPoint = localCfg.ListWigetProperties.fSpacingMultiple; // 点间距倍数
            float rectTopX = rect.X;
            // Rows are drawn in coordinates shifted down by a 3 px margin, and the usable height
            // loses the same 3 px; getDepth undoes the same offset.
            float rectTopY = (int)rect.Y + 3; // 上下各留三个像素单位的余量
            float rectWidth = rect.Width;
            float rectHeight = (int)rect.Height - 3;
            // Depth span used for vertical scaling: the section's start depth plus one move step,
            // with move/1000 giving metres.
            float sourDepth = hstData.sectData[index].sourStartDepth + hstData.config.jobSetting.move/1000f;
            float interval = hstData.config.jobSetting.interval; // 采样间距
            float move = hstData.config.jobSetting.move;
            int lenPoint = hstData.sectData[index].points.Count;
            // The time axis is widened by the delay spread, so traces shifted by different delays
            // still fit; drawVScale applies the same widening so its ticks match.
            int lenSample = hstData.config.jobSetting.sampleLength;
            // sampleLength = (直空气走时 - priorOff/1000公里转米)/int + （hightChangeMax + lowChangeMax)/int
            lenSample += (int)((this._delayMax - _delayMin) / interval);

            // Pixels per metre. Example: usable height 267, sourDepth 10.1 m and spacing multiple
            // 2 give about 26.4 × 2 ≈ 52.9 px/m.
            float perDepth = rectHeight / sourDepth; // 两个间距(m)，恒定
            perDepth *= interPoint;
            // 所有高度/m = 重叠倍数*所有高度/um
            float perSample = lenSample * interval / rectWidth;
            
            // Y of the first row; scrolling moves rows up. Example: moveIndex 3, move 100 and 50
            // px/m give -3 × 0.1 × 50 = -15 px.
            float waveHOff = -moveIndex * move / 1000 * perDepth; // “孔道向上滚”的效果，偏移要是负数
            // 绘制振幅
            float waveMulti = 0;
            // Stays 1 unless gap normalisation is on; in that case it is recomputed for each point
            // from its gain.
            float waveDownMulti = 1.0F;
            if (localCfg.ListWigetProperties.bGapNormalized == true)
            {
                // Amplitude scale: half the configured row height divided by the section maximum,
                // so that maximum reaches half a row. Example: height 40, maximum 2000 → 0.01 px
                // per unit, and a multiple of 1.5 makes it 0.015.
                waveMulti = localCfg.ListWigetProperties.ilistEachWaveHeight / 2 / ctrl.getSectDataNormalizedMax(index);
            }
            else
            {
                waveMulti = localCfg.ListWigetProperties.ilistEachWaveHeight / 2 / ctrl.getSectDataMax(index);
            }
            float ValAmpMultiple = ctrl.m_localCfg.ListWigetProperties.fValAmpMultiple;
            waveMulti *= ValAmpMultiple;

            // After this, rows use coordinates relative to the wave area; ResetTransform after the
            // loop undoes it before drawJudge applies its own translation.
            grap.TranslateTransform(rectTopX, rectTopY); // 平移绘图坐标系的原点，用GetTransform更改的值，改为输入点
            List<float> firstTs = new List<float>();
            List<float> firstAs = new List<float>();
            List<float> firstDepths = new List<float>();

            // Drawing starts at the controller's theoretical top depth, and the first row is
            // pushed down by that depth in pixels.
            float measurePoint = ctrl.getTheoreticTopDepth(index); // 确定从该段开始绘图；利用计算出的理论滞后点来决定

            waveHOff += measurePoint * perDepth; // waveOff保持前面的点数不变
            // Each row advances one move step: interStride metres in depth and waveDStride pixels
            // on screen.
            float interStride = move / 1000;
            float waveDStride = interStride* perDepth;
            float gain, delay, Holdoff;
           
            Pen curPen = new Pen(waveColor, 0.1F);
            SolidBrush curBrush = new SolidBrush(localCfg.ColorAndFont.curPointBackColor);
            // After each step the depth is rounded to 5 decimals so that float error from repeated
            // additions does not build up in the depth lookups below; the loop stops just short of
            // sourDepth.
            for (; measurePoint < sourDepth - 0.001; measurePoint = (float)(Math.Round(measurePoint, 5))) {

                // Rows below the wave area are not drawn; the loop stops at the first one.
                if (waveHOff > rectHeight) {
                    break;
                }
                // Selected depths are drawn in the section's T colour, all others in waveColor.
                if (ctrl.findDepthIdxInDepths(measurePoint, ctrl.m_SelectDepths )>= 0) {
                    curPen.Color = TColor;
                    
                } else {
                    curPen.Color = waveColor;
                }

                // A negative index means the depth has no point, and the row becomes a flat line
                // across the full width.
                int pntIdx = ctrl.depthTransToIdx(measurePoint);
                // 不止是{pntIdx != -1}，还有可能出现数据undone一个，dataGridView更新延迟，导致越界
                if (pntIdx >= 0) {

                    ylHstSectDataStructure curSdst = hstData.sectData[index];
                    CPstPointData curPoint = curSdst.points[pntIdx];

                    gain = curPoint.gain;
                    delay = curPoint.delay;

                    // First-arrival times are measured from the point's own delay, or from the
                    // common minimum delay when delay normalisation is on, so all rows share one
                    // time origin.
                    Holdoff = delay;
                    if (localCfg.ListWigetProperties.bDelayNormalized == true) {
                        Holdoff = this._delayMin;
                    }
                    if (localCfg.ListWigetProperties.bGapNormalized == true) {
                        // Gap normalisation divides out each point's gain, scaling it to the
                        // configured value.
                        waveDownMulti = localCfg.ListWigetProperties.iGapNormalizedVal / gain;
                    }

                    // Pixels per sample; it equals rectWidth / lenSample. Example: 500 samples
                    // over 270 px → 0.54 px per sample.
                    float stride = interval / perSample; // 用于增大idxLeftOff，得到idxRightOff
                    // Negated so that positive amplitudes go upward, because screen Y grows
                    // downward.
                    float ampMulti = waveDownMulti * waveMulti * -1;

                    // The three lists are filled together, one entry per drawn data row, so
                    // drawJudge can pair them by index.
                    firstAs.Add(curPoint.firstAmpTime - Holdoff);
                    firstTs.Add(curPoint.firstTime - Holdoff);
                    firstDepths.Add(waveHOff);// 加入计算曲线的队列
                    
                    // X where the trace begins: one sample in by default. With delay normalisation
                    // it moves by the point's extra delay. Example: delay 40, minimum 10, interval
                    // 2 and 0.5 time units per pixel give (40 - 10 + 2) / 0.5 = 64 px.
                    float idxRightOff = interval / perSample;
                    if (localCfg.ListWigetProperties.bDelayNormalized == true) {
                        idxRightOff = (curPoint.delay - _delayMin + interval) / perSample;// 滞后计算
                    }
                            
                    // --------------------计算左半边的直线程序--------------------
                    float amp = (float)(curPoint.data[0] * ampMulti + waveHOff);
                    if (idxRightOff > 0) {
                        // A flat lead-in at the row's baseline, from the left edge to where the
                        // trace starts.
                        grap.DrawLine(curPen, 0, waveHOff, idxRightOff, waveHOff);
                    }

                    // --------------------计算右半边的曲线程序--------------------
                    // 右半边初始滞后计算
                    List<PointF> ptFs = new List<PointF>();
                    PointF ptF = new PointF(0F, 0F);
                    // X advances before each sample is placed, so sample 0 lands one stride past
                    // the lead-in. Samples whose Y falls outside the wave area are left out of the
                    // curve rather than cut at its edge.
                    for (int j = 0; j < curPoint.data.Count; j++) {
                        idxRightOff += stride;

                        amp = (float)(curPoint.data[j] * ampMulti + waveHOff);

                        // 保证波形绘制在想要的横区间上，加上超出判断，去除多余绘图
                        if (amp >= 0 && amp <= rectHeight) {
                            ptF.X = idxRightOff;
                            ptF.Y = amp;
                            ptFs.Add(ptF);
                        }
                    }

                    // --------------------完成这一行的波形绘图--------------------
                    if (ptFs.Count >= 2) {
                        // DrawCurve needs at least two points, so rows with fewer visible samples
                        // get no curve.
                        grap.DrawCurve(curPen, ptFs.ToArray());
                    }

                    // 画完横线的话
                    if (idxRightOff < rectWidth) {
                        // A flat tail from the end of the trace to the right edge, drawn at the Y
                        // of the last sample.
                        grap.DrawLine(curPen, idxRightOff, amp, rectWidth, amp);
                    }
                    // 完成右半边曲线绘图

                } else {
                    grap.DrawLine(curPen, 0, waveHOff, rectWidth, waveHOff);
                }
                // Row pixel position and depth advance together, so row N is drawn at its start Y
                // plus N × waveDStride.
                waveHOff += waveDStride;
                measurePoint += interStride;
            }
            curPen.Dispose();
            curBrush.Dispose();
            grap.ResetTransform();


            // Runs after the transform has been reset so its own translation is not added on top
            // of drawWave's.
            drawJudge(grap, rect, firstTs, firstAs, firstDepths, interval, lenSample, TColor); // 计算初至判断
        }
        /// <summary>
        /// 画直空气走时线
        /// </summary>
        private void drawJudge(Graphics graph, RectangleF rect, List<float> firstT, List<float> firstA, List<float> depths, float interval, int sampleLength, Color TColor)
        {
            float width = rect.Width;
            float height = rect.Height;
            float offX = rect.X;
            float offY = rect.Y;

            // Time per pixel, worked out the same way as drawWave's perSample, so first-arrival X
            // values line up with the traces.
            float microPerPixel = sampleLength * interval / width;
            Pen TPen = new Pen(TColor, 2);
            Graphics TGraph = graph;

            TGraph.TranslateTransform(offX, offY);

            // 进行绘图
            float idxFirstA, idxFirstT, depth;
            List<PointF> ptFirstAs = new List<PointF>();
            List<PointF> ptFirstTs = new List<PointF>();
            // Each first-arrival time is divided by the time-per-pixel scale and paired with its
            // row's Y.
            for (int i1 = 0; i1 < depths.Count; i1++)
            {
                idxFirstA = firstA[i1] / microPerPixel;
                idxFirstT = firstT[i1] / microPerPixel;
                depth = depths[i1];
                ptFirstAs.Add(new PointF(idxFirstA, depth));
                ptFirstTs.Add(new PointF(idxFirstT, depth));
            }
            // 折线个数要大于而不是等于2
            if (ptFirstTs.Count > 2)
            {
                TGraph.DrawCurve(TPen, ptFirstTs.ToArray());
            } 
            TGraph.ResetTransform();
            TPen.Dispose();
        }
        /// <summary>
        /// 画出十字线
        /// </summary>
        private void drawCrossLine(Graphics graph, RectangleF rect, float mouseX, float mouseY) {
            var rectWidth = rect.Width;
            var rectHeight = rect.Height;
            var rectTopX = rect.X;
            var rectTopY = rect.Y;

            Pen curPen = new Pen(System.Drawing.Color.Black, 1.0F);
            curPen.Color = _ctrl.m_localCfg.ColorAndFont.cursorColor;
            // Strict bounds: the lines appear only while the mouse is inside the wave area. The
            // vertical line ends at Y = rectHeight, which is the area's bottom because every area
            // starts at Y 0.
            if (mouseX - rectTopX > 0 && mouseX - rectTopX < rectWidth && mouseY - rectTopY > 0 && mouseY - rectTopY < rectHeight) {
                graph.DrawLine(curPen, rectTopX, mouseY, rectTopX + rectWidth, mouseY); // 四个参数：XY坐标点按照单位大小排的
                graph.DrawLine(curPen, mouseX, rectTopY, mouseX, rectHeight);
            }
            curPen.Dispose();
        }

        /// <summary>
        /// 纯算法。依次打印各种横坐标的数字、直线段、
        /// </summary>
        private void drawHScale(Graphics graph, RectangleF rect, lanveVexCCtrl ctrl, int index) {
            lanveVexCConfig.CHstLocalConfig localCfg = ctrl.m_localCfg;
            ylHstFileDataStructure hstData = ctrl.m_hstData;

            float rectTopX = rect.X;
            float rectTopY = (int)rect.Y + 3; // 上下各留三个像素单位的余量
            float rectWidth = rect.Width;
            float rectHeight = (int)rect.Height - 3;
            // 区域框中 横纵坐标轴的上下两个刻度 相同
            RectangleF textRect = new RectangleF(0, 0, 30, 15);
            float sourDepth = hstData.sectData[index].sourStartDepth + hstData.config.jobSetting.move / 1000f;
            float interPoint = localCfg.ListWigetProperties.fSpacingMultiple; // 点间距倍数
            float longScaleLen = 15; // 大刻度的长度
            float shortScaleLen = 8;
            int lstInterMin = 5; // 大刻度分成的份数
            int longToShort = 1 / lstInterMin;
            // ymdLen is the pixel height of a thousandth of a metre; the loop below steps one such
            // unit each time.
            float perDepth = rectHeight / sourDepth; // 每米对应的像素数
            perDepth *= interPoint;
            float ymdLen = perDepth / 1000; // 每1000个um的间距


            // 对不同的可用高度rectHeight，计算间距y
            int longScaleMeters = 1;
            // Tick spacing depends on how many metres fit in the height. Example: 267 px at 52.9
            // px/m is about 5.05 m, which gives major ticks every 2 m split into 5 parts. Above
            // 100 m the major spacing becomes a fifth of the visible metres.
            if (rectHeight / perDepth > 100){
                longScaleMeters = (int)(rectHeight / perDepth / 5);
            } else if (rectHeight / perDepth > 50){
                longScaleMeters = 10;
            } else if (rectHeight / perDepth >= 10) {
                longScaleMeters = 4;
                lstInterMin = 5;
            } else if (rectHeight / perDepth >= 5){
                longScaleMeters = 2;
                lstInterMin = 5;
            } else {
                longScaleMeters = 1;
                lstInterMin = 10;
            }

            using (Pen aPen = new Pen(localCfg.ColorAndFont.defaultColor, 1))
            using (SolidBrush aBrush = new SolidBrush(Color.Black))
            using (StringFormat strFmt = new StringFormat())
            using (System.Drawing.Font aFont = new Font("宋体", 10F))
            {
                // Vertical line on the ruler's right edge, the border with the wave area.
                graph.DrawLine(aPen, rectTopX + rectWidth, rectTopY, rectTopX + rectWidth, rectTopY + rectHeight); // 四个参数：XY坐标点按照单位大小排的

                strFmt.LineAlignment = StringAlignment.Center;
                strFmt.Alignment = StringAlignment.Far;

                float moveDepth = moveIndex * hstData.config.jobSetting.move / 1000f; // 滚动带来的深度偏移(m)
                int showDepth = 0;
                // Y轴绘线
                float initY = rectTopY;
                // Equals the scroll depth × 1000, rounded. Example: moveIndex 3 and move 100 → 0.3
                // m → 300.
                int actualCM = Convert.ToInt32(moveDepth * perDepth / ymdLen);
                while (initY < rectTopY + rectHeight) {
                    // A major tick and a label in whole metres (integer division) are drawn
                    // wherever the scrolled count is a multiple of 1000 × longScaleMeters.
                    if ((showDepth + actualCM) % (1000 * longScaleMeters) == 0) { // 大刻度
                        textRect.X = rectTopX;
                        textRect.Y = initY;
                        // A label whose box would extend past sourDepth × perDepth is moved up by
                        // its own height.
                        if (textRect.Y + 15 > sourDepth * perDepth) {
                            textRect.Y -= 15;
                        }
                        graph.DrawString(string.Format("{0}", (showDepth + actualCM) / 1000), aFont, aBrush, textRect, strFmt); // 注意刻度范围与原始hst文件初始点的设定相关
                        graph.DrawLine(aPen, rectTopX + rectWidth - longScaleLen, initY, rectTopX + rectWidth, initY);

                    } else if ((showDepth + actualCM) % (1000 * longScaleMeters / lstInterMin) == 0) { // 小刻度
                        graph.DrawLine(aPen, rectTopX + rectWidth - shortScaleLen, initY, rectTopX + rectWidth, initY);
                    }

                    showDepth++;
                    initY += ymdLen;
                }
            }
        }
        /// <summary>
        /// 纯算法。打印直线段与图像分界线，横坐标，单位提示线，以及单位提示。
        /// </summary>
        private void drawVScale(Graphics graph, RectangleF rect, lanveVexCCtrl ctrl, int index) {
            int width = (int)rect.Width;
            float height =  rect.Height;
            float offX = rect.X;
            float offY = rect.Y;

            lanveVexCConfig.CHstLocalConfig localCfg = ctrl.m_localCfg;
            ylHstFileDataStructure hstData = ctrl.m_hstData;

            float interval = hstData.config.jobSetting.interval; // 采样间距
            int lenSample = hstData.config.jobSetting.sampleLength;
            // The same widening as in drawWave, so the ruler spans the same time range as the
            // traces.
            lenSample += (int)((_delayMax - _delayMin) / interval);

            // Example: 500 samples × interval 2 = 1000 μs over 270 px → 0.27 px per μs.
            float microPerPixel = lenSample * interval / width;
            float totalMicro = lenSample * interval;
            float initX = offX;
            float pixelPerMicro = 1 / microPerPixel;

                
            float vScaleTextOff = 8;
            // 小刻度长度为5个像素
            float vScaleShortLen = 5;
            int shortXIdxCount = 5;
            int longIdxDelta = 10; // 大刻度间隔的微秒数

            // 确定刻度标注
            int idxCount = 0;
            int shortCount = 0;
            // Major spacing grows with the total span; exactly 1000 μs is not above 1000, so it
            // uses 100.
            if (totalMicro > 1000) {
                longIdxDelta = 200;
            } else if (totalMicro > 500) {
                longIdxDelta = 100;
            } else if (totalMicro > 200) {
                longIdxDelta = 50;
            } else {
                longIdxDelta = 10;
            }
            using (Pen aPen = new Pen(localCfg.ColorAndFont.defaultColor, 1))
            using (SolidBrush aBrush = new SolidBrush(Color.Black))
            using (StringFormat strFmt = new StringFormat())
            using (System.Drawing.Font aFont = new Font("宋体", 10f))
            {
                // 绘出横线
                graph.DrawLine(aPen, offX, offY, offX + width, offY); // 四个参数：XY坐标点按照单位大小排的

                // 绘制大小标尺
                RectangleF textRect = new RectangleF(0, vScaleTextOff + offY, 40, 15);
                // Minor tick spacing in pixels. Example: 100 / 5 = 20 μs × 0.27 ≈ 5.4 px.
                float shortOff = longIdxDelta / shortXIdxCount * pixelPerMicro;
                int remainCount = 0;
                float long1st = 0;
                // Walks the ruler one μs per step, using the pixel scale.
                while (initX <= width + offX)
                {
                    // Majors fall where the delay-shifted μs value, truncated, is a multiple of
                    // longIdxDelta; the first step is always a major so the start gets a label.
                    if ((int)(idxCount + _delayMin) % longIdxDelta == 0 || idxCount == 0)
                    {
                        if (initX > 0)
                        {
                            graph.DrawLine(aPen, initX, offY, initX, offY + vScaleTextOff);
                        }
                        long1st = initX;
                        textRect.X = initX;

                        // 注解刻度的限制是：(20 * pixelPerMicro <= microPerPixel) 或者 微秒数是0
                        if (textRect.X >= 0 && width + offX - textRect.X >= 40)
                        {
                            if (idxCount * pixelPerMicro >= 20 || idxCount == 0)
                            {
                                graph.DrawString(string.Format("{0}", idxCount + _delayMin), aFont, aBrush, textRect, strFmt);
                            }
                        }

                        shortCount = 1;
                        // Minor ticks are drawn backwards from each major over the gap since the
                        // previous one. Example: remainCount 100 and 100 / 20 = 5 → 4 ticks. At
                        // the first major remainCount is 0, so none are drawn.
                        while (shortCount < remainCount / (longIdxDelta / shortXIdxCount))
                        {
                            if (initX - shortCount * shortOff > 0)
                            {
                                graph.DrawLine(aPen, initX - shortCount * shortOff, offY, initX - shortCount * shortOff, offY + vScaleShortLen);
                            }

                            shortCount += 1;
                        }
                        remainCount = 0;
                    }

                    remainCount += 1;
                    idxCount += 1;
                    initX += pixelPerMicro;
                }
                
                // From the last major onward, minor ticks continue to the right edge at the same
                // spacing.
                initX = long1st;
                // 右端补齐
                while (initX <= width + offX)
                {
                    graph.DrawLine(aPen, initX, offY, initX, offY + vScaleShortLen);
                    initX += shortOff;
                }

                // 绘制右下角
                textRect.X = offX + width - 40;
                textRect.Y = offY + 7;
                strFmt.Alignment = StringAlignment.Far;
                graph.DrawString("μs", aFont, aBrush, textRect, strFmt);
                strFmt.Alignment = StringAlignment.Center;
            }


        }

        #region 一些辅助方法
         /// <summary>
        /// 当鼠标点击控件时发生，进行坐标轴区域的判断之后返回索引
        /// </summary>
        private List<int> pointInWaveRect(Point point) {
            // Can return both indices when the section rectangles overlap, as with style 1.
            List<int> idxList = new List<int>();
            for (int i = 0; i < _waveRectangle.Count(); i++)
            {
                if (pointInRect(_waveRectangle[i], point))
                {
                    idxList.Add(i);
                }
            }

            return idxList;
        }
        /// <summary>
        /// 准确的说是pointInpanel()，鼠标是否处于指定矩形中
        /// </summary>
        private bool pointInRect(RectangleF rect, Point point)
        {
            float rectWidth = (int)rect.Width;
            float rectHeight = (int)rect.Height;
            var rectTopX = rect.X;
            var rectTopY = rect.Y;
            
            // The left ruler strip and the bottom ruler strip are excluded, using strict bounds
            // and truncated width and height, so this matches the wave area drawn by drawRect.
            if (point.X - rectTopX > _leftRuleWidth && point.X - rectTopX < rectWidth
                && point.Y - rectTopY > 0 && point.Y - rectTopY < rectHeight - _bottomRuleHeight)
            {
                return true;
            }
            else return false;
        }

        /// <summary>
        /// 得到PointL的小坐标系转换之后的idx索引
        /// </summary>
        private float getDepth(int sectNo, float Y) // Y坐标系是鼠标点击的位置
        {
            float interPoint = _ctrl.m_localCfg.ListWigetProperties.fSpacingMultiple;

            float sourDepth = _ctrl.m_hstData.sectData[sectNo].sourStartDepth + _ctrl.m_hstData.config.jobSetting.move / 1000f; // 原始深度参数
            int lenPoint = _ctrl.m_hstData.sectData[sectNo].points.Count; // 点数
            int lenSample = _ctrl.m_hstData.config.jobSetting.sampleLength;
            // The same usable height that drawWave works with: the wave area minus its 3 px
            // margin.
            float rectHeight = _waveRectangle[sectNo].Height - _bottomRuleHeight - 3; // 减掉直走时高度

            // 两个间距为单位间隔：像素
            float cycleYPixel = rectHeight / sourDepth;
            cycleYPixel *= interPoint; 

            // 得到相对深度，即相对显示图像高度的深度，加上动点轮数带来的深度；
            float showDepth = moveIndex * _ctrl.m_hstData.config.jobSetting.move / 1000f;
            // Inverse of drawWave's row mapping: pixels below its 3 px margin to metres, plus the
            // scroll offset. drawWave puts each row at its own depth, the top depth included.
            float depth = (_mouseY - (int)_waveRectangle[sectNo].Y - 3) / cycleYPixel + showDepth;
            // The controller snaps the raw depth; the result is then kept at or below the
            // section's destStartDepth. Example: Y 110 at 52.9 px/m → 107 / 52.9 ≈ 2.02 m, plus
            // 0.3 m of scroll ≈ 2.32 m before snapping.
            depth = _ctrl.formatDepth(depth, sectNo);
            return Math.Min(depth, _ctrl.m_hstData.sectData[sectNo].destStartDepth);// 不超过设计的最大深度
        }
    
        #endregion

        #region 从getDepth中提取出来的一个方法
        private List<float> getDepthToSelectDepth(int sectIdx,float clickDepth)
        {
            List<float> selDepthList = new List<float>();
            // A plain click replaces the whole selection with the clicked depth. With ctrl and
            // shift both held, no branch matches and an empty list is returned.
            if (this.ctrlDown == false && this.shiftDown == false) // 情形1：只单击一个点，不摁任何按键
            {
                selDepthList.Add(clickDepth);
            } else if (this.ctrlDown == true && this.shiftDown == false) { // 情形2：摁住ctrl将单击的点添加
                // Ctrl keeps the existing selection and adds the click unless it is within 1e-5 of
                // a depth already there; clicking a selected depth does not remove it.
                selDepthList.AddRange(_ctrl.m_SelectDepths);

                // 需要进行重复性检查
                bool alreadySelected = false;
                for (int i = 0; i < _ctrl.m_SelectDepths.Count; i++)
                {
                    if (Math.Abs(clickDepth - _ctrl.m_SelectDepths[i]) < 1e-5)
                    {
                        alreadySelected = true;
                        break;
                    }
                }
                if (!alreadySelected)
                {
                    selDepthList.Add(clickDepth);
                }
            } else if (this.ctrlDown == false && this.shiftDown == true) { // 情形3：摁住shift
                // 单击点为空时
                if (_ctrl.m_SelectDepths.Count <= 0)
                {
                    selDepthList.Add(clickDepth);
                }
                // 单击点为非空时
                else
                {
                    float sectMove = _ctrl.m_hstData.config.jobSetting.move / 1000f; // 一次偏移刻度
                    List<float> points = _ctrl.m_SelectDepths;
                    float pntMax = points.Max();
                    float pntMin = points.Min();

                    // Below the range extends the bottom, above extends the top, and inside the
                    // range moves the top down to the click. Example: selection {2.0, 2.5}, click
                    // 2.2, move 100 → 2.2, 2.1, 2.0.
                    if (clickDepth < pntMin)
                    {   
                        pntMin = clickDepth;
                    } else if (clickDepth > pntMax) {
                        pntMax = clickDepth; 
                    } else {
                        pntMax = clickDepth;
                    }

                    // Counts down from the top in steps of one move; the extra 0.3 step of slack
                    // and the 3-decimal rounding keep float error from dropping the lowest depth.
                    // The result replaces the old selection rather than adding to it.
                    for (float i = pntMax; i > pntMin - 0.3 * sectMove; i -= sectMove)
                    {
                        i = (float)Math.Round(i, 3);
                        selDepthList.Add(i);
                    }
                }
            }
            return selDepthList;
        }
        #endregion
    }

}
