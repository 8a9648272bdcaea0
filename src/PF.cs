/*
 * Reads and writes string settings in the INI file named by PV.IniFile through the kernel32
 * private-profile functions, and takes substrings measured in EUC-KR bytes. SubStringB treats any
 * byte of 128 or more as the first of a two-byte character, and moves its start and end so that no
 * such character is split in half.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace ViewResult
{
    class PF
    {
        [DllImport("kernel32")]
        public static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        [DllImport("kernel32")]
        public static extern int WritePrivateProfileString(string section, string key, string def, string filePath);

        /// <summary>
        /// Gets the value of the INI file
        /// </summary>
        public static string Getinivalue(String section, String key)
        {
            // The buffer holds 100 characters, so a longer value comes back cut short, and a
            // missing section or key gives the empty default.
            StringBuilder temp = new StringBuilder(100);
            GetPrivateProfileString(section, key, "", temp, 100, PV.IniFile);
            return temp.ToString();
        }

        /// <summary>
        /// Put value to INI file
        /// </summary>
        public static void Setinivalue(String section, String key, String value)
        {
            WritePrivateProfileString(section, key, value, PV.IniFile);
        }

        /// <summary>
        /// [한글] 바이트 배열로 변환하여 문자열을 구분한다 
        /// </summary>
        /// <param name="str">문자열 str에서</param>
        /// <param name="nStart">nStart Byte 부터</param>
        /// <param name="nLen">nLen Byte까지 </param>
        public static string SubStringB(string str, int nStart, int nLen)
        {

            try
            {
                if (str != null && str != string.Empty)
                {
                    Encoding encoding = Encoding.GetEncoding("euc-kr");

                    byte[] byteStr = encoding.GetBytes(str);
                    int len = byteStr.Length;

                    // 시작 위치 및 길이를 확인하여 문자열을 벗어난 길이일 경우 조절함
                    if (nStart < 0)
                    {
                        nStart = 0;
                    }
                    else if (nStart > len)
                    {
                        nStart = len;
                    }
                    if (nLen < 0)
                    {
                        nLen = 0;
                    }
                    else if (nLen > (len - nStart))
                    {
                        nLen = len - nStart;
                    }

                    if (nStart < len)
                    {
                        int nCount = 0;
                        int nResultLength = 0;

                        if (nStart >= 1)
                        {
                            // Step over whole characters from the front until reaching nStart; if
                            // nStart falls on the second byte of a two-byte character, nCount ends
                            // one past it and nLen drops by one, e.g. bytes lead, trail, 'A' with
                            // nStart 1 give nCount 2.
                            do
                            {
                                if (byteStr[nCount] >= 128)
                                {
                                    nCount++;
                                }
                                nCount++;
                            } while (nCount < nStart);
                            if (nCount > nStart)
                            {
                                nLen -= 1;
                            }
                        }

                        int nLoop;

                        // Count the bytes of whole characters from nCount, skipping the trail byte
                        // of each two-byte character; nLoop ends one past nLen when the last
                        // character crosses the limit.
                        for (nLoop = 0; nLoop < nLen; nLoop++)
                        {
                            if (byteStr[nCount + nLoop] >= 128)
                            {
                                nLoop++;
                            }
                        }

                        // If the last character overshot, drop both of its bytes: bytes 'A', lead,
                        // trail with nLen 2 give nLoop 3, so the result is 1 byte, "A".
                        nResultLength = (nLoop <= nLen) ? nLoop : nLoop - 2;

                        if (nResultLength >= 1)
                        {
                            return encoding.GetString(byteStr, nCount, nResultLength);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is dropped and the method falls through to return an empty string.
                ex.ToString();
            }

            return string.Empty;
        }
    }
}
