// 图片资源 (ImageResources / mainResources)。
// 注意: 原程序的图片文件不在仓库中, 这里的图片全部是代码生成的空白(透明)占位图, 不是原图;
// ProjectIco 是代码生成的空白 32x32 图标。每次读取返回一个新对象 (与生成的 Resources.Designer.cs 相同)。
using System.Drawing;
using System.IO;

namespace MyResources
{
    /// <summary>
    /// Builds the blank images handed out by the resource classes below; nothing is loaded from
    /// files or embedded resources.
    /// </summary>
    internal static class BlankImage
    {
        /// <summary>空白(透明)占位图</summary>
        internal static Bitmap Create(int width, int height)
        {
            // new Bitmap(width, height) uses a 32-bit ARGB format, so transparency is kept; a
            // width or height of zero or less throws ArgumentException.
            Bitmap bmp = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                // Clearing to Transparent sets every pixel's alpha to 0 explicitly rather than
                // relying on the initial contents of the new bitmap.
                g.Clear(Color.Transparent);
            }
            // The Graphics is disposed before returning, but the bitmap itself goes to the caller,
            // who owns it and should dispose it.
            return bmp;
        }

        /// <summary>空白 32x32 图标: 在内存中组成一个 ICO 文件 (32 位 BMP 图像 + AND 掩码) 再读入</summary>
        internal static Icon CreateIcon()
        {
            // Changing size also changes the byte written into the directory entry, where only
            // values up to 255 fit and 0 stands for 256.
            const int size = 32;
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            int xorSize = size * size * 4;
            int andSize = size * 4; // 每行 32 位, 已按 4 字节对齐
            // For size 32: xorSize = 32 × 32 × 4 = 4096 bytes of BGRA pixels, andSize = 32 rows ×
            // 4 bytes = 128, and imageSize = 40-byte header + 4096 + 128 = 4264, the byte count
            // stored in the directory entry.
            int imageSize = 40 + xorSize + andSize;
            // ICONDIR
            w.Write((short)0); w.Write((short)1); w.Write((short)1);
            // ICONDIRENTRY
            w.Write((byte)size); w.Write((byte)size); w.Write((byte)0); w.Write((byte)0);
            // These fields are planes 1, 32 bits per pixel, the image's byte count, and its offset
            // 22. The offset is the 6-byte ICONDIR plus one 16-byte entry, so the image starts
            // right after the directory.
            w.Write((short)1); w.Write((short)32); w.Write(imageSize); w.Write(6 + 16);
            // BITMAPINFOHEADER (高度为图像的两倍: XOR + AND)
            w.Write(40); w.Write(size); w.Write(size * 2); w.Write((short)1); w.Write((short)32);
            // These fields are compression 0 (uncompressed RGB) and the pixel data size 4224 (4096
            // + 128), followed by zero resolution and palette counts, which a 32-bit image does
            // not use.
            w.Write(0); w.Write(xorSize + andSize); w.Write(0); w.Write(0); w.Write(0); w.Write(0);
            // XOR 像素 (全透明) 与 AND 掩码 (全部透明)
            w.Write(new byte[xorSize]);
            // Every AND bit is set to 1, which marks each pixel as transparent in the mask as well
            // as in the zeroed alpha channel.
            byte[] mask = new byte[andSize];
            for (int i = 0; i < mask.Length; i++) mask[i] = 0xFF;
            w.Write(mask);
            // Flush pushes any bytes the BinaryWriter still holds into the MemoryStream before it
            // is read.
            w.Flush();
            // Rewinding is required because writing leaves the position at the end, where Icon
            // would find no data to read.
            ms.Position = 0;
            return new Icon(ms);
        }
    }

    /// <summary>
    /// Every Bitmap property here returns a 32 × 32 fully transparent image, whatever its name
    /// suggests about content or size.
    /// </summary>
    public static class ImageResources
    {
        /// <summary>
        /// This is the only Icon, and it rebuilds the ICO bytes on every read, so callers that
        /// query it repeatedly pay that cost each time and own each result.
        /// </summary>
        public static Icon ProjectIco
        {
            get { return BlankImage.CreateIcon(); }
        }

        /// <summary>
        /// _new returns the same blank 32 × 32 bitmap as the rest.
        /// </summary>
        public static Bitmap _new
        {
            get { return BlankImage.Create(32, 32); }
        }

        /// <summary>
        /// The left and right paging images are identical, so nothing on them tells the directions
        /// apart.
        /// </summary>
        public static Bitmap Bill_PageLeft
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap Bill_PageRight
        {
            get { return BlankImage.Create(32, 32); }
        }

        /// <summary>
        /// The clicked and normal states return pixel-identical bitmaps, so a control switched
        /// between them looks the same in both states.
        /// </summary>
        public static Bitmap btn_selBillClicked
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap btn_selBillNormal
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap btnCard
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap btnCard1
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap btnMin
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap btnSearch
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap Check
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap Checkout
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap checkout_coupon
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap checkout_coupon_no
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap checkout_member
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap CheckOut_Page
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap checkOutAndPrint
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap Close
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap ConsumeCard
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap delFindDish
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap Dish_PageRight
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap displayCallTel
        {
            get { return BlankImage.Create(32, 32); }
        }

        /// <summary>
        /// As with the other _selected variants, the selected image equals the unselected one pixel
        /// for pixel.
        /// </summary>
        public static Bitmap displayCallTel_selected
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap Eat_Add
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap Eat_Dele
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap findDishBackGround
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap Group_PageLeft
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap Group_PageRight
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap IntegralExchange_DiscountCoupon
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap IntegralExchange_DiscountCoupon_selected
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap IntegralExchange_FullCoupon
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap IntegralExchange_FullCoupon_selected
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap IntegralExchange_GiftCoupon
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap IntegralExchange_GiftCoupon_selected
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap IntegralExchange_OrdinaryCoupon
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap IntegralExchange_OrdinaryCoupon_selected
        {
            get { return BlankImage.Create(32, 32); }
        }

        /// <summary>
        /// The off and on status images are identical, so the connection status cannot be read from
        /// the picture alone.
        /// </summary>
        public static Bitmap internet_status_off
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap internet_status_on
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap Keydel
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap KeyUp
        {
            get { return BlankImage.Create(32, 32); }
        }

        /// <summary>
        /// The logo is also 32 × 32 and transparent, so a control sized for a larger logo shows an
        /// empty area.
        /// </summary>
        public static Bitmap logo
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap Member_tab1
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap Member_tab2
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap NoCardBackGround
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap NoCardIco
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap noDish
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap Online_top
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap onLineBill_backDish
        {
            get { return BlankImage.Create(32, 32); }
        }

        /// <summary>
        /// The on and off bill status images are the same blank bitmap, like the internet status
        /// pair.
        /// </summary>
        public static Bitmap onLineBill_statust_off
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap onLineBill_statust_on
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap payment_CollectMoney
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap payment_Discount
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap payment_manualDiscount
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap payment_pay
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap payment_pay_selected
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap payment_Voucher
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap productionLine
        {
            get { return BlankImage.Create(32, 32); }
        }

        /// <summary>
        /// The checked and unchecked images (Check, unCheck, rdoCheck, unRdoCheck) are all the same
        /// blank bitmap.
        /// </summary>
        public static Bitmap rdoCheck
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap refreshOnLineBill
        {
            get { return BlankImage.Create(32, 32); }
        }

        /// <summary>
        /// The service status pair also returns identical images for on and off.
        /// </summary>
        public static Bitmap service_statust_off
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap service_statust_on
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap unCheck
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap unRdoCheck
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap user
        {
            get { return BlankImage.Create(32, 32); }
        }

        /// <summary>
        /// The Verification coupon images for every coupon kind and state, including the no-use and
        /// selected ones, are identical to each other.
        /// </summary>
        public static Bitmap Verification_Coupon_NoUse
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap Verification_Del_FullCoupon
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap Verification_DiscountCoupon
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap Verification_DiscountCoupon_Selected
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap Verification_FullCoupon
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap Verification_FullCoupon_Selected
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap Verification_GiftCoupon
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap Verification_GiftCoupon_Selected
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap Verification_NoSelect_FullCoupon
        {
            get { return BlankImage.Create(32, 32); }
        }

        public static Bitmap Verification_OrdinaryCoupon
        {
            get { return BlankImage.Create(32, 32); }
        }

        /// <summary>
        /// This last image is still a new 32 × 32 transparent bitmap that the caller must dispose.
        /// </summary>
        public static Bitmap Verification_OrdinaryCoupon_No_Use
        {
            get { return BlankImage.Create(32, 32); }
        }
    }

    /// <summary>
    /// A separate class holding only ERROR, built by the same helper as ImageResources.
    /// </summary>
    public static class mainResources
    {
        /// <summary>
        /// ERROR is identical to every ImageResources bitmap, so code cannot tell an error image
        /// from any other by its pixels.
        /// </summary>
        public static Bitmap ERROR
        {
            get { return BlankImage.Create(32, 32); }
        }
    }
}
