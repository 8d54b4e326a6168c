/*
 * Turns an encoded connection string back into plain text and checks it against a two-digit
 * checksum carried in its header. DBHelper calls Decryption when a configured connection string
 * starts with a number from 1001 to 9999.
 */
using System;

namespace DataAccess
{
    internal static class DAPub
    {
        internal const String CONNECTIONSTRING = "ConnectionString";
        internal static string Decryption(string str) {
             string eDESStr = "";
            if (!string.IsNullOrEmpty(str))
            {
                try
                {
                    // Characters 2 and 3 hold the expected checksum; characters 0 and 1 are
                    // dropped with the header on the next line.
                    int dling = int.Parse(str.Substring(2, 2));
                    str = str.Substring(4);
                    char[] cstr = str.ToCharArray();
                    // The first body character is a key; its code shifts every decoded value.
                    int nContral = (int)cstr[0];
                    int dlsum = 0;
                    // The rest is read as two-digit hex pairs. The raw value of each pair is added
                    // to dlsum, and the value is then shifted. Even-numbered pairs get key/11
                    // added, with integer division, and odd-numbered pairs get the key subtracted.
                    // Example: key 'A' (65) and first pair "48" (72) give 72+5=77, so the first
                    // character is 'M'.
                    for (int i = 1; i < cstr.Length; i = i + 2)
                    {
                        int nvalue = System.Convert.ToInt32(cstr[i].ToString() + cstr[i + 1],16);
                        dlsum = dlsum + nvalue;
                        if ((i / 2) % 2 == 0)
                        {
                            nvalue = nvalue + nContral / 11;
                        }
                        else
                        {
                            nvalue = nvalue - nContral;
                        }
                        eDESStr = eDESStr + ((char)nvalue).ToString();
                    }
                    int dlsum2;
                    // Only the last two decimal digits of the sum are compared. A sum of 1234 is
                    // checked against 34, and a sum of 7 is checked against 7.
                    if (dlsum.ToString().Length >= 2)
                    {
                        dlsum2 = int.Parse(dlsum.ToString().Substring(dlsum.ToString().Length - 2));
                    }
                    else
                    {
                        dlsum2 = dlsum;
                    }
                    if (dlsum2 != dling)
                    {
                        eDESStr = "加密串不正确";
                    }
                }
                catch (Exception ex)
                {
                    // Any parse or index failure, such as an odd-length hex body, ends in the same
                    // fixed text as a checksum mismatch.
                    eDESStr = "加密串不正确";
                }
            }
            return eDESStr;
        }
    }
}
