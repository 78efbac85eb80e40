/*
 * Converts images to and from byte arrays and files, and fits an image into a fixed-size box. Each
 * method catches every exception and returns null instead, so callers must check for null.
 * PhotoImageInsert always encodes as JPEG, so the bytes it produces are JPEG data whatever the
 * source format was.
 */
using System;
using System.Drawing;
using System.IO;

namespace MyCommon
{
    public class ByteFile
    {
        //把byte[]转换成Image
        public static Image ReturnPhoto(Byte[] streamByte)
        {
            Image img = null;
            try
            {
                // The stream is not disposed. GDI+ needs a stream that an image was loaded from to
                // stay open for the image's lifetime.
                MemoryStream stream = new MemoryStream(streamByte, 0, streamByte.Length);
                stream.Write(streamByte, 0, streamByte.Length);
                img = Image.FromStream(stream);
            }
            catch (Exception er)
            {
            }
            return img;
        }
        // 从图片文件加载获取Stream
        public static byte[] GetPictureData(string imagepath)
        {
            byte[] imgData = null;
            try
            {
                FileStream fs = new FileStream(imagepath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                // The buffer is sized to the whole file and filled by a single Read call. A
                // missing or locked file yields null.
                imgData = new byte[fs.Length];
                fs.Read(imgData, 0, imgData.Length);
                fs.Close();
            }
            catch (System.Exception)
            { }
            return imgData;
        }

        //把Image对象转换成byte[]以供数据库保存
        public static Byte[] PhotoImageInsert(Image imgPhoto)
        {
            Byte[] data = null;
            try
            {
                MemoryStream mstream = new MemoryStream();
                imgPhoto.Save(mstream, System.Drawing.Imaging.ImageFormat.Jpeg);
                data = new Byte[mstream.Length];
                // Saving leaves the position at the end, so the stream is rewound before the
                // encoded bytes are copied out.
                mstream.Position = 0;
                mstream.Read(data, 0, data.Length);
                mstream.Close();
            }
            catch (Exception er)
            {
            }
            return data;
        }

        /// <summary>
        /// 图形缩放(不变形,不失真)
        /// </summary>
        /// <param name="SourceImage">原图</param>
        /// <param name="TargetWidth">目标宽度</param>
        /// <param name="TargetHeight">目标高度</param>
        /// <returns>目标图</returns>
        public static Image ZoomPicture(Image SourceImage, int TargetWidth, int TargetHeight)
        {
            try
            {
                int NewWidth, NewHeight;


                System.Drawing.Imaging.ImageFormat RawFormat = SourceImage.RawFormat;

                Bitmap TargetImage = new Bitmap(TargetWidth, TargetHeight);
                Graphics G = Graphics.FromImage(TargetImage);
                G.Clear(Color.White);

                // Picks the drawn size so the image fits inside the target and keeps its aspect
                // ratio. Images already smaller than the target are drawn at their own size and
                // not enlarged. Example: 800x400 into 200x200 takes the last branch and gives
                // 200x100, drawn at (0, 50).
                if (SourceImage.Width > TargetWidth && SourceImage.Height <= TargetHeight)
                {
                    NewWidth = TargetWidth;
                    NewHeight = NewWidth * SourceImage.Height / SourceImage.Width;
                }
                else if (SourceImage.Width <= TargetWidth && SourceImage.Height > TargetHeight)
                {
                    NewHeight = TargetHeight;
                    // Integer division truncates: 100x300 into 200x200 gives a width of 66,
                    // centred at x = 67.
                    NewWidth = NewHeight * SourceImage.Width / SourceImage.Height;
                }
                else if (SourceImage.Width <= TargetWidth && SourceImage.Height <= TargetHeight)
                {
                    NewHeight = SourceImage.Height;
                    NewWidth = SourceImage.Width;
                }
                else
                {
                    NewWidth = TargetWidth;
                    NewHeight = NewWidth * SourceImage.Height / SourceImage.Width;
                    if (NewHeight > TargetHeight)
                    {
                        NewHeight = TargetHeight;
                        NewWidth = NewHeight * SourceImage.Width / SourceImage.Height;
                    }
                }
                G.DrawImage(SourceImage, (TargetWidth - NewWidth) / 2, (TargetHeight - NewHeight) / 2, NewWidth, NewHeight);

                // The source image is disposed here, so the caller must not use it after a
                // successful call.
                SourceImage.Dispose();
                return TargetImage;
            }
            catch (Exception Err)
            {

                return null;
            }

        }
    }
}
