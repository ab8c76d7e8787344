/*
 * Plots sonic velocity curves against depth for the data held by a lanveVexCCtrl, drawing the
 * CH1-2 velocity, the CH1-3 velocity and the velocity difference, each only when its show flag in
 * ResultWigetProperties is set. init stores the controller and, only when it has data, subscribes
 * to eight controller events that each repaint the control. Paint splits the control into a left
 * depth ruler, a bottom velocity ruler and a wave area, then draws the curves, a line at the
 * selected depth and a mouse crosshair. Mouse moves and clicks turn the pointer's Y position into
 * a depth through getDepth and pass it to the controller. Context menu items toggle the show
 * flags, open the soil layer editor or switch smoothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using WelteRel;

namespace ZenroRia.hstWave
{
    public partial class ylHstResultWave : UserControl
    {
        /// <summary>
        /// Ruler and curve drawing helper, reused by every paint.
        /// </summary>
        private ylHstPublicDrawing drawing = new ylHstPublicDrawing();

        /// <summary>
        /// Null until init runs. The mouse and paint handlers return early when it is null or has
        /// no data. The menu click handlers do no such check and rely on contextMenuStrip1_Opened
        /// disabling their items in that case.
        /// </summary>
        private WelteRel.lanveVexCCtrl _ctrl;
        /// <summary>
        /// Pixel sizes of the two rulers. On a 300 by 300 control they leave a wave area 270 wide
        /// and 260 high, starting at x 30.
        /// </summary>
        private int _bottomRuleHeight = 40;
        private int _leftRuleWidth = 30;
        /// <summary>
        /// Last pointer position in control pixels. (0,0) lies left of the wave area, which begins
        /// at x 30, so drawMouseCross draws nothing for it.
        /// </summary>
        private float _mouseX, _mouseY;

        public ylHstResultWave()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The cast throws InvalidCastException when the object is not a lanveVexCCtrl; a null
        /// passes through. When the controller has no data, no events are subscribed, so later
        /// controller changes will not repaint this control.
        /// </summary>
        public void init(ref Object ctrl)
        {
            _ctrl = (WelteRel.lanveVexCCtrl)ctrl;

            _mouseX = 0;
            _mouseY = 0;
            if (_ctrl == null)
                return;

            if (_ctrl.m_hasData == false)
                return;

            registerObserverEvent();
        }

        /// <summary>
        /// Each controller event is routed to a handler below that repaints the whole control.
        /// </summary>
        private void registerObserverEvent()
        {
            _ctrl.updateDepthEvent += new lanveVexCCtrl.updateDepthEventHandler(updateDepth);
            _ctrl.updateHstResultSoilEvent += new lanveVexCCtrl.updateHstResultSoilEventHandler(updateHstResultSoil);
            _ctrl.updateDataCfgEvent += new lanveVexCCtrl.updateDataCfgEventHandler(updateDataCfg);
            _ctrl.alreadyUndoEvent += new lanveVexCCtrl.alreadyUndoEventHandler(alreadyUndo);
            _ctrl.alreadyRedoEvent += new lanveVexCCtrl.alreadyRedoEventHandler(alreadyRedo);
            _ctrl.adjFirstTimeEvent += new lanveVexCCtrl.adjFirstTimeEventHandler(adjFirstTime);
            _ctrl.refreshUIEvent += new lanveVexCCtrl.refreshUIEventHandler(refreshUI);
            _ctrl.updateResultWigetEvent += new lanveVexCCtrl.updateResultWigetEventHandler(updateResultWiget);
        }
        /// <summary>
        /// This handler and the seven below ignore their event args and call Refresh, which
        /// repaints at once instead of waiting like Invalidate.
        /// </summary>
        private void updateDepth(object sender, lanveVexCCtrl.updateDepthEventArgs e)
        {
            Refresh();
        }

        private void updateHstResultSoil(object sender, lanveVexCCtrl.updateHstResultSoilEventArgs e)
        {
            Refresh();
        }

        private void updateDataCfg(object sender, lanveVexCCtrl.updateDataCfgEventArgs e)
        {
            Refresh();
        }

        private void alreadyUndo(object sender, lanveVexCCtrl.alreadyUndoEventArgs e)
        {
            Refresh();
        }

        private void alreadyRedo(object sender, lanveVexCCtrl.alreadyRedoEventArgs e)
        {
            Refresh();
        }

        private void adjFirstTime(object sender, lanveVexCCtrl.adjFirstTimeEventArgs e)
        {
            Refresh();
        }

        private void refreshUI(object sender, lanveVexCCtrl.refreshUIEventArgs e)
        {
            Refresh();
        }
        private void updateResultWiget(object sender, lanveVexCCtrl.updateResultWigetEventArgs e)
        {
            Refresh();
        }
        /// <summary>
        /// Draws a full-width horizontal line and a full-height vertical line across rect through
        /// the pointer. It draws only when the pointer is strictly inside rect, so a point on the
        /// edge draws nothing. The pen is disposed before returning.
        /// </summary>
        private void drawMouseCross(Graphics graph, RectangleF rect, float mouseX, float mouseY)
        {
            Int32 w = (Int32)rect.Width;
            Int32 h = (Int32)rect.Height;
            float x0 = rect.X;
            float y0 = rect.Y;
            Pen pen = new Pen(_ctrl.m_localCfg.ColorAndFont.cursorColor, 1);
            if (mouseX - x0 > 0 && mouseX - x0 < w && mouseY - y0 > 0 && mouseY - y0 < h)
            {
                graph.DrawLine(pen, x0, mouseY, x0 + w, mouseY);
                graph.DrawLine(pen, mouseX, y0, mouseX, h + y0);
            }
            pen.Dispose();
        }

        /// <summary>
        /// Reads _mouseY, which both mouse handlers set just before calling, and converts it with
        /// the same scale Paint uses for the depth axis.
        /// </summary>
        private float getDepth(int sectNo, float Y)
        {
            float fHeightMultiple = _ctrl.m_localCfg.ListWigetProperties.fSpacingMultiple;
            // Bottom of the plotted depth range: destStartDepth plus move divided by 1000. For
            // example, destStartDepth 25 and move 1000 give 26.
            float fTheoreticBottomDepth = _ctrl.m_hstData.sectData[sectNo].destStartDepth + _ctrl.m_hstData.config.jobSetting.move / 1000.0F;
            Int32 nCount = _ctrl.m_hstData.sectData[sectNo].points.Count;
            Int32 nSpacing = _ctrl.m_hstData.config.jobSetting.sampleLength;

            // Pixels per depth unit over the wave area's height, on the 0 to bottom depth range
            // Paint plots. With Height 300, the 40-pixel bottom ruler and fTheoreticBottomDepth 26,
            // fGrade is 10, so a mouse Y of 130 maps to 13 m before formatDepth rounds it.
            float fGrade = (this.Height - _bottomRuleHeight) / fTheoreticBottomDepth;
            float fPreciseDepth = _mouseY / fGrade;
            fPreciseDepth = _ctrl.formatDepth(fPreciseDepth, sectNo);
   
            // Caps the depth at destStartDepth, so a pointer in the margin that move adds, or on
            // the bottom ruler, still selects a real depth. With the numbers above, Y 258 maps to
            // 25.8 before formatting and returns 25.
            return Math.Min(fPreciseDepth, _ctrl.m_hstData.sectData[sectNo].destStartDepth);
        }

        private void ylHstResultWave_Paint(object sender, PaintEventArgs e)
        {
            if (_ctrl == null)
                return;
            if (_ctrl.m_hasData == false)
                return;

            Graphics graph = e.Graphics;
            float sx = 0;
            float sy = 0;
            float fImageWidth = this.Width;  //控件宽度。
            float fImageHeight = this.Height;

            // The wave area sits right of the left ruler and above the bottom ruler. The two ruler
            // rectangles fill the remaining strips, and the bottom-left corner is left empty.
            RectangleF rectWave = new RectangleF(sx + _leftRuleWidth, sy, fImageWidth - _leftRuleWidth, fImageHeight - _bottomRuleHeight);
            RectangleF rectBottom = new RectangleF(sx + _leftRuleWidth, sy + fImageHeight - _bottomRuleHeight,
                                                    fImageWidth - _leftRuleWidth, _bottomRuleHeight);
            RectangleF rectLeft = new RectangleF(sx, sy, _leftRuleWidth, fImageHeight - _bottomRuleHeight);

            // Same formula as getDepth for section 0, so the ruler, the curves and the mouse
            // mapping share one depth axis.
            float fTheoreticBottomDepth = _ctrl.m_hstData.sectData[0].destStartDepth + _ctrl.m_hstData.config.jobSetting.move / 1000.0F;
            // Left ruler: depth from 0 at the top to the theoretic bottom.
            drawing.drawScale(graph, rectLeft, 0, fTheoreticBottomDepth, Color.Black, "",
                WelteRel.ylHstDs.eScaleDirect.eScaleDirectLeft);
            //下方标尺： 声速。
            drawing.drawScale(graph, rectBottom, _ctrl.m_localCfg.ResultWigetProperties.VHCoordinateStart, _ctrl.m_localCfg.ResultWigetProperties.VHCoordinateEnd,
                Color.Black, "km/s", WelteRel.ylHstDs.eScaleDirect.eScaleDirectDown);

            List<float> velocityDiff = new List<float>();
            List<float> velocity12 = new List<float>();
            List<float> velocity13 = new List<float>();
            List<float> depths = new List<float>();

            // The point count and depths come from section 0 only. All four lists are filled by
            // the same index, so they stay equal in length and aligned.
            Int32 nCount = _ctrl.m_hstData.sectData[0].points.Count;

            for (int i = 0; i < nCount; i++)
            {
                velocityDiff.Add(_ctrl.getDiffVelocity(i));
                velocity12.Add(_ctrl.getVelocity(0, i, -1));
                velocity13.Add(_ctrl.getVelocity(1, i, -1));

                depths.Add(_ctrl.m_hstData.sectData[0].points[i].destDepth);  //垂直坐标点
            }

            // Only the velocity lists are smoothed, and depths keeps the raw depths, so each
            // smoothed value stays paired with its depth by index. The lists are rebuilt on every
            // paint, so smoothing is redone each time from getVelocity values.
            if (_ctrl.isCurveSmooth == true)
            {
                ylHstCAlgorithm.CurveSmooth(ref velocityDiff);
                ylHstCAlgorithm.CurveSmooth(ref velocity12);
                ylHstCAlgorithm.CurveSmooth(ref velocity13);
            }
            // All curves use the same velocity and depth ranges as the rulers, so they share the
            // axes the rulers label.
            if(_ctrl.m_localCfg.ResultWigetProperties.eShowDiffV == true)
                drawing.drawWave(graph, rectWave, _ctrl.m_localCfg.ResultWigetProperties.VHCoordinateStart,
                                                 _ctrl.m_localCfg.ResultWigetProperties.VHCoordinateEnd, 0, fTheoreticBottomDepth,
                                                    velocityDiff, depths, _ctrl.m_localCfg.ColorAndFont.waveVdiffColor);
            if(_ctrl.m_localCfg.ResultWigetProperties.eShowVCH12 == true)
                drawing.drawWave(graph, rectWave, _ctrl.m_localCfg.ResultWigetProperties.VHCoordinateStart,
                                                 _ctrl.m_localCfg.ResultWigetProperties.VHCoordinateEnd, 0, fTheoreticBottomDepth,
                                                    velocity12, depths, _ctrl.m_localCfg.ColorAndFont.TColor12);
            if(_ctrl.m_localCfg.ResultWigetProperties.eShowVCH13 == true)
                drawing.drawWave(graph, rectWave, _ctrl.m_localCfg.ResultWigetProperties.VHCoordinateStart,
                                                 _ctrl.m_localCfg.ResultWigetProperties.VHCoordinateEnd, 0, fTheoreticBottomDepth,
                                                    velocity13, depths, _ctrl.m_localCfg.ColorAndFont.TColor13);


            //绘制选中深度的曲线
            depths.Clear();
            velocityDiff.Clear();

            // The lists are reused for a two-point curve that runs from VHCoordinateStart to
            // VHCoordinateEnd at curSelectDepth. This gives a horizontal line across the whole
            // velocity range, drawn in the CH1-2 color.
            velocityDiff.Add(_ctrl.m_localCfg.ResultWigetProperties.VHCoordinateStart);
            velocityDiff.Add(_ctrl.m_localCfg.ResultWigetProperties.VHCoordinateEnd);

            depths.Add(_ctrl.curSelectDepth);
            depths.Add(_ctrl.curSelectDepth);
            drawing.drawWave(graph, rectWave, _ctrl.m_localCfg.ResultWigetProperties.VHCoordinateStart,
                                                 _ctrl.m_localCfg.ResultWigetProperties.VHCoordinateEnd, 0, fTheoreticBottomDepth,
                                                    velocityDiff, depths, _ctrl.m_localCfg.ColorAndFont.TColor12);


            //绘制鼠标十字线
            drawMouseCross(graph, rectWave, _mouseX, _mouseY);
        }

        /// <summary>
        /// Reports the hovered depth to the controller, then uses Invalidate so the crosshair is
        /// redrawn on the next paint.
        /// </summary>
        private void ylHstResultWave_MouseMove(object sender, MouseEventArgs e)
        {
            if (_ctrl == null)
                return;
            if (_ctrl.m_hasData == false)
                return;

            _mouseX = e.X;
            _mouseY = e.Y;

            float fDepth = getDepth(0, _mouseY);

            _ctrl.UpdateCrossInfo(new lanveVexCCtrl.updateCrossInfoEventArgs(_ctrl, fDepth));

            this.Invalidate();
        }

        /// <summary>
        /// Selects the clicked depth by passing a one-element list to setCurSelectDepthList. No
        /// repaint is requested here.
        /// </summary>
        private void ylHstResultWave_MouseClick(object sender, MouseEventArgs e)
        {
            if (_ctrl == null)
                return;
            if (_ctrl.m_hasData == false)
                return;

            _mouseX = e.X;
            _mouseY = e.Y;

            float fDepth = getDepth(0, _mouseY);
            List<float> arrayDepth = new List<float>();
            arrayDepth.Add(fDepth);

            _ctrl.depthTransToIdx(fDepth);

            _ctrl.setCurSelectDepthList(arrayDepth);
        }

        /// <summary>
        /// Resetting to (0,0) hides the crosshair. The cross info goes back to the current selected
        /// depth, not the last hovered one.
        /// </summary>
        private void ylHstResultWave_MouseLeave(object sender, EventArgs e)
        {
            if (_ctrl == null)
                return;
            if (_ctrl.m_hasData == false)
                return;

            _mouseX = 0;
            _mouseY = 0;

            _ctrl.UpdateCrossInfo(new lanveVexCCtrl.updateCrossInfoEventArgs(_ctrl, _ctrl.curSelectDepth));
            this.Invalidate();
        }

        /// <summary>
        /// The items are enabled only when a controller with data exists. The check marks are still
        /// synced whenever a controller exists, even without data.
        /// </summary>
        private void contextMenuStrip1_Opened(object sender, EventArgs e)
        {
            bool state = true;
            if (_ctrl == null || _ctrl.m_hasData == false)
                state = false;
            else
                state = true;
            tsmShow12.Enabled = state;
            tsmShow13.Enabled = state;
            tsmShowVp.Enabled = state;
            tsmSoilLayer.Enabled = state;
            tsmSmooth.Enabled = state;

            if (_ctrl == null)
                return;

            tsmShow12.Checked = _ctrl.m_localCfg.ResultWigetProperties.eShowVCH12;
            tsmShow13.Checked = _ctrl.m_localCfg.ResultWigetProperties.eShowVCH13;
            tsmShowVp.Checked = _ctrl.m_localCfg.ResultWigetProperties.eShowDiffV;
            tsmSmooth.Checked = _ctrl.isCurveSmooth;
        }

        private void tsmSoilLayer_Click(object sender, EventArgs e)
        {
            // Opens the soil layer editor as a modal dialog on the shared controller. The using
            // block disposes it once it closes.
            hstForm.YLHstFrmHstResultSoilEdit frmSoilEdit = new hstForm.YLHstFrmHstResultSoilEdit(ref _ctrl);
            using (frmSoilEdit) frmSoilEdit.ShowDialog();
        }

        private void tsmShow12_Click(object sender, EventArgs e)
        {
            // The flag is flipped on the object Clone returns and then passed to
            // setResultWigetProperties, instead of being set on m_localCfg directly. The next menu
            // opening reads the flag back from m_localCfg.
            WelteRel.lanveVexCConfig.CResultWigetProperties resultPara = WelteRel.ylHstCAlgorithm.Clone(_ctrl.m_localCfg.ResultWigetProperties);
            resultPara.eShowVCH12 = !resultPara.eShowVCH12;
            _ctrl.setResultWigetProperties(resultPara);
        }

        private void tsmShow13_Click(object sender, EventArgs e)
        {
            WelteRel.lanveVexCConfig.CResultWigetProperties resultPara = WelteRel.ylHstCAlgorithm.Clone(_ctrl.m_localCfg.ResultWigetProperties);
            resultPara.eShowVCH13 = !resultPara.eShowVCH13;
            _ctrl.setResultWigetProperties(resultPara);
        }

        private void tsmShowVp_Click(object sender, EventArgs e)
        {
            WelteRel.lanveVexCConfig.CResultWigetProperties resultPara = WelteRel.ylHstCAlgorithm.Clone(_ctrl.m_localCfg.ResultWigetProperties);
            resultPara.eShowDiffV = !resultPara.eShowDiffV;
            _ctrl.setResultWigetProperties(resultPara);
        }

        private void tsmSmooth_Click(object sender, EventArgs e)
        {
            // The controller changes the smoothing state, and Paint reads it back through
            // isCurveSmooth.
            _ctrl.changeSmoothParam();
        }
    }
}
