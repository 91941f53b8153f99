/*
 * Decides whether the file at a given path matches an expected build by comparing its last-write
 * date and byte length against values stored as Base64 DES ciphertext. CalcMainProgram decrypts
 * each expected value through decryptStr, parses it as a number, then checks the date before the
 * size.
 */
using System;
using System.Text;
using System.IO;

namespace compareExe
{
    public class LoadCompareExe
    {
        public Boolean CalcMainProgram(String mainProgramPath)
        {
            try
            {
                DateTime expectedDate = new DateTime(Convert.ToInt32(decryptStr("zVfpZ3aEq8Q=")), Convert.ToInt32(decryptStr("qbtXrf2zences=")), Convert.ToInt32(decryptStr("SO5v1/9aKDw=")));
                long expectedMinSize = Convert.ToInt64(decryptStr("7C/unfMSwMWmBk7mChD6/w=="));
                long expectedMaxSize = Convert.ToInt64(decryptStr("kPA/bDxaTr6mBk7mChD6/w=="));

                DateTime realDate = File.GetLastWriteTime(mainProgramPath);
                // Only year, month and day are compared, so any time on the expected local date
                // passes.
                if (realDate.Year == expectedDate.Year && realDate.Month == expectedDate.Month && realDate.Day == expectedDate.Day)
                {
                    long realSize = new System.IO.FileInfo(mainProgramPath).Length;
                    // Both bounds are exclusive, so a length equal to either limit fails.
                    if (realSize > expectedMinSize && realSize < expectedMaxSize)
                    {
                        return true;
                    }
                }
                return false;
            }
            catch
            {
                // Any exception, such as from decryption, number parsing or reading the length, is
                // replaced by this generic one.
                throw new Exception("error in calcMainProgram");
            }           
        }

        private String decryptStr(String source)
        {
            String key = "<DESKEY>";
            // The same ASCII bytes serve as key and IV, and DES needs eight bytes for each.
            byte[] miv = System.Text.Encoding.ASCII.GetBytes(key);
            byte[] mkey = System.Text.Encoding.ASCII.GetBytes(key);
            byte[] des_encrypted_data = Convert.FromBase64String(source);
            System.Security.Cryptography.DESCryptoServiceProvider des = new System.Security.Cryptography.DESCryptoServiceProvider();
            System.IO.MemoryStream ms = new System.IO.MemoryStream(des_encrypted_data);
            System.Security.Cryptography.CryptoStream decrypt = new System.Security.Cryptography.CryptoStream(ms, des.CreateDecryptor(mkey, miv), System.Security.Cryptography.CryptoStreamMode.Read);
            System.IO.StreamReader strd = new System.IO.StreamReader(decrypt);
            String str = strd.ReadToEnd();
            return (str);
        }
    }
}
