/*
 * Base dialog that a subclass fills by calling Row for each labelled field and Button for each
 * bottom button. Rows stack downward from nextTop, and each new row grows the client height so 64
 * pixels stay free below it for the buttons. Buttons run left to right from nextButton, 145 pixels
 * apart, and are anchored to the bottom edge.
 */
using CCWin;
using CCWin.SkinControl;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Park_charge
{
    /// <summary>
    /// 输入对话框：逐行放"标题 + 控件"，底部放按钮；窗口高度随行数增加
    /// </summary>
    public class Form_Dialog : Skin_DevExpress
    {
        private int nextTop = 16;
        private int nextButton = 20;

        public Form_Dialog(string title)
        {
            Text = title;
            Font = new Font("微软雅黑", 11F);
            ClientSize = new Size(460, 80);
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// 加一行：左边标题，右边控件
        /// </summary>
        protected T Row<T>(string caption, T control) where T : Control
        {
            Label label = new Label();
            label.Text = caption;
            label.TextAlign = ContentAlignment.MiddleRight;
            label.SetBounds(10, nextTop, 110, 30);
            // A control shorter than 30 is stretched to 30, and a taller one keeps its height. For
            // example, a 30-high control moves nextTop from 16 to 56 and the client height to 120.
            control.SetBounds(130, nextTop, 310, Math.Max(control.Height, 30));
            Controls.Add(label);
            Controls.Add(control);
            nextTop += control.Height + 10;
            ClientSize = new Size(ClientSize.Width, nextTop + 64);
            return control;
        }

        protected Label Row(string caption, string text)
        {
            Label label = new Label();
            label.Text = text;
            label.TextAlign = ContentAlignment.MiddleLeft;
            return Row(caption, label);
        }

        /// <summary>
        /// 加一个底部按钮；result不为None时点击即以该结果关闭
        /// </summary>
        protected SkinButton Button(string text, DialogResult result, EventHandler click)
        {
            SkinButton btn = new SkinButton();
            btn.Text = text;
            btn.SetBounds(nextButton, 0, 130, 40);
            btn.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            // The button sits 52 above the current bottom edge. The bottom anchor keeps that gap
            // when rows added later make the dialog taller.
            btn.Top = ClientSize.Height - 52;
            btn.BaseColor = Color.FromArgb(69, 142, 226);
            btn.ForeColor = Color.White;
            btn.DialogResult = result;
            if (click != null)
            {
                btn.Click += click;
            }
            Controls.Add(btn);
            nextButton += 145;
            return btn;
        }
    }
}
