/*
 * Draws the waveform of the selected point for two channels in one control, and lets the user pick
 * times on it with the mouse. Paint lays out two channel rectangles by iShowStyle: side by side,
 * stacked or overlaid. drawRect then fills each with a cursor line, threshold and zero lines,
 * rulers, a text row, and either the time-domain curve with marker lines or the spectrum. The
 * handlers share _mouseX/_mouseY and the rectangles from the last paint. A move stores the
 * position and repaints, a click turns the position into a time through calFirstTime and gives it
 * to the controller, and Ctrl+click sets a threshold instead. init must supply the controller
 * first; until then, and while it reports no data, painting and clicks return at once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace ZenroRia.hstWave
{
    /// <summary>
    /// 单次波形绘制
    /// </summary>
    public partial class lanveVexPointWave : UserControl
    {
        public lanveVexPointWave()
        {
            // InitializeComponent wires Paint, MouseClick, MouseMove and MouseLeave to the
            // handlers below and turns on double buffering, which matters because every mouse move
            // forces a full repaint.
            InitializeComponent();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="ctrl">lanveVexCCtrl对象</param>
        public void init(ref object ctrl)
        {
            // The cast throws if the object is not an lanveVexCCtrl. Resetting the cursor hides it
            // until the mouse next moves.
            _ctrl = (WelteRel.lanveVexCCtrl)ctrl;

            _mouseX = 0;
            _mouseY = 0;
        }

        /// <summary>
        /// Source of the data, the selection (curSelectDepthIdx, m_SelectDepths) and the local
        /// display settings; null until init, so Paint, MouseClick and MouseMove check it before
        /// use.
        /// </summary>
        private WelteRel.lanveVexCCtrl _ctrl;
        /// <summary>
        /// The two channel areas in control coordinates, index 0 and 1; C# requires the constant
        /// size to match the two initializers. Paint fills them, so they stay all zero until the
        /// first paint and clicks before it hit nothing.
        /// </summary>
        private RectangleF[] _waveRectangle = new RectangleF[WelteRel.PSTConstant.maxSectionCnt] { new RectangleF(), new RectangleF() };
        //绘图区域
        private int _bottomRuleHeight = 20;//标尺高度
        /// <summary>
        /// Both strip sizes are subtracted in drawing, in pointInRect and in calFirstTime alike, so
        /// changing them moves the plot and the hit testing together.
        /// </summary>
        private int _leftRuleWidth = 20;//左侧标尺宽度
        /// <summary>
        /// Cursor position from the last mouse move or click; 0 in X is the no-cursor value that
        /// drawRect tests for.
        /// </summary>
        private float _mouseX = 0;//鼠标在控件中的位置X
        private float _mouseY = 0;//鼠标在控件中的位置Y

        #region 事件处理（画图）
        /// <summary>
        /// 重绘
        /// </summary>
        /// <param name="sender">事件对象</param>
        /// <param name="e">Paint事件参数</param>
        private void lanveVexPointWave_Paint(object sender, PaintEventArgs e)
        {
            // Nothing is drawn until a controller with data is present, so the control shows only
            // its background.
            if (null == _ctrl || !_ctrl.m_hasData)
            {
                return;
            }
            // This check comes before the layout step, so with no selected point the rectangles
            // keep the previous layout and clicks still test against it.
            if(_ctrl.m_SelectDepths.Count == 0){
                return;//没有选中的走时点，也不再继续执行
            }

            // The layout is recomputed from the current control size on every paint. Width / 2 and
            // Height / 2 are integer divisions, so an odd size such as 191 px gives two 95 px
            // halves and leaves the last pixel column unused.
            switch (_ctrl.m_localCfg.PointWigetProperties.iShowStyle)
            {
                case 0:
                    {//上下各自独立显示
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
                case 1:
                    {//上下分别显示
                        _waveRectangle[0].X = 0;
                        _waveRectangle[0].Y = 0;
                        _waveRectangle[0].Width = this.Width;
                        _waveRectangle[0].Height = this.Height / 2;

                        _waveRectangle[1].X = 0;
                        _waveRectangle[1].Y = _waveRectangle[0].Height;
                        _waveRectangle[1].Width = this.Width;
                        _waveRectangle[1].Height = this.Height / 2;
                        break;
                    }
                // Both channels share the whole control here, so pointInWaveRect returns both
                // indexes for a point in the plot and the click handler then decides by upper or
                // lower half.
                case 2:
                    {//上下叠加显示
                        _waveRectangle[0].X = 0;
                        _waveRectangle[0].Y = 0;
                        _waveRectangle[0].Width = this.Width;
                        _waveRectangle[0].Height = this.Height;

                        _waveRectangle[1].X = 0;
                        _waveRectangle[1].Y = 0;
                        _waveRectangle[1].Width = this.Width;
                        _waveRectangle[1].Height = this.Height;
                        break;
                    }
                // Any other iShowStyle value falls back to the side-by-side layout of case 0.
                default:
                    {//上下各自独立显示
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
            }
            Graphics gpic = e.Graphics;
            // Channel 0 is drawn before channel 1, so in the overlay layout channel 1's curve and
            // text lie on top.
            for (int i = 0; i < _waveRectangle.Count(); ++i)
            {
                drawRect(gpic, i);
            }
        }

        /// <summary>
        /// 鼠标单击
        /// </summary>
        /// <param name="sender">事件对象</param>
        /// <param name="e">鼠标事件参数</param>
        private void lanveVexPointWave_MouseClick(object sender, MouseEventArgs e)
        {
            if (null == _ctrl || !_ctrl.m_hasData)
            {
                return;
            }
            // The test covers only the plot part of each rectangle, so clicks on the rulers or
            // outside both channels do nothing.
            List<int> waveNoList = pointInWaveRect(new Point(e.X, e.Y));
            if (waveNoList.Count < 1)
            {
                return;
            }

            // ModifierKeys is read at click time; with Ctrl held the click only sets the threshold
            // and leaves the cursor position and first times untouched.
            if ((ModifierKeys & Keys.Control) == Keys.Control)
            {   //按下了ctrl建，点击修改过滤器，将坐标转换为换能器值
                // Ctrl+click maps the click height to a threshold. The offset from the zero line
                // is scaled so a full half-height equals maxPointVal, over the channel's amplitude
                // factor that the wave and the threshold lines are drawn with. Abs makes a click
                // above or below the line give the same value. For example, on a 200 px plot at
                // factor 1 a click 50 px above centre gives 0.5 × maxPointVal.
                float rectHeight = _waveRectangle[waveNoList[0]].Height - _bottomRuleHeight;
                float yOffset = (e.Y - _waveRectangle[waveNoList[0]].Y - (rectHeight / 2));
                float mouseValue = yOffset / (rectHeight / 2);
                mouseValue *= WelteRel.PSTConstant.maxPointVal;
                // The second rectangle uses the CH13 factor and the first the CH12 factor, the
                // same choice drawRect makes when drawing.
                mouseValue /= waveNoList[0] == 1 ? _ctrl.m_localCfg.PointWigetProperties.fCH13ValAmpMultiple : _ctrl.m_localCfg.PointWigetProperties.fCH12ValAmpMultiple;
                _ctrl.adjJudgeLiminalVal(Math.Abs(mouseValue));
                return;
            }
            // The position must be stored before calFirstTime runs, because it reads _mouseX
            // rather than the event arguments.
            _mouseX = e.X;
            _mouseY = e.Y;
            // One hit means the side-by-side or stacked layout, so the clicked channel gets the
            // time; the point index is the controller's current selection.
            if (waveNoList.Count == 1)
            {
                //调整time(null,idx,t)
                //判断点击的波形是那个，点击上部，调整水，点击下部，调整管
                _ctrl.setFirstTime(waveNoList[0], _ctrl.curSelectDepthIdx, calFirstTime(waveNoList[0], _ctrl.curSelectDepthIdx));
                return;
            }
            else
            {
                // Two hits only occur in the overlay layout, where both rectangles coincide. A
                // click above the plot's zero line goes to channel 0, one on or below it to
                // channel 1: on a 220 px control (200 px plot) Y = 80 picks channel 0 and Y = 120
                // channel 1.
                if (e.Y - _waveRectangle[0].Y < (_waveRectangle[0].Height - _bottomRuleHeight) / 2)
                {
                    //调整time(ch0,idx,t)
                    _ctrl.setFirstTime(waveNoList[0], _ctrl.curSelectDepthIdx, calFirstTime(waveNoList[0], _ctrl.curSelectDepthIdx));
                    return;
                }
                else
                {
                    //调整time(ch1,idx,t)
                    _ctrl.setFirstTime(waveNoList[1], _ctrl.curSelectDepthIdx, calFirstTime(waveNoList[1], _ctrl.curSelectDepthIdx));
                    return;
                }
            }
        }

        /// <summary>
        /// 鼠标在控件中移动
        /// </summary>
        /// <param name="sender">事件对象</param>
        /// <param name="e">鼠标事件参数</param>
        private void lanveVexPointWave_MouseMove(object sender, MouseEventArgs e)
        {
            if (null == _ctrl || !_ctrl.m_hasData)
            {
                return;
            }
            _mouseX = e.X;
            _mouseY = e.Y;
            // Refresh invalidates and repaints at once, so the cursor line and the cursor-based T
            // and V readouts follow every move.
            Refresh();
        }

        /// <summary>
        /// 鼠标离开控件
        /// </summary>
        /// <param name="sender">事件对象</param>
        /// <param name="e">鼠标事件参数</param>
        private void lanveVexPointWave_MouseLeave(object sender, EventArgs e)
        {
            // Zero is the no-cursor value: drawRect skips the cursor line, and since (0,0) lies in
            // no plot area the readouts fall back to the controller's values.
            _mouseX = 0;
            _mouseY = 0;
            Refresh();
        }
        #endregion

        #region 监测
        /// <summary>
        /// 绘制矩形区
        /// </summary>
        /// <param name="grap"></param>
        /// <param name="index"></param>
        private void drawRect(Graphics grap, int index)
        {
            WelteRel.lanveVexCConfig.CHstLocalConfig localCfg = _ctrl.m_localCfg;
            WelteRel.ylHstDs.ylHstFileDataStructure data = _ctrl.m_hstData;

            float interval = data.config.jobSetting.interval;
            int sampleLength = data.config.jobSetting.sampleLength;
            int idx = _ctrl.curSelectDepthIdx;
            float delay = data.config.jobSetting.sectInfo[index].delay;
            // The delay used for the ruler and the marker lines is the point's own when the
            // selected index is valid, else the section default from the job settings.
            if (idx >= 0 && idx < _ctrl.m_hstData.sectData[index].points.Count)
            {
                delay = _ctrl.m_hstData.sectData[index].points[idx].delay;
            }

            float ampFactor = localCfg.PointWigetProperties.fCH12ValAmpMultiple;
            float hExpand = localCfg.PointWigetProperties.fCH12HExpandMultiple;
            Color wavePenColor = localCfg.ColorAndFont.wave12Color;
            Color judgePenColor = localCfg.ColorAndFont.TColor12;
            // Index 1 takes the CH13 factors and colours; any other index keeps the CH12 ones.
            if (index == 1)
            {
                ampFactor = localCfg.PointWigetProperties.fCH13ValAmpMultiple;
                hExpand = localCfg.PointWigetProperties.fCH13HExpandMultiple;
                wavePenColor = localCfg.ColorAndFont.wave13Color;
                judgePenColor = localCfg.ColorAndFont.TColor13;
            }
            float rectX = _waveRectangle[index].X;
            float rectY = _waveRectangle[index].Y;
            float rectW = _waveRectangle[index].Width;
            float rectH = _waveRectangle[index].Height;
            // Each channel rectangle splits into a plot area, a bottom ruler strip of
            // _bottomRuleHeight under it and a left ruler strip of _leftRuleWidth beside it;
            // pointInRect and calFirstTime use the same split.
            RectangleF rectRange = new RectangleF(rectX + _leftRuleWidth, rectY, rectW - _leftRuleWidth, rectH - _bottomRuleHeight);//绘图区
            RectangleF rectbottomRuler = new RectangleF(rectX + _leftRuleWidth, rectY + rectH - _bottomRuleHeight, rectW - _leftRuleWidth, _bottomRuleHeight);//底部标尺区
            RectangleF rectleftRuler = new RectangleF(rectX, rectY, _leftRuleWidth, rectH - _bottomRuleHeight);//左侧标尺区
            // The wave member adds the threshold lines and the time ruler; the spectrum member
            // swaps the curve's data source to freqData.
            WelteRel.lanveVexCConfig.CPointWigetProperties.eShowType showType = (WelteRel.lanveVexCConfig.CPointWigetProperties.eShowType)_ctrl.m_localCfg.PointWigetProperties.iShowType;//显示类型

            //绘制十字游标
            if (_mouseX > 0)
            {
                // The cursor line is drawn first so the curve and marker lines paint over it.
                drawMouseCross(grap, rectRange, _mouseX, _mouseY);
            }
            if (showType == WelteRel.lanveVexCConfig.CPointWigetProperties.eShowType.eShowTypeWave)
            {
                //绘制判限线
                drawZeroLineAndJudgeLiminalVal(grap, rectRange, _ctrl.m_localCfg.PointWigetProperties.fJudgeLiminalVal, ampFactor);
                //绘制垂直标尺
                drawVScale(grap, rectbottomRuler, delay, interval, sampleLength);
            }
            //显示波形信息
            drawInfo(grap, rectRange, index, showType, wavePenColor);
            //绘制横向标尺
            drawHScale(grap, rectleftRuler);

            // A selected index outside this channel's points draws only a flat black line across
            // the middle of the plot instead of a curve.
            if (idx >= 0 && idx < data.sectData[index].points.Count)
            {
                if (showType == WelteRel.lanveVexCConfig.CPointWigetProperties.eShowType.eShowTypeSpectrum)
                {
                    //绘制频谱图
                    drawWave(grap, rectRange, data.sectData[index].points[idx].freqData, interval, sampleLength, wavePenColor, showType);
                }
                else
                {
                    //绘制波形
                    drawWave(grap, rectRange, data.sectData[index].points[idx].data, interval, ampFactor, wavePenColor, showType);
                    //绘制一致性判断
                    drawJudge(grap, rectRange, data.sectData[index].points[idx].firstAmpTime, data.sectData[index].points[idx].firstTime, delay, interval, sampleLength, judgePenColor);
                }
            }
            else
            {
                Pen p = new Pen(Color.Black, 1);
                grap.DrawLine(p, rectX + _leftRuleWidth, rectY + (rectH - _bottomRuleHeight) / 2, rectX + rectW - _leftRuleWidth, rectY + (rectH - _bottomRuleHeight) / 2);
                p.Dispose();
            }
        }

        /// <summary>
        /// 绘制波形图
        /// </summary>
        /// <param name="graph"></param>
        /// <param name="rect"></param>
        /// <param name="data"></param>
        /// <param name="interval">采样间隔</param>
        /// <param name="ampFactor">幅值放大倍数</param>
        /// <param name="penColor">波形显示颜色</param>
        /// <param name="type">图形类型</param>
        private void drawWave(Graphics graph, RectangleF rect, List<float> data, float interval, float ampFactor, Color penColor, WelteRel.lanveVexCConfig.CPointWigetProperties.eShowType type)
        {
            int w = (int)rect.Width;
            int h = (int)rect.Height;
            float rectX = rect.X;
            float rectY = rect.Y;
            float gap = interval;
            int count = data.Count;
            // wzoom is time per pixel for the whole record, so each sample advances x by gap /
            // wzoom = w / count pixels. For example 1000 samples on a 500 px plot step 0.5 px each
            // and fill the width in the time domain.
            float wzoom = ((count * gap) / w);
            WelteRel.lanveVexCConfig.CHstLocalConfig localCfg = _ctrl.m_localCfg;
            Graphics g = graph;
            float x, y;
            x = y = 0;
            // yZoom maps ±maxPointVal to ±h/2; the time-domain branch multiplies in the channel
            // factor, the same scaling drawZeroLineAndJudgeLiminalVal uses, so samples and
            // threshold lines agree.
            float yZoom = Convert.ToSingle(h)/ (WelteRel.PSTConstant.maxPointVal * 2);
            if (type == WelteRel.lanveVexCConfig.CPointWigetProperties.eShowType.eShowTypeSpectrum)
            {//频谱
                // The spectrum step is widened by spectrumZooming: a factor of 4 in the example
                // above gives 2 px per bin, and bins past the right edge are cut off by the break
                // below.
                gap *= localCfg.PointWigetProperties.spectrumZooming;
                // The origin moves to the bottom left for the spectrum and to the left end of the
                // vertical centre for the wave, and y is flipped so larger values are drawn
                // higher.
                g.TranslateTransform(rectX, h + rectY);
                g.ScaleTransform(1,-1);
            }
            else
            {//时域
                yZoom *= ampFactor;
                g.TranslateTransform(rectX, h / 2 + rectY);
                g.ScaleTransform(1,-1);
            }
            using (Pen p = new Pen(penColor, 1))
            {
                using (StringFormat f = new StringFormat())
                {
                    using (Font fo = new Font("宋体", 10f))
                    {
                        List<PointF> gpListPointF = new List<PointF>();
                        for (int i = 0; i < count; ++i)
                        {
                            // x is advanced before use, so the first point sits one step right of
                            // the plot's left edge, not on it.
                            x += (gap / wzoom);
                            y = data[i] * yZoom;
                            // x only grows, so the first point beyond the width ends the loop.
                            if (x > w)
                            {
                                break;
                            }
                            if(y < -h / 2)
                            {
                                y = -h / 2;//去掉前2000个点，整体下移坐标到一定位置略微上移之后幅值出现大量大尖峰，绘图时幅值溢出，导致整个绘图报错，此处赋值方式限制幅值
                            }
                            gpListPointF.Add(new PointF(x, y));
                        }
                        // DrawCurve needs at least two points; tension 0 joins them with straight
                        // segments.
                        if (gpListPointF.Count >= 2)
                        {
                            g.DrawCurve(p, gpListPointF.ToArray(), 0f);
                        }
                    }
                }
            }
            // Back to the identity transform so later drawing in control coordinates is not
            // shifted or flipped; any transform set before this call is dropped as well.
            graph.ResetTransform();
        }

        /// <summary>
        /// 绘制鼠标十字游标
        /// </summary>
        /// <param name="graph"></param>
        /// <param name="rect"></param>
        /// <param name="mouseX"></param>
        /// <param name="mouseY"></param>
        private void drawMouseCross(Graphics graph, RectangleF rect, float mouseX, float mouseY)
        {
            int w = (int)rect.Width;
            int h = (int)rect.Height;
            float x = rect.X;
            float y = rect.Y;
            Pen p = new Pen(_ctrl.m_localCfg.ColorAndFont.cursorColor, 1);
            // The line is drawn only when the cursor is strictly inside this plot area, so in the
            // side-by-side and stacked layouts only the channel under the mouse shows it.
            if (mouseX - x > 0 && mouseX - x < w && mouseY - y > 0 && mouseY - y < h)
            {
                //横线不画，可能会严重影响后续画图效率
                graph.DrawLine(p, mouseX, y, mouseX, h + y);
            }
            p.Dispose();
        }

        /// <summary>
        /// 绘制一致性判断
        /// </summary>
        /// <param name="graph"></param>
        /// <param name="rect"></param>
        /// <param name="firstAmp"></param>
        /// <param name="firstT"></param>
        /// <param name="delay"></param>
        /// <param name="interval"></param>
        /// <param name="sampleLength"></param>
        /// <param name="penColor"></param>
        private void drawJudge(Graphics graph, RectangleF rect, float firstAmp, float firstT, float delay, float interval, int sampleLength, Color penColor)
        {
            int w = (int)rect.Width;
            int h = (int)rect.Height;
            float x = rect.X;
            float y = rect.Y;
            Pen p = new Pen(penColor, 2);
            float T;
            float A;
            // z is time per pixel (sampleLength × interval over the plot width), the same scale
            // drawVScale and calFirstTime use. With 1000 samples at 0.5 on 500 px, z = 1, and a
            // first time of 120 with delay 20 is drawn 100 px into the plot.
            float z = sampleLength * interval / w;
            T = ((firstT - delay) / z);
            A = ((firstAmp - delay) / z);
            // The first-time line uses the channel's judge colour; the pen is then recoloured to
            // AmpColor for the firstAmpTime line, so swapping the two blocks would change the
            // colours.
            if (_ctrl.m_localCfg.PointWigetProperties.visFirstT)
            {
                graph.DrawLine(p, T + x, y, T + x, h + y);
            }
            if (_ctrl.m_localCfg.PointWigetProperties.visFirstA)
            {
                p.Color = _ctrl.m_localCfg.ColorAndFont.AmpColor;
                graph.DrawLine(p, A + x, y, A + x, h + y);
            }
            p.Dispose();
        }

        /// <summary>
        /// 绘制过零线和判限线
        /// </summary>
        /// <param name="graph"></param>
        /// <param name="rect"></param>
        /// <param name="judgeLiminalVal"></param>
        /// <param name="ampFactor"></param>
        private void drawZeroLineAndJudgeLiminalVal(Graphics graph, RectangleF rect, float judgeLiminalVal, float ampFactor)
        {
            int w = (int)rect.Width;
            int h = (int)rect.Height;
            float x = rect.X;
            float y = rect.Y;
            Pen p = new Pen(_ctrl.m_localCfg.ColorAndFont.defaultColor, 1);
            // The threshold is scaled like a sample in drawWave: value / maxPointVal × half height
            // × channel factor. With h = 200, factor 2 and a threshold of a quarter of
            // maxPointVal, the lines sit 50 px above and below zero; h / 2 here is integer
            // division.
            float yValue = judgeLiminalVal / WelteRel.PSTConstant.maxPointVal * (h / 2) * ampFactor;
            p.DashStyle = DashStyle.DashDotDot;
            // Two dashed lines mark plus and minus the threshold, then the pen goes back to solid
            // for the zero line through the centre.
            graph.DrawLine(p, x, h / 2.0f - yValue + y, w + x, h / 2.0f - yValue + y);
            graph.DrawLine(p, x, h / 2.0f + yValue + y, w + x, h / 2.0f + yValue + y);
            p.DashStyle = DashStyle.Solid;
            graph.DrawLine(p, x, y + h / 2.0f, w + x, h / 2.0f + y);
            p.Dispose();
        }

        /// <summary>
        /// 绘制水管按钮、时间、速度等信息
        /// </summary>
        /// <param name="graph"></param>
        /// <param name="rect"></param>
        /// <param name="index"></param>
        /// <param name="type"></param>
        /// <param name="stringColor"></param>
        private void drawInfo(Graphics graph, RectangleF rect, int index, WelteRel.lanveVexCConfig.CPointWigetProperties.eShowType type, Color stringColor)
        {
            int w = (int)rect.Width;
            int h = (int)rect.Height;
            float x = rect.X;
            float y = rect.Y;
            SolidBrush brush = new SolidBrush(stringColor);
            Graphics g = graph;
            StringFormat sf = new StringFormat();
            sf.LineAlignment = StringAlignment.Center;
            sf.Alignment = StringAlignment.Near;
            Font f = new Font("宋体", 14, FontStyle.Regular, GraphicsUnit.Pixel);
            Font fb = new Font("Times New Roman", 10, FontStyle.Regular, GraphicsUnit.Pixel);
            // Five text cells are laid out left to right, starting five cell widths in from the
            // plot's right edge and 10 px below its top: depth, then V, T, L and G for this
            // channel.
            int captureWidth = 80;
            #region 频谱预留
            if (WelteRel.lanveVexCConfig.CPointWigetProperties.eShowType.eShowTypeSpectrum == type)
            {
                captureWidth = 80;
                float v = 0;
                float t = 0;
                RectangleF captureRect = new RectangleF(w - captureWidth * 5 + x, y + 10, captureWidth, 20);
                g.DrawString(string.Format("H:{0:N2} m", _ctrl.curSelectDepth), f, brush, captureRect, sf);
                captureRect.X += captureWidth;
                // Values need a valid selected index in this channel; otherwise each readout shows
                // 0.
                if (_ctrl.curSelectDepthIdx >=0 && this._ctrl.curSelectDepthIdx < _ctrl.m_hstData.sectData[index].points.Count)
                {
                    // The hit test uses the whole channel rectangle, since pointInRect takes off the
                    // ruler strips itself.
                    if (pointInRect(_waveRectangle[index], new Point((int)_mouseX, (int)_mouseY)))
                    {
                        // With the cursor in this plot, T is the time under the cursor and V is
                        // asked from the controller for that time, so both track the mouse before
                        // any click; otherwise both are asked with -1.
                        t = calFirstTime(index, _ctrl.curSelectDepthIdx);
                        v = _ctrl.getVelocity(index, _ctrl.curSelectDepthIdx, t);
                    }
                    else
                    {
                        t = _ctrl.getTime(index, _ctrl.curSelectDepthIdx, -1);
                        v = _ctrl.getVelocity(index, _ctrl.curSelectDepthIdx, -1);
                    }
                    g.DrawString(string.Format("V{0}:{1:N3}km/s", index, v), f, brush, captureRect, sf);
                    captureRect.X += captureWidth;
                    g.DrawString(string.Format("T{0}:{1:N1}μs", index, t), f, brush, captureRect, sf);
                    captureRect.X += captureWidth;
                    // L and G are read straight from the point's pipeSpacing and gain fields.
                    g.DrawString(string.Format("L{0}:{1:N1}mm", index, _ctrl.m_hstData.sectData[index].points[_ctrl.curSelectDepthIdx].pipeSpacing), f, brush, captureRect, sf);
                    captureRect.X += captureWidth;
                    g.DrawString(string.Format("G{0}:{1:N0}x", index, _ctrl.m_hstData.sectData[index].points[_ctrl.curSelectDepthIdx].gain), f, brush, captureRect, sf);
                }
                else
                {
                    g.DrawString(string.Format("V{0}:{1:N3}km/s", index, 0), f, brush, captureRect, sf);
                    captureRect.X += captureWidth;
                    g.DrawString(string.Format("T{0}:{1:N1}μs", index, 0), f, brush, captureRect, sf);
                    captureRect.X += captureWidth;
                    g.DrawString(string.Format("L{0}:{1:N1}mm", index, 0), f, brush, captureRect, sf);
                    captureRect.X += captureWidth;
                    g.DrawString(string.Format("G{0}:{1:N0}x", index, 0), f, brush, captureRect, sf);
                }
                brush.Dispose();
                sf.Dispose();
                f.Dispose();
                fb.Dispose();
                return;
            }
            #endregion

            #region 时域默认
            else
            {//默认填充时域
                captureWidth = 100;
                float v = 0;
                float t = 0;
                // If five 100 px cells do not fit, the 14 px font gives way to the 10 px Times New
                // Roman and the cells shrink to a fifth of the width; a 400 px plot gives 80 px
                // cells.
                if (captureWidth * 5 > w)
                {
                    f.Dispose();
                    f = fb;
                    captureWidth = w / 5;
                }
                RectangleF captureRect = new RectangleF(w - captureWidth * 5 + x, y + 10, captureWidth, 20);
                if (_ctrl.m_localCfg.PointWigetProperties.iShowStyle == 2 && 1 == index)
                {//上下叠加显示方式下，下部波形显示信息坐标下移30，防止遮挡上部波形显示信息
                    captureRect.Y += 30;
                }
                captureRect.Width -= 10;//最后一个矩形的宽度不大于绘图区的宽度
                g.DrawString(string.Format("H:{0:N2}m", _ctrl.curSelectDepth), f, brush, captureRect, sf);
                // Cells advance by their current width, so the depth cell is 10 px narrower than
                // captureWidth and each of the four measurement cells 10 px wider.
                captureRect.X += captureRect.Width;
                if (_ctrl.curSelectDepthIdx >=0 && this._ctrl.curSelectDepthIdx < _ctrl.m_hstData.sectData[index].points.Count)
                {
                    if (pointInRect(_waveRectangle[index], new Point((int)_mouseX, (int)_mouseY)))
                    {
                        t = calFirstTime(index, _ctrl.curSelectDepthIdx);
                        v = _ctrl.getVelocity(index, _ctrl.curSelectDepthIdx, t);
                    }
                    else
                    {
                        t = _ctrl.getTime(index, _ctrl.curSelectDepthIdx, -1);
                        v = _ctrl.getVelocity(index, _ctrl.curSelectDepthIdx, -1);
                    }
                    captureRect.Width += 20;//测量参数的矩形略宽
                    g.DrawString(string.Format("V{0}:{1:N3}km/s", index, v), f, brush, captureRect, sf);
                    captureRect.X += captureRect.Width;
                    g.DrawString(string.Format("T{0}:{1:N1}μs", index, t), f, brush, captureRect, sf);
                    captureRect.X += captureRect.Width;
                    g.DrawString(string.Format("L{0}:{1:N1}mm", index, _ctrl.m_hstData.sectData[index].points[_ctrl.curSelectDepthIdx].pipeSpacing), f, brush, captureRect, sf);
                    captureRect.X += captureRect.Width;
                    g.DrawString(string.Format("G{0}:{1:N0}x", index, _ctrl.m_hstData.sectData[index].points[_ctrl.curSelectDepthIdx].gain), f, brush, captureRect, sf);
                }
                else
                {
                    captureRect.Width += 20;//测量参数的矩形略宽
                    g.DrawString(string.Format("V{0}:{1:N3}km/s", index, 0), f, brush, captureRect, sf);
                    captureRect.X += captureRect.Width;
                    g.DrawString(string.Format("T{0}:{1:N1}μs", index, 0), f, brush, captureRect, sf);
                    captureRect.X += captureRect.Width;
                    g.DrawString(string.Format("L{0}:{1:N1}mm", index, 0), f, brush, captureRect, sf);
                    captureRect.X += captureRect.Width;
                    g.DrawString(string.Format("G{0}:{1:N0}x", index, 0), f, brush, captureRect, sf);
                }
            }
            #endregion
            brush.Dispose();
            sf.Dispose();
            f.Dispose();
            fb.Dispose();
        }

        /// <summary>
        /// 绘制垂直标尺
        /// </summary>
        /// <param name="graph"></param>
        /// <param name="rect"></param>
        /// <param name="delay"></param>
        /// <param name="interval"></param>
        /// <param name="sampleLength"></param>
        private void drawVScale(Graphics graph, RectangleF rect, float delay, float interval, int sampleLength)
        {
            int w = (int)rect.Width;
            int h = (int)rect.Height;
            float x = rect.X;
            float y = rect.Y;
            float gap = interval;
            int count = sampleLength;
            // wzoom is time per pixel and stdPxl its inverse, so the loop below steps one time
            // unit and stdPxl pixels at a time.
            float wzoom = ((count * gap) / w);
            Graphics g = graph;
            Pen p = new Pen(Color.Black, 1);//绘图颜色
            SolidBrush brush = new SolidBrush(Color.Black);//文字颜色
            StringFormat sf = new StringFormat();//局中对齐 
            using (p)
            {
                using (brush)
                {
                    using (sf)
                    {
                        sf.Alignment = StringAlignment.Center;
                        using (Font f = new Font("宋体", 10f))
                        {
                            float t = delay;//从当前選中的水管，获取延时值
                            float len = sampleLength * interval;
                            float locX = x;
                            float stdPxl = 1 / wzoom;
                            float bottomRulerHeightHalf = 5;
                            int tenRulerCount = 5;
                            int viewInterval = 10;
                            int i = 0;
                            // Label spacing follows the record length sampleLength × interval:
                            // over 1000 every 200, over 500 every 100, over 200 every 50, else
                            // every 10. 1000 samples at 0.5 give 500, not over 500, so labels come
                            // every 50.
                            if (len > 1000.0f)
                            {
                                viewInterval = 200;
                            }
                            else if (len > 500.0f)
                            {
                                viewInterval = 100;
                            }
                            else if (len > 200.0f)
                            {
                                viewInterval = 50;
                            }
                            else
                            {
                                viewInterval = 10;
                            }
                            g.DrawLine(p, x, y, x + w, y);//时间轴线要长一点
                            RectangleF capText = new RectangleF(0, bottomRulerHeightHalf + 3, 40f, bottomRulerHeightHalf * 3);
                            // Each label interval holds five minor divisions; tenRulerInterval is
                            // their spacing in pixels.
                            float tenRulerInterval = ((float)viewInterval / (float)tenRulerCount) / wzoom;
                            int tenCount = 0;
                            int j = 0;
                            float locX2 = 0;//记录最后一次有效点坐标
                            while (locX <= (w + x))
                            {
                                // Major ticks fall where delay + i is an exact multiple of
                                // viewInterval, plus one at the start; a delay with a fractional
                                // part therefore yields only the start tick.
                                if (((i + t) % viewInterval == 0) || i == 0)
                                {
                                    if (locX > x)
                                    {
                                        g.DrawLine(p, locX, y, locX, y + bottomRulerHeightHalf + 3);//画小竖线，最下面
                                    }
                                    locX2 = locX;
                                    capText.X = locX;
                                    capText.Y = y + bottomRulerHeightHalf;
                                    // A label is drawn only if its 40 px box ends before the right
                                    // edge and, past the start, only if it lies at least 20 px
                                    // from the start label.
                                    if (capText.X >= x && (w + x - capText.X >= 40))
                                    {
                                        //最后一个文字太靠右，被裁剪了。
                                        if ((i * stdPxl >= 20) || i == 0)
                                        {
                                            g.DrawString(string.Format("{0}", i + t), f, brush, capText, sf);
                                        }
                                    }
                                    // Minor ticks are filled in backwards from each major tick
                                    // over the steps counted since the last one. With viewInterval
                                    // 10 the divisor is 10 / 5 = 2, so after 10 steps j runs 1 to
                                    // 4 and four ticks 2 units apart are drawn; the start tick
                                    // gets none because tenCount is still 0.
                                    for (j = 1; j < (tenCount / (viewInterval / tenRulerCount)); ++j)
                                    {
                                        if ((locX - (j * tenRulerInterval)) > 0)
                                        {
                                            g.DrawLine(p, locX - (j * tenRulerInterval), y, locX - (j * tenRulerInterval), y + bottomRulerHeightHalf);
                                        }
                                    }
                                    tenCount = 0;
                                }
                                ++tenCount;
                                ++i;
                                locX += stdPxl;
                            }
                            // Past the last major tick the minor ticks are drawn forward to the
                            // right edge, starting on that tick itself.
                            locX = locX2;
                            while (locX <= (w + x))
                            {
                                g.DrawLine(p, locX, y, locX, y + bottomRulerHeightHalf);
                                locX += tenRulerInterval;
                            }
                            // The unit is right-aligned in the last 40 px of the ruler, the strip
                            // the label test above keeps free.
                            capText.X = w + x - 40;
                            capText.Y = y + bottomRulerHeightHalf;
                            sf.Alignment = StringAlignment.Far;
                            g.DrawString("μs", f, brush, capText, sf);
                            sf.Alignment = StringAlignment.Center;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 绘制横向标尺
        /// </summary>
        /// <param name="graph"></param>
        /// <param name="rect"></param>
        private void drawHScale(Graphics graph, RectangleF rect)
        {
            int w = (int)rect.Width;
            int h = (int)rect.Height;
            Pen p = new Pen(Color.Black, 1);//绘图颜色
            SolidBrush brush = new SolidBrush(Color.Black);//文字颜色
            StringFormat sf = new StringFormat();//局中对齐 
            using (p)
            {
                using (brush)
                {
                    using (sf)
                    {
                        using (Font f = new Font("宋体", 10f))
                        {
                            sf.Alignment = StringAlignment.Far;
                            sf.LineAlignment = StringAlignment.Center;
                            Graphics g = graph;
                            // Only a line down the right side of the left strip is drawn, plus a
                            // "0" right-aligned at mid-height when iShowType is 0, level with the
                            // plot's zero line.
                            g.DrawLine(p, rect.X + w - 1, rect.Y, rect.X + w - 1, rect.Y + h);
                            RectangleF rectText = new RectangleF(rect.X, rect.Y + (h - 20) / 2, _leftRuleWidth, 20);
                            if (this._ctrl.m_localCfg.PointWigetProperties.iShowType == 0)
                            {
                                g.DrawString(string.Format("0"), f, brush, rectText, sf);
                            }
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// 点击坐标位于那个波形范围内
        /// </summary>
        /// <param name="point">点击坐标</param>
        /// <returns>波形索引，0通道1，1通道2</returns>
        /// <remarks>依照定义需要返回list，支持1,0通道1，2通道2，同时点击（目前不允许）; </remarks>
        private List<int> pointInWaveRect(Point point)
        {
            // Each rectangle holding the point is returned in index order: at most one in the
            // side-by-side and stacked layouts, both in the overlay layout.
            List<int> idx = new List<int>();
            for(int i = 0; i < _waveRectangle.Count(); ++i)
            {
                if(pointInRect(_waveRectangle[i], point))
                {
                    idx.Add(i);
                }
            }
            return idx;
        }

        //wavePanel使用左右布置下的坐标判断方式
        /// <summary>
        /// 点是否在矩形内
        /// </summary>
        /// <param name="rect">矩形区域1</param>
        /// <param name="point">待判断点</param>
        /// <returns>bool类型，true，false</returns>
        private bool pointInRect(RectangleF rect, Point point)
        {
            // Only the plot area counts: the left ruler strip, the bottom ruler strip and the
            // edges themselves are excluded, after width and height are cut to whole pixels.
            float w = (int)rect.Width;
            float h = (int)rect.Height;
            float x = rect.X;
            float y = rect.Y;
            if ((point.X - x > _leftRuleWidth) && point.X - x < w 
                && point.Y - y > 0 && point.Y - y < h - _bottomRuleHeight)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 计算走时点第一个幅值点时间
        /// </summary>
        /// <param name="sectNo">断面号</param>
        /// <param name="waveNo">波形号</param>
        /// <returns>波形首个幅值点时间（含延时）</returns>
        private float calFirstTime(int sectNo, int waveNo)
        {
            // w is the channel's plot width, the same width drawJudge divides by, so a time
            // returned here is drawn back under the cursor.
            float w = _waveRectangle[sectNo].Width - _leftRuleWidth;
            float dly = 0;
            // The first argument is the channel index and the second a point index into its
            // points; an index out of range falls back to the section's configured delay, as in
            // drawRect.
            if (waveNo >= 0 && waveNo < _ctrl.m_hstData.sectData[sectNo].points.Count)
            {
                dly = _ctrl.m_hstData.sectData[sectNo].points[waveNo].delay;
            }
            else
            {
                dly = _ctrl.m_hstData.config.jobSetting.sectInfo[sectNo].delay;
            }
            float interval = _ctrl.m_hstData.config.jobSetting.interval;
            int sampleLength = _ctrl.m_hstData.config.jobSetting.sampleLength;
            float z = sampleLength * interval / w;
            // Pixels from the plot's left edge times time per pixel, plus the delay: with z = 1,
            // delay 20 and the cursor 100 px into the plot the result is 120. It reads the stored
            // _mouseX, so callers must set it first.
            return (_mouseX - _waveRectangle[sectNo].X - _leftRuleWidth) * z + dly;
        }
    }
}
