/*
 * Reassembles a photo that arrives as base64 text in numbered pages. Each AddPhotoData call
 * appends its text in call order and records the page counters, and Filled tells when the last
 * page has come. GetImage decodes the joined text into an Image, and Clear readies the builder for
 * the next photo.
 */
using System;
using System.IO;
using System.Text;

namespace SmartAttendantConsole.Data
{
    public class PhotoComposer
    {
        private int m_nCurrPage = 1;
        private int m_nTotalPage = 1;

        private StringBuilder m_oPhotoDataBuilder;

        public PhotoComposer()
        {
            m_oPhotoDataBuilder = new StringBuilder();
        }

        public int CurrentPage
        {
            get { return m_nCurrPage; }
        }

        public int TotalPage
        {
            get { return m_nTotalPage; }
        }

        /// <summary>
        /// Compares only the counters from the latest call, so pages must be added in order; before
        /// any data arrives both are 1 and this already reports true.
        /// </summary>
        public bool Filled
        {
            get
            {
                if (m_nTotalPage == m_nCurrPage)
                {
                    return true;
                }
                return false;
            }
        }

        public void Clear()
        {
            m_nCurrPage = 1;
            m_nTotalPage = 1;
            m_oPhotoDataBuilder.Remove(0, m_oPhotoDataBuilder.Length);
        }

        public void AddPhotoData(string sPhotoDataText, int nCurrPage, int nTotalPage)
        {
            m_oPhotoDataBuilder.Append(sPhotoDataText);

            m_nCurrPage = nCurrPage;
            m_nTotalPage = nTotalPage;
        }

        public System.Drawing.Image GetImage()
        {
            string sPhotoData = m_oPhotoDataBuilder.ToString();

            Logger.Debug("UI", "========= Image Base 64 String Length ==========");
            Logger.Debug("UI", "========= Length [" + sPhotoData.Length.ToString() + "]");
            try
            {
                // An empty buffer yields null, as does invalid base64 or data that is not an
                // image, which the catch logs.
                if (sPhotoData.Length > 0)
                {
                    Byte[] PhotoBinaryData = Convert.FromBase64String(sPhotoData);

                    MemoryStream oPhotoMemoStream = new MemoryStream(PhotoBinaryData);
                    return System.Drawing.Image.FromStream(oPhotoMemoStream);
                }
                else
                {
                    return null;
                }

            }
            catch (Exception e)
            {
                Logger.Info("UI", e.Message);
                return null;
            }
        }
    }
}
