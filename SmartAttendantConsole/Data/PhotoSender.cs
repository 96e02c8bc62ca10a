/*
 * Splits a base64 photo string into pages of at most 900 characters and hands them out one at a
 * time in order, tracking how many have been given.
 */
using System;

namespace SmartAttendantConsole.Data
{
    public class PhotoSender
    {
        private int m_nCurrPage = 0;
        private string[] m_aPhotoDatas;

        public PhotoSender(String sPhotoData)
        {
            if (sPhotoData.Length <= 900)
            {
                m_aPhotoDatas = new string[1];
                m_aPhotoDatas[0] = sPhotoData;
                return;
            }


            // Page count rounds up: 2000 characters give 2 full pages plus a remainder of 200, so
            // 3 pages of 900, 900 and 200.
            int nPageCount = sPhotoData.Length / 900;
            if (sPhotoData.Length % 900 > 0)
            {
                nPageCount++;
            }

            m_aPhotoDatas = new string[nPageCount];

            int nStringStart = 0;

            for (int nCount = 0; nCount < nPageCount; nCount++)
            {
                if (nCount == nPageCount - 1)
                {
                    // The last page takes whatever is left, which is at most 900 characters.
                    m_aPhotoDatas[nCount] = sPhotoData.Substring(nStringStart);
                }
                else
                {
                    m_aPhotoDatas[nCount] = sPhotoData.Substring(nStringStart, 900);
                }

                nStringStart = nStringStart + 900;
            }
        }

        public int TotalPage
        {
            get { return m_aPhotoDatas.Length; }
        }

        public int CurrPage
        {
            get { return m_nCurrPage; }
        }

        public bool HasMorePage
        {
            get
            {
                if (TotalPage > m_nCurrPage)
                {
                    return true;
                }
                return false;
            }
        }

        public string GetNextPhotoData()
        {
            if (HasMorePage)
            {
                // Returns the page at the current count, then advances it; once all pages are out,
                // callers get an empty string.
                return m_aPhotoDatas[m_nCurrPage++];
            }
            else
            {
                return string.Empty;
            }
        }
    }
}
