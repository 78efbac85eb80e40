/*
 * Calls the controls' protected event handlers through reflection to drive three MyControl
 * controls, so no input device or message loop is needed; only the coupon test shows a form, and
 * it checks the card after Show.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using MyControl;
using Xunit;

namespace MyControl.Tests
{
    /// <summary>
    /// 扫码框、图片按钮和积分兑换券: 扫码支付、选项卡切换和积分兑换依靠的规则
    /// </summary>
    public class InputControlTests
    {
        /// <summary>
        /// Looks up a non-public instance method taking e's runtime type, which finds Control's
        /// protected OnKeyPress or OnMouseDown; a wrong name gives null and a
        /// NullReferenceException.
        /// </summary>
        private static void Raise(Control c, string method, EventArgs e)
        {
            c.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }

        [Fact]
        public void CardTextBox_TakesWholeScanAtEnter_CardNoWithoutSplitChar()
        {
            CardTextBox box = new CardTextBox();
            box.SplitChar = ' ';
            int changed = 0;
            string cardNoAtChange = null;
            box.TextChanged += delegate
            {
                changed++;
                cardNoAtChange = box.CardNO;
                // The second scan below relies on this: once the box is read-only, "99\r" must
                // raise no further TextChanged.
                box.ReadOnly = true;
            };
            foreach (char c in "134567890123456789\r")
            {
                Raise(box, "OnKeyPress", new KeyPressEventArgs(c));
            }
            // One event for the whole scan, at the "\r", with CardNO holding the bare digits and
            // Text cut into fours by SplitChar: 1345 6789 0123 4567 89.
            Assert.Equal(1, changed);
            Assert.Equal("134567890123456789", cardNoAtChange);
            Assert.Equal("1345 6789 0123 4567 89", box.Text);

            // 只读后再扫不再改变
            foreach (char c in "99\r")
            {
                Raise(box, "OnKeyPress", new KeyPressEventArgs(c));
            }
            Assert.Equal(1, changed);
        }

        [Fact]
        public void ImageButton_ShowsDownImageWhilePressed_UpImageOtherwise()
        {
            ImageButton btn = new ImageButton();
            Bitmap down = new Bitmap(4, 4);
            Bitmap up = new Bitmap(4, 4);
            btn.MouseDownImage = down;
            btn.MouseUpImage = up;
            Assert.Same(up, btn.Image);

            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0);
            Raise(btn, "OnMouseDown", e);
            Assert.Same(down, btn.Image);
            Raise(btn, "OnMouseUp", e);
            Assert.Same(up, btn.Image);
        }

        [Fact]
        public void ExchangeCoupon_ThresholdSetBeforeShown_AmountLayoutBackOnReuse()
        {
            Form form = new Form();
            BtnExchangeCoupon card = new BtnExchangeCoupon();
            form.Controls.Add(card);
            Func<string, Label> label = name => (Label)typeof(BtnExchangeCoupon).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(card);
            // Three calls reuse one card. The threshold 100 shows before any Show. After Show, the
            // card must reflect the last call (threshold 50, ninth argument "1") with both amount
            // labels visible, even though the middle call passed "2".
            card.SetInfo(20m, "满减券", 100m, 1, 0, 30, 10, "堂食", "0", "", "0", "", "", "0", "0");
            Assert.Equal("消费满100元可用", label("lbInfo1").Text);

            card.SetInfo(0m, "普通券", 0m, 1, 0, 30, 10, "堂食", "2", "", "0", "", "", "0", "0");
            card.SetInfo(0m, "折扣券", 50m, 1, 0, 30, 10, "堂食", "1", "85", "0", "", "", "0", "0");
            form.Show();
            Assert.Equal("消费满50元可用", label("lbInfo1").Text);
            Assert.True(label("lbInfo1").Visible && label("lbCouponMoney").Visible);
            Assert.Equal(new Rectangle(10, 56, 30, 60), label("lbCouponType").Bounds);
            form.Close();
        }
    }
}
