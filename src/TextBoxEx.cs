/*
 * Draws a grey tip over an empty, unfocused box after each native paint, and only when a tip is
 * set. The tip is drawn on screen and never stored in Text. Setting the tip and each focus change
 * invalidate the box, so the tip appears or vanishes at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CardMaking
{
    /// <summary>
    /// 带水印提示的文本框:为空且没有焦点时灰色显示EmptyTextTip,提示不进入Text
    /// </summary>
    public class TextBoxEx : TextBox
    {
        private const int WM_PAINT = 0x000F;

        private string emptyTextTip;

        public string EmptyTextTip
        {
            get { return emptyTextTip; }
            set
            {
                emptyTextTip = value;
                Invalidate();
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        protected override void WndProc(ref Message m)
        {
            // The base paint runs first so that the tip is drawn on top of the native text area
            // and is not erased by it.
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT && Text.Length == 0 && !Focused && !string.IsNullOrEmpty(EmptyTextTip))
            {
                using (Graphics g = CreateGraphics())
                {
                    TextRenderer.DrawText(g, EmptyTextTip, Font, ClientRectangle, SystemColors.GrayText, BackColor,
                                          TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
                }
            }
        }
    }
}
