/*
 * Draws chart parts with GDI+ onto a caller's Graphics inside a given rectangle: tick rulers with
 * numeric labels, a line through data points, and a three-box channel diagram. Each public method
 * stands alone and creates and disposes its own pens, brushes and fonts, so the calls can come in
 * any order. drawScale is the general ruler. It asks getBigCnt how many major divisions fit the
 * length, asks getSmallCnt how many minor ticks fit each division, and asks getBigDiv to round the
 * value per division up to a step from _listDiv. The fields are fixed pixel spacings and count
 * limits that only those helpers read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using WelteRel;

namespace ZenroRia.hstWave
{
    class ylHstPublicDrawing
    {
        /// <summary>
        /// Ascending value steps per major division that getBigDiv rounds up to; the last entry is
        /// also the multiple used for anything larger.
        /// </summary>
        readonly List<int> _listDiv = new List<int>() {
                1,2,4,5,10,20,50,100,500,1000,2000,5000,10000
            };

        /// <summary>
        /// Preferred pixel spacing between major ticks; getBigCnt divides the available length by
        /// it.
        /// </summary>
        int _bigPixel = 50;
        /// <summary>
        /// Upper limit on major divisions, which getBigCnt enforces by widening the spacing.
        /// </summary>
        int _bigMaxCnt = 8;
        /// <summary>
        /// Lower limit on major divisions; shorter lengths fall back to this count or fewer.
        /// </summary>
        int _bigMinCnt = 4;

        /// <summary>
        /// Pixel spacing of minor ticks; getBigCnt also uses it as the fallback spacing when fewer
        /// than _bigMinCnt major divisions fit at _bigPixel.
        /// </summary>
        int _smallPixel = 10;
        /// <summary>
        /// getSmallCnt returns this when more than ten minor steps fit, and _smallMinCnt when five
        /// to ten fit.
        /// </summary>
        int _smallMaxCnt = 10;
        int _smallMinCnt = 5;

        public ylHstPublicDrawing()
        {

        }

        /// <summary>
        /// 画横刻度
        /// </summary>
        /// <param name="graph"></param>
        /// <param name="rect"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="penColor"></param>
        public void drawHScale(Graphics graph, RectangleF rect, float start, float end, Color penColor)
        {
            float left = rect.X;
            // Top and height are truncated to whole pixels, while left and width keep their
            // fractions.
            float top = (int)rect.Y;
            float width = rect.Width;
            float height = (int)rect.Height;

            // Label box spanning the full width and 15 pixels high; with the far alignments set
            // below, text is right-aligned against the axis and sits on the box's bottom edge.
            RectangleF _rectText = new RectangleF(0, 0, width, 15);

            //总s数
            float allSec = end - start;

            // Major ticks reach 15 pixels left from the axis; minor ticks reach 8.
            float bigTickLen = 15;


            float smallTickLen = 8;

            // Minor intervals per labelled interval, used as the divisor of the label spacing; the
            // short-span branches below override it.
            int bigDiv = 5;

            //每秒对应的长度
            float secLength = height / allSec;
            // Pixels per millisecond, the step of the drawing loop, which visits every millisecond
            // of the span.
            float pixd = secLength / 1000;

            // Seconds between labelled ticks.
            int each = 1;

            if (allSec > 100)
            {
                // height / secLength equals allSec, so this labels every fifth of the span: a
                // 200-second span gives each = 40, with minor ticks every 8 s.
                each = (int)(height / secLength / 5);
            }
            else
            {
                if (allSec > 50)
                {
                    // Spans over 50 up to 100 s: labels every 10 s, and minor ticks every 2 s with
                    // the default bigDiv.
                    each = 10;
                }
                else
                {
                    if (allSec >= 10)
                    {
                        // Spans of 10 to 50 s: labels every 4 s and minor ticks every 800 ms.
                        each = 4;
                        bigDiv = 5;
                    }
                    else
                    {
                        if (allSec >= 5)
                        {
                            // Spans of 5 to under 10 s: labels every 2 s and minor ticks every 400
                            // ms.
                            each = 2;
                            bigDiv = 5;
                        }
                        else
                        {
                            // Under 5 s: a label every second and a minor tick every 100 ms.
                            each = 1;
                            bigDiv = 10;
                        }
                    }
                }
            }

            using (Pen p1 = new Pen(penColor, 1))
            {
                using (SolidBrush sb1 = new SolidBrush(Color.Black))
                {
                    using (StringFormat sf = new StringFormat())
                    {
                        using (Font font = new Font("宋体", 10))
                        {
                            // The axis runs down the right edge of the rectangle, and all ticks
                            // point left from it.
                            graph.DrawLine(p1, left + width, top, left + width, top + height);

                            // Far/Far puts the text at the right and bottom of _rectText, so each
                            // label hangs just below its tick.
                            sf.LineAlignment = StringAlignment.Far;
                            sf.Alignment = StringAlignment.Far;

                            int tick = 0;
                            float pos_y = top;

                            // Ticks count whole milliseconds from start; the cast truncates any
                            // fraction of a millisecond.
                            tick = ((int)(start * 1000));
                            // One pass per millisecond until the bottom edge, so a 100 s span
                            // takes 100000 passes.
                            while (pos_y < top + height)
                            {
                                // A labelled tick falls where the millisecond count is a whole
                                // multiple of each seconds; a negative multiple also gives a
                                // remainder of zero in C#.
                                if (tick % (1000 * each) == 0)
                                {
                                    _rectText.X = left;
                                    _rectText.Y = pos_y;

                                    // allSec * secLength equals height, so a label that would run
                                    // past the bottom edge moves up by its own height and sits
                                    // above the last tick.
                                    if (_rectText.Y + 15 > (allSec) * secLength + top)
                                    {
                                        _rectText.Y -= 15;
                                    }

                                    // Integer division prints whole seconds only.
                                    graph.DrawString(string.Format("{0}", tick / 1000),
                                                               font
                                                             , sb1
                                                             , _rectText, sf);

                                    graph.DrawLine(p1, left + width - bigTickLen, pos_y, left + width, pos_y);
                                }
                                else
                                {
                                    // A minor tick falls every each / bigDiv seconds; with each =
                                    // 4 and bigDiv = 5 that is every 800 ms.
                                    if (tick % (1000 * each / bigDiv) == 0)
                                    {
                                        graph.DrawLine(p1, left + width - smallTickLen, pos_y, left + width, pos_y);
                                    }
                                }

                                tick += 1;
                                // Worked out from the tick count, so float rounding does not pile
                                // up (or stall pos_y) over many small steps.
                                pos_y = top + (tick - (int)(start * 1000)) * pixd;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 画纵刻度
        /// </summary>
        /// <param name="graph"></param>
        /// <param name="rect"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="penColor"></param>
        public void drawVScale(Graphics graph, RectangleF rect, float start, float end, Color penColor, string unit)
        {
            float left = rect.X;
            float top = rect.Y;
            float width = rect.Width;
            float height = rect.Height;

            RectangleF _rectText = new RectangleF(0, 0, 20, 15);

            // The span is taken as a magnitude, and the direction is carried separately by
            // upOrDown.
            float allVolt = Math.Abs(end - start);

            // Pixels per fifth of a unit, because each unit is split into five steps: 10 units
            // over 200 pixels gives 4 pixels per step.
            float pixVoltLen = width / (allVolt * 5);

            //每秒对应的长度
            float secLength = width / allVolt;

            secLength = Math.Min(1000, secLength);

            // Major ticks reach 40% of the height; minor ticks reach 20%.
            float hights = height * 0.4f;
            float hightSmall = height / 5;

            float startVolt = start;
            float endVolt = end;

            // +1 when values rise to the right, -1 when they fall; it multiplies every label
            // offset.
            int upOrDown = 1;//默认为向上

            if (startVolt < endVolt)
            {
                upOrDown = 1;
            }
            else
            {
                upOrDown = -1;
            }

            // x of the next tick to draw; every tick drawn moves it right by pixVoltLen.
            float tickPos = left;//光标动态左侧

            Pen p1 = new Pen(penColor, 1);
            SolidBrush sb1 = new SolidBrush(Color.Black);
            // The font scales with the height: size 10 at 40 pixels, 20 at 80.
            Font font = new Font("宋体", 10 * (height / 40));

            // The baseline runs along the top edge, and the ticks hang down from it.
            graph.DrawLine(p1, left, top, left + width, top);

            int leadTicks = 0;
            // When start lies past the first fifth of a unit, the minor ticks before the first
            // whole-unit label are drawn separately. leadTicks counts them.
            if (startVolt % 1 > 0.2)
            {
                // The fraction is rounded to hundredths before its remainder of a fifth is taken,
                // to limit float noise.
                float startCalcOffset = (float)Math.Round(startVolt % 1, 2);
                // For start 2.5 the fraction is 0.5, and its remainder of 0.2 is about 0.1, so the
                // first tick moves half a step right.
                tickPos += (float)(((startCalcOffset % 0.2) / 0.2) * pixVoltLen);

                // Whole fifths in the fraction: 0.5 gives 2.
                leadTicks = (int)((startVolt % 1) / 0.2);

                if (upOrDown == 1)
                {
                    // On a rising scale this becomes the fifths left before the next whole unit: 5
                    // − 2 − 1 = 2.
                    leadTicks = 5 - leadTicks - 1;
                }

                for (int i = 0; i < leadTicks; i++)
                {
                    graph.DrawLine(p1, tickPos, top, tickPos, top + hightSmall);
                    tickPos += pixVoltLen;
                    // Pass i adds i/5, so the passes add 0, then 0.2, then 0.4; after n passes
                    // startVolt has gained n(n−1)/10.
                    startVolt += i / 5.0f * upOrDown;
                }
            }
            else
            {
                // At or below a fifth, the first tick moves by the fraction measured in steps:
                // start 3.1 moves it half a step.
                tickPos += (startVolt % 1) / 0.2f * pixVoltLen;
            }

            // The first loop already drew leadTicks steps, so they are taken off the total number
            // of fifth-unit steps.
            for (int i = 0; i < (allVolt * 5) - leadTicks; i++)
            {
                // Every fifth step is a major tick with a label; F0 rounds the value to a whole
                // number.
                if (i % 5 == 0)
                {
                    graph.DrawLine(p1, tickPos, top, tickPos, hights + top);
                    // The label value counts fifths from startVolt in the scale's direction, with
                    // i counted from this loop's first tick.
                    graph.DrawString(string.Format("{0:F0}", startVolt + (upOrDown * i) / 5f),
                                               font
                                             , sb1
                                             , tickPos, top + hights);
                }
                else
                {
                    graph.DrawLine(p1, tickPos, top, tickPos, hightSmall + top);
                }
                tickPos += pixVoltLen;
            }

            // The unit sits near the right end, inset 30 pixels per 40 pixels of height and one
            // font size below the top of the labels.
            graph.DrawString(unit,
                                       font
                                     , sb1
                                     , width - (30 * (height / 40)) + left, top + hights + font.Size);

            p1.Dispose();
            sb1.Dispose();
            font.Dispose();
            return;
        }

        /// <summary>
        /// 画纵刻度
        /// </summary>
        /// <param name="graph"></param>
        /// <param name="rect"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="penColor"></param>
        public void drawScale(Graphics graph, RectangleF rect, float start, float end, Color penColor, string unit, ylHstDs.eScaleDirect scaleDir)
        {
            float left = rect.X;
            float top = rect.Y;
            float width = rect.Width;
            float height = rect.Height;

            RectangleF _rectText = new RectangleF(0, 0, 30, 15);

            float len = 0;//每格长度
            float pixLen = 0;

            // Enum values below 2 lay the scale along the width and use the height for tick depth;
            // the other values swap the two.
            if ((int)scaleDir < 2)
            {
                len = width;
                pixLen = height;
            }
            else
            {
                len = height;
                pixLen = width;
            }

            float allVolt = Math.Abs(end - start);

            // Number of major divisions, decided by pixel spacing alone; a 400-pixel length gives
            // 8.
            int bigCnt = getBigCnt(allVolt, len);

            // Pixels per major division, rounded up: 400 / 8 = 50.
            int pixBig = (int)Math.Ceiling(len / bigCnt);

            // Minor ticks per major division, from that spacing: 50 pixels gives 5.
            int pixSmallCnt = getSmallCnt(pixBig);

            // For 100 units over 8 divisions this is 12.5, which rounds up to the table step 20.
            int bigDiv = getBigDiv(allVolt / bigCnt);// (int)(总电压除去总格数)不包含小数

            // Pixels per unit: 100 units on 400 pixels gives 4. Each branch below steps bigDiv /
            // pixSmallCnt units per tick, here 4 units or 16 pixels.
            float pixVolt = len / allVolt;

            // Major ticks reach 40% of the depth, minor ticks 20%.
            float hights = pixLen * 0.4f;
            float hightSmall = pixLen / 5;

            int upOrDown = 1;//默认为向上

            if (start < end)
            {
                upOrDown = 1;
            }
            else
            {
                upOrDown = -1;
            }

            Pen p1 = new Pen(penColor, 1);
            SolidBrush sb1 = new SolidBrush(Color.Black);
            // The font scales with the tick depth: size 10 at 40 pixels.
            Font font = new Font("宋体", 10 * (pixLen / 40));

            // Down: the baseline is on the top edge, the ticks hang down, and the labels sit below
            // them.
            if (scaleDir == ylHstDs.eScaleDirect.eScaleDirectDown)
            {
                float tickPos = left;

                graph.DrawLine(p1, left, top, left + width, top);

                int leadTicks = 0;
                // Lead ticks are needed when start is more than one minor step past a major
                // multiple. With start 30, bigDiv 20 and 5 minor ticks, 30 % 20 = 10 exceeds the
                // 4-unit step.
                if (Math.Abs(start % bigDiv) > bigDiv * 1d / pixSmallCnt)
                {
                    float startCalcOffset = Math.Abs((float)Math.Round(start % bigDiv, 2));
                    // The sub-step remainder 10 % 4 = 2 units moves the first tick 8 pixels in,
                    // and start moves by the same 2 units to 32, so value and position stay
                    // together.
                    tickPos += (float)(((startCalcOffset % (bigDiv * 1d / pixSmallCnt)) * pixVolt));

                    start += startCalcOffset % (bigDiv * 1f / pixSmallCnt);
                    // Whole steps in the offset: 10 / 4 gives 2. On a rising scale this becomes
                    // the minor ticks left before the next major multiple: 5 − 2 − 1 = 2.
                    leadTicks = (int)(startCalcOffset / (bigDiv * 1d / pixSmallCnt));

                    if (upOrDown == 1)
                    {
                        leadTicks = pixSmallCnt - leadTicks - 1;
                    }

                    // Each lead tick moves both position and value on by one step. After two,
                    // start is 40 at 40 pixels in, which is where the first label lands.
                    for (int i = 0; i < leadTicks; i++)
                    {
                        graph.DrawLine(p1, tickPos, top, tickPos, top + hightSmall);
                        tickPos += (bigDiv * 1f / pixSmallCnt) * pixVolt;
                        start += (bigDiv * 1f / pixSmallCnt);
                    }
                }
                else
                {
                    // Within one step, the first tick moves by the whole remainder in pixels.
                    tickPos += (start % bigDiv) * pixVolt;
                    start += Math.Abs((float)Math.Round(start % bigDiv, 2)) % (bigDiv * 1f / pixSmallCnt);
                }

                // The span measured in minor steps, less the ones already drawn: 100 / 20 × 5 − 2
                // = 23.
                for (int i = 0; i < (allVolt / bigDiv) * pixSmallCnt - leadTicks; i++)
                {
                    if (i % pixSmallCnt == 0)
                    {
                        graph.DrawLine(p1, tickPos, top, tickPos, hights + top);
                        // The label counts minor steps from the value at this loop's first tick,
                        // which is a major tick.
                        graph.DrawString(string.Format("{0:F0}", start + upOrDown * i * (bigDiv * 1f / pixSmallCnt)),
                                                   font
                                                 , sb1
                                                 , tickPos, top + hights);
                    }
                    else
                    {
                        graph.DrawLine(p1, tickPos, top, tickPos, hightSmall + top);
                    }
                    tickPos += (bigDiv * 1f / pixSmallCnt) * pixVolt;
                }

                // The unit is inset from the right end and placed one font size below the top of
                // the labels.
                graph.DrawString(unit,
                                           font
                                         , sb1
                                         , width - (30 * (height / 40)) + left, top + hights + font.Size);
            }

            // Top: mirrors the down branch, with the baseline on the bottom edge, the ticks rising
            // from it and the labels above them.
            if (scaleDir == ylHstDs.eScaleDirect.eScaleDirectTop)
            {
                float tickPos = left;

                graph.DrawLine(p1, left, top + height, left + width, top + height);

                int leadTicks = 0;
                // This test takes no absolute value, so a start whose remainder is negative takes
                // the else path.
                if (start % bigDiv > bigDiv * 1d / pixSmallCnt)
                {
                    float startCalcOffset = Math.Abs((float)Math.Round(start % bigDiv, 2));
                    tickPos += (float)(((startCalcOffset % (bigDiv * 1d / pixSmallCnt)) * pixVolt));

                    start += startCalcOffset % (bigDiv * 1f / pixSmallCnt);
                    leadTicks = (int)(startCalcOffset / (bigDiv * 1d / pixSmallCnt));

                    if (upOrDown == 1)
                    {
                        leadTicks = pixSmallCnt - leadTicks - 1;
                    }

                    for (int i = 0; i < leadTicks; i++)
                    {
                        //左侧加小刻度线
                        graph.DrawLine(p1, tickPos, height + top, tickPos, height - hightSmall + top);
                        tickPos += (bigDiv * 1f / pixSmallCnt) * pixVolt;
                        start += (bigDiv * 1f / pixSmallCnt);
                    }
                }
                else
                {
                    tickPos += (start % bigDiv) * pixVolt;
                    start += Math.Abs((float)Math.Round(start % bigDiv, 2)) % (bigDiv * 1f / pixSmallCnt);
                }

                for (int i = 0; i < (allVolt / bigDiv) * pixSmallCnt - leadTicks; i++)
                {
                    if (i % pixSmallCnt == 0)
                    {
                        //左侧加大刻度线
                        graph.DrawLine(p1, tickPos, height + top, tickPos, height - hights + top);
                        graph.DrawString(string.Format("{0:F0}", start + upOrDown * i * (bigDiv * 1f / pixSmallCnt)),
                                                   font
                                                 , sb1
                                                 , tickPos, height + top - hights - font.Size);
                    }
                    else
                    {
                        //左侧加小刻度线
                        graph.DrawLine(p1, tickPos, height + top, tickPos, height - hightSmall + top);
                    }
                    tickPos += (bigDiv * 1f / pixSmallCnt) * pixVolt;
                }

                // The unit sits two font sizes above the tips of the major ticks.
                graph.DrawString(unit,
                                               font
                                             , sb1
                                             , width - (30 * (height / 40)) + left, top + height - hights - 2 * font.Size);

            }

            // Left: the axis is the right edge, ticks point left, and positions advance down from
            // the top on y; this branch draws no unit string.
            if (scaleDir == ylHstDs.eScaleDirect.eScaleDirectLeft)
            {
                float tickPos = top;

                graph.DrawLine(p1, left + width, top, left + width, top + height);

                int leadTicks = 0;
                if (start % bigDiv > bigDiv * 1d / pixSmallCnt)
                {
                    float startCalcOffset = (float)Math.Round(start % bigDiv, 2);
                    tickPos += (float)(((startCalcOffset % (bigDiv * 1d / pixSmallCnt)) * pixVolt));
                    // Here start moves by the remainder in the scale's direction, so a falling
                    // scale subtracts it.
                    start += upOrDown * (float)(startCalcOffset % (bigDiv * 1d / pixSmallCnt));

                    leadTicks = (int)(startCalcOffset / (bigDiv * 1d / pixSmallCnt));

                    if (upOrDown == 1)
                    {
                        leadTicks = pixSmallCnt - leadTicks - 1;
                    }

                    for (int i = 0; i < leadTicks; i++)
                    {
                        graph.DrawLine(p1, left + width, tickPos, left + width - hightSmall, tickPos);
                        tickPos += (bigDiv * 1f / pixSmallCnt) * pixVolt;
                        start += upOrDown * (bigDiv * 1f / pixSmallCnt);
                    }
                }
                else
                {
                    tickPos += (start % bigDiv) * pixVolt;
                    // Within one step, start moves by the whole remainder in the scale's
                    // direction.
                    start += upOrDown * (start % bigDiv);
                }

                // start has moved along with tickPos, so labels are counted from the value at the
                // first major tick; rounding clears the float drift of the steps.
                start = (float)Math.Round(start, 2);

                for (int i = 0; i < (allVolt / bigDiv) * pixSmallCnt - leadTicks; i++)
                {
                    if (i % pixSmallCnt == 0)
                    {
                        graph.DrawLine(p1, left + width, tickPos, left + width - hights, tickPos);
                        // The label is drawn left of the axis, three font sizes in, at the tick's
                        // y.
                        graph.DrawString(string.Format("{0:F0}", start + upOrDown * i * (bigDiv * 1f / pixSmallCnt)),
                                                   font
                                                 , sb1
                                                 , left + width - 3 * font.Size, tickPos);
                    }
                    else
                    {
                        graph.DrawLine(p1, left + width, tickPos, left + width - hightSmall, tickPos);
                    }

                    tickPos += (bigDiv * 1f / pixSmallCnt) * pixVolt;
                }
            }

            p1.Dispose();
            sb1.Dispose();
            font.Dispose();
        }

        /// <summary>
        /// 计算并返回最大数的倍数
        /// </summary>
        /// <param name="Div"></param>
        /// <returns></returns>
        int getBigDiv(float Div)
        {
            // Values at or below the first entry match no range and fall back to 1. Values above
            // the last are rounded up to a whole multiple of it.
            for (int i = 0; i < _listDiv.Count - 1; i++)
            {
                // Returns the upper end of the range that holds Div: 12.5 lies in (10, 20] and
                // returns 20, and exactly 10 returns 10.
                if (Div > _listDiv[i] && Div <= _listDiv[i + 1])
                {
                    return _listDiv[i + 1];
                }
            }

            if (Div > _listDiv[_listDiv.Count - 1])
            {
                // 23456 gives ceil(2.3456) = 3 times 10000, which is 30000.
                return (int)Math.Ceiling(Div / _listDiv[_listDiv.Count - 1]) * _listDiv[_listDiv.Count - 1];
            }

            return 1;
        }


        /// <summary>
        /// 获取y轴每格长度
        /// </summary>
        /// <param name="total">总滑杆值</param>
        /// <param name="length">可用长度</param>
        /// <returns></returns>
        int getBigCnt(float total, float length)
        {
            // Divisions at the preferred 50-pixel spacing; total never enters the result. A
            // 300-pixel length gives 6, which lies within the limits and stands.
            int ret = (int)Math.Floor(length / _bigPixel);
            if (ret >= _bigMinCnt)
            {
                if (ret < _bigMaxCnt)
                {
                    // Within range: the count stands.
                }
                else
                {
                    // Too many divisions: the spacing widens to length / 8 rounded up, and the
                    // count is taken again. 1000 pixels gives spacing 125 and 8 divisions, while
                    // 1001 gives 126 and 7.
                    int spacing = (int)Math.Ceiling(length / _bigMaxCnt);
                    ret = (int)Math.Floor(length / spacing);
                }
            }
            else
            {
                // Fewer than four divisions fit at 50 pixels: four are kept if each can still be
                // at least 10 pixels, as with 120 pixels.
                if (length / _smallPixel >= _bigMinCnt)
                {
                    ret = _bigMinCnt;
                }
                else
                {
                    // Below 40 pixels there is one division per 10 pixels, so 35 gives 3 and
                    // anything under 10 gives 0.
                    ret = (int)Math.Floor(length / _smallPixel);
                }
            }
            return ret;
        }


        /// <summary>
        /// 获取小刻度数量
        /// </summary>
        /// <param name="pixBig"></param>
        /// <returns></returns>
        int getSmallCnt(int pixBig)
        {
            int ret = 0;
            // Integer division counts the 10-pixel steps that fit: 50 to 109 pixels yields 5
            // ticks, and 110 or more yields 10.
            if (pixBig / _smallPixel >= _smallMinCnt)
            {
                if (pixBig / _smallPixel <= _smallMaxCnt)
                {
                    ret = _smallMinCnt;
                }
                else
                {
                    ret = _smallMaxCnt;
                }
            }
            else
            {
                // Under 50 pixels there is one tick per 10 pixels, so 30 gives 3 and anything
                // under 10 gives 0.
                ret = pixBig / _smallPixel;
            }
            return ret;
        }

        /// <summary>
        /// Maps each pair (dataX[i], dataY[i]) into rect, with x growing right from xstart and y
        /// growing down from ystart, then joins the points kept. dataY is read at every index of
        /// dataX.
        /// </summary>
        public void drawWave(Graphics graph, RectangleF rect, float xstart, float xend, float ystart, float yend, List<float> dataX, List<float> dataY, Color penColor)
        {
            float left = rect.X;
            float top = rect.Y;
            float width = rect.Width;
            float height = rect.Height;

            Pen p1 = new Pen(penColor, 1);

            float x = 0;
            float y = 0;

            List<PointF> points = new List<PointF>();

            // Value units per pixel on each axis; dividing a value offset by these gives pixels.
            float xPixValue = (xend - xstart) / width;
            float yPixValue = (yend - ystart) / height;

            for (int i = 0; i < dataX.Count; i++)
            {
                float xValue = dataX[i];

                x = left + (xValue - xstart) / xPixValue;

                // x is clamped to the rectangle, so points beyond the x range pile up on the
                // nearest edge.
                if (x > left + width)
                {
                    x = left + width;
                }
                else if (x < left)
                {
                    x = left;
                }

                y = top + (dataY[i] - ystart) / yPixValue;

                // y is not clamped. A point above the top, or past the bottom plus a slack of a
                // tenth of yPixValue, is dropped, and the line jumps across the gap.
                if (y <= top + height + yPixValue * 0.1f && y >= top)
                {
                    points.Add(new PointF(x, y));
                }
            }

            // DrawCurve needs at least two points; a tension of 0 draws straight segments between
            // them.
            if (points.Count >= 2)
            {
                graph.DrawCurve(p1, points.ToArray(), 0f);
            }
            p1.Dispose();
        }

        /// <summary>
        /// 画地图
        /// </summary>
        /// <param name="graph"></param>
        /// <param name="rect"></param>
        /// <param name="penColor"></param>
        public void drawMap(Graphics graph, RectangleF rect, Color penColor)
        {
            float left = rect.X;
            float top = rect.Y;
            float width = rect.Width;
            float height = rect.Height;

            // The boxes span two thirds of the width, and each third of the height holds one box
            // plus spacing.
            float drawWidth = width * 2f / 3;
            float drawHeight = height / 3;

            // A left margin of a sixth of the width centres the boxes, and the first box starts an
            // eighteenth of the height down.
            float perWidth = drawWidth / 4;
            float perHeight = drawHeight / 6;

            float rectWidth = drawWidth;
            // Each box is 2/9 of the height and each gap 1/9: 1/18 + 3 × 2/9 + 2 × 1/9 = 17/18,
            // which leaves the last eighteenth below.
            float rectHeight = drawHeight * 2 / 3;
            float rectDiv = drawHeight / 3;

            List<string> textArr = new List<string>();
            textArr.Add("CH1");
            textArr.Add("CH2");
            textArr.Add("CH3");

            // One brush clears the rectangle in white and is then recoloured black for the labels.
            SolidBrush penInFill = new SolidBrush(Color.White);

            Font font = new Font("宋体", 20);
            StringFormat sf = new StringFormat();
            sf.LineAlignment = StringAlignment.Center;
            sf.Alignment = StringAlignment.Center;

            graph.FillRectangle(penInFill, rect);

            penInFill.Color = Color.Black;

            for (int i = 0; i < 3; i++)
            {
                // The box is truncated to whole pixels; perHeight carries the running y offset
                // from one box to the next.
                Rectangle _rect = new Rectangle((int)(left + perWidth), (int)(top + perHeight), (int)rectWidth, (int)rectHeight);
                Pen p1 = new Pen(penColor, 1);

                graph.DrawRectangle(p1, _rect);

                graph.DrawString(textArr[i], font, penInFill, _rect, sf);

                perHeight += rectHeight;

                // A connector is drawn only between boxes, two for three boxes, at the horizontal
                // centre, which is also the centre of each box.
                if (i != 2)
                {
                    graph.DrawLine(p1, left + width / 2, top + perHeight, left + width / 2, top + perHeight + rectDiv);
                    perHeight += rectDiv;
                }
                p1.Dispose();
            }

            penInFill.Dispose();
            font.Dispose();
            sf.Dispose();
        }
    }
}
