/*
 * Customizes Windows Forms toolbar drawing and the standard print preview dialog. tsButton is a
 * toolbar button that paints a border over its normal look. printPreviewDlg finds the dialog's
 * built-in ToolStrip in its constructor and adds previous and next page buttons. It then walks
 * every item to enlarge buttons, swap in images from the project resources and hide some of the
 * multi-page layout buttons. The two added buttons move the preview's StartPage down or up by one.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Drawing;
using ZenroRia.Properties;

namespace ZenroRia.hstReport
{
    class tsButton : ToolStripButton
    {
        private Color borderColor = Color.Gray;
        /// <summary>
        /// The border is drawn after the base paint, so it sits on top of the button's normal
        /// background and content.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;

            // The rectangle is inset 3 pixels at top and bottom, and the width minus one keeps the
            // right edge inside the client area. A new Pen is made and disposed on every paint.
            using (Pen pen = new Pen(borderColor))
                g.DrawRectangle(pen, 0, 3, this.Width - 1, this.Height - 6);
        }

        /// <summary>
        /// Setting the colour calls Invalidate, so the button repaints with the new border colour.
        /// </summary>
        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Invalidate(); }
        }
    }
    public class printPreviewDlg : PrintPreviewDialog
    {
        public printPreviewDlg()
        {

            this.ShowIcon = false;
            foreach (Control c in this.Controls)
            {
                // The exact type is compared, so a subclass of ToolStrip would not match.
                if (c.GetType() == typeof(ToolStrip))
                {
                    ToolStrip ts = c as ToolStrip;

                    ToolStripButton tsb = CreatePrintsetButton("上一页", "pageUp");
                    tsb.Click += new EventHandler(pageUp_Click);
                    // Insert needs the built-in strip to hold at least 9 items already. Inserting
                    // the second button at 10 places it right after the first.
                    ts.Items.Insert(9, tsb);
                    tsb = CreatePrintsetButton("下一页", "pageDown");
                    tsb.Click += new EventHandler(pageDown_Click);
                    ts.Items.Insert(10, tsb);

                    ts.Height = 40;
                    // This loop runs after the insertions, so pageUp and pageDown are styled and
                    // given images here too.
                    for (int i = 0; i < ts.Items.Count; i++)
                    {
                        ToolStripItem tsi = ts.Items[i];
                        // Only exact ToolStripButton items match, so the zoom split button and
                        // separators skip this block. The zoom button gets the same settings in
                        // its own branch below.
                        if (tsi.GetType() == typeof(ToolStripButton))
                        {
                            tsi.AutoSize = true;
                            tsi.Visible = true;
                            tsi.Width = 36;
                            tsi.Height = 36;
                            tsi.ImageScaling = ToolStripItemImageScaling.None;
                            // This replaces the text-only style that CreatePrintsetButton gave the
                            // added buttons.
                            tsi.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                        }
                        // Items with an empty Name get the larger font.
                        if (tsi.Name == "")
                        {
                            tsi.Font = new Font("宋体", 20F);
                        }
                        else if (tsi.Name == "printToolStripButton")
                        {
                            tsi.Image = Resources.打印图标;
                        }
                        else if (tsi.Name == "zoomToolStripSplitButton")
                        {
                            tsi.Image = Resources.页面缩放;
                            tsi.AutoSize = true;
                            tsi.Visible = true;
                            tsi.ImageScaling = ToolStripItemImageScaling.None;
                            tsi.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                        }
                        else if (tsi.Name == "closeToolStripButton")
                        {
                            tsi.Image = Resources.关闭;
                        }
                        else if (tsi.Name == "separatorToolStripSeparator")
                        {
                        }
                        else if (tsi.Name == "onepageToolStripButton")
                        {
                            tsi.Image = Resources.单页副本;
                        }
                        else if (tsi.Name == "twopagesToolStripButton")
                        {
                            tsi.Image = Resources.双面缩放;
                        }
                        else if (tsi.Name == "threepagesToolStripButton")
                        {
                            // The three, four and six page layout buttons are hidden, leaving the
                            // one and two page buttons.
                            tsi.Visible = false;
                        }
                        else if (tsi.Name == "fourpagesToolStripButton")
                        {
                            tsi.Visible = false;
                        }
                        else if (tsi.Name == "sixpagesToolStripButton")
                        {
                            tsi.Visible = false;
                        }
                        else if (tsi.Name == "pageUp")
                        {
                            tsi.Image = Resources.上一页;
                        }
                        else if (tsi.Name == "pageDown")
                        {
                            tsi.Image = Resources.下一页;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 创建printsetbutton
        /// </summary>
        private ToolStripButton CreatePrintsetButton(string text, string name)
        {
            // The button starts text-only. Its Name is what the constructor's loop matches to
            // assign its image.
            ToolStripButton tsb = new ToolStripButton();
            tsb.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tsb.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsb.Name = name;
            tsb.Margin = new System.Windows.Forms.Padding(1, 1, 0, 2);
            tsb.Size = new System.Drawing.Size(50, 50);
            tsb.Text = text;
            return tsb;
        }

        private void pageUp_Click(object sender, EventArgs e)
        {
            // StartPage 3 gives 2; StartPage 0 gives -1, which is clamped back to 0.
            var pageIdx = this.PrintPreviewControl.StartPage - 1;
            if (pageIdx < 0)
            {
                this.PrintPreviewControl.StartPage = 0;
            }
            else
            {
                this.PrintPreviewControl.StartPage = pageIdx;
            }
        }

        private void pageDown_Click(object sender, EventArgs e)
        {
            // The value is not clamped here against the page count.
            var pageIdx = this.PrintPreviewControl.StartPage + 1;
            this.PrintPreviewControl.StartPage = pageIdx;
        }
    }

}
