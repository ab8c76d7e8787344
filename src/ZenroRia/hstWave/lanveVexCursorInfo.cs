/*
 * Shows a readout of four values at the controller's current depth: depth, velocity difference,
 * time difference and span difference. The values are drawn as text in a two-by-two grid. init
 * takes the controller, builds a first snapshot of these values from curSelectDepth and subscribes
 * to seven controller events. Each handler replaces the snapshot in info and calls Refresh.
 * updateCrossInfo stores the event's own arguments, while the other six rebuild the snapshot from
 * the controller's current selected depth. Paint reads only that snapshot and never queries the
 * controller for values.
 */
using System.Windows.Forms;

namespace ZenroRia.hstWave
{
    public partial class lanveVexCursorInfo : UserControl
    {
        /// <summary>
        /// Controller given to init; it is kept even when it has no data, so later paints can
        /// recheck m_hasData.
        /// </summary>
        WelteRel.lanveVexCCtrl _ctrl;
        /// <summary>
        /// Latest values drawn by Paint; replaced as a whole by every handler.
        /// </summary>
        WelteRel.lanveVexCCtrl.updateCrossInfoEventArgs info;

        public lanveVexCursorInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Without data no handler is subscribed and info stays null; Paint's check of info keeps
        /// it from being read, also when the controller gets data later.
        /// </summary>
        public void init(ref object ctrl)
        {
            // A direct cast, so a non-null object of another type throws InvalidCastException here
            // rather than leaving _ctrl null.
            _ctrl = (WelteRel.lanveVexCCtrl)ctrl;

            if (_ctrl == null || !_ctrl.m_hasData)
                return;

            // The snapshot is built before subscribing so that a paint arriving before any
            // controller event already has values to show.
            info = new WelteRel.lanveVexCCtrl.updateCrossInfoEventArgs(_ctrl, _ctrl.curSelectDepth);
            registerObserverEvent();
        }

        private void lanveVexCursorInfo_Paint(object sender, PaintEventArgs e)
        {
            // m_hasData is rechecked on every paint, so if the controller later reports no data
            // the panel stays blank even though info still holds old values.
            if (_ctrl == null || !_ctrl.m_hasData || info == null)
                return;

            int Width = this.Width;
            int Height = this.Height;
            float x = 0, y = 0;

            System.Drawing.SolidBrush drawBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            System.Drawing.Graphics g = e.Graphics;

            System.Drawing.StringFormat drawFormat = new System.Drawing.StringFormat();
            drawFormat.LineAlignment = System.Drawing.StringAlignment.Center;
            drawFormat.Alignment = System.Drawing.StringAlignment.Near;

            System.Drawing.Font drawFont1 = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            System.Drawing.Font drawFont2 = new System.Drawing.Font("宋体", 7f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);

            // Layout: each cell is 110 wide and 50 tall, starting at (10,10). The second column
            // starts at x=120 and the second row at y=70. Text is vertically centred and
            // left-aligned in each cell.
            int itemWidth = 110;
            System.Drawing.RectangleF rl = new System.Drawing.RectangleF(x + 10, y + 10, itemWidth, 50);

            // The number of decimals differs per value: N2 for depth, N3 for velocity difference,
            // N1 for time difference and N0 for span difference. The N format also inserts group
            // separators.
            g.DrawString(string.Format("深度:{0:N2}m", info.depth), drawFont1, drawBrush, rl, drawFormat);
            rl.X += itemWidth;
            g.DrawString(string.Format("波速差:{0:N3}km/s", info.diffV), drawFont1, drawBrush, rl, drawFormat);

            // Return to the left column and move down 60 pixels, 10 more than the cell height, for
            // the second row.
            rl.X = x + 10;
            rl.Y += 60;
            g.DrawString(string.Format("声时差:{0:N1}μs", info.diffT), drawFont1, drawBrush, rl, drawFormat);
            rl.X += itemWidth;
            g.DrawString(string.Format("跨距差:{0:N0}mm", info.diffL), drawFont1, drawBrush, rl, drawFormat);

            // The brush, format and fonts are created on every paint and released here.
            drawBrush.Dispose();
            drawFormat.Dispose();
            drawFont1.Dispose();
            drawFont2.Dispose();
        }

        private void registerObserverEvent()
        {
            // Refresh is used instead of Invalidate, so the new snapshot is painted at once while
            // the event is being handled.
            _ctrl.updateDepthEvent += new WelteRel.lanveVexCCtrl.updateDepthEventHandler(updateDepth);        //调整游标
            _ctrl.updateCrossInfoEvent += new WelteRel.lanveVexCCtrl.updateCrossInfoEventHandler(updateCrossInfo);//更新波速差，声时差，跨距差
            _ctrl.updateDataCfgEvent += new WelteRel.lanveVexCCtrl.updateDataCfgEventHandler(updateDataCfg);    //重画界面
            _ctrl.alreadyUndoEvent += new WelteRel.lanveVexCCtrl.alreadyUndoEventHandler(alreadyUndo);     //重画界面
            _ctrl.alreadyRedoEvent += new WelteRel.lanveVexCCtrl.alreadyRedoEventHandler(alreadyRedo);     //重画界面
            _ctrl.adjFirstTimeEvent += new WelteRel.lanveVexCCtrl.adjFirstTimeEventHandler(adjFirstTime);    //重画界面
            _ctrl.refreshUIEvent += new WelteRel.lanveVexCCtrl.refreshUIEventHandler(refreshUI);              //重画界面
        }

        private void updateDepth(object sender, WelteRel.lanveVexCCtrl.updateDepthEventArgs e)
        {
            // Rebuilt from curSelectDepth, not from the event arguments, so the readout follows
            // the controller's current selected depth.
            info = new WelteRel.lanveVexCCtrl.updateCrossInfoEventArgs(_ctrl, _ctrl.curSelectDepth);
            Refresh();
        }

        private void updateCrossInfo(object sender, WelteRel.lanveVexCCtrl.updateCrossInfoEventArgs e)
        {
            // The only handler that takes the controller's values as passed, without recomputing
            // them.
            info = e;
            Refresh();
        }

        private void updateDataCfg(object sender, WelteRel.lanveVexCCtrl.updateDataCfgEventArgs e)
        {
            info = new WelteRel.lanveVexCCtrl.updateCrossInfoEventArgs(_ctrl, _ctrl.curSelectDepth);
            Refresh();
        }

        private void alreadyUndo(object sender, WelteRel.lanveVexCCtrl.alreadyUndoEventArgs e)
        {
            info = new WelteRel.lanveVexCCtrl.updateCrossInfoEventArgs(_ctrl, _ctrl.curSelectDepth);
            Refresh();
        }

        private void alreadyRedo(object sender, WelteRel.lanveVexCCtrl.alreadyRedoEventArgs e)
        {
            info = new WelteRel.lanveVexCCtrl.updateCrossInfoEventArgs(_ctrl, _ctrl.curSelectDepth);
            Refresh();
        }

        private void adjFirstTime(object sender, WelteRel.lanveVexCCtrl.adjFirstTimeEventArgs e)
        {
            info = new WelteRel.lanveVexCCtrl.updateCrossInfoEventArgs(_ctrl, _ctrl.curSelectDepth);
            Refresh();
        }

        private void refreshUI(object sender, WelteRel.lanveVexCCtrl.refreshUIEventArgs e)
        {
            info = new WelteRel.lanveVexCCtrl.updateCrossInfoEventArgs(_ctrl, _ctrl.curSelectDepth);
            Refresh();
        }
    }
}
