/*
 * Records license keys as byte-array hashes from Utils.GetHasheFromString rather than as text. It
 * matches a key by hashing the input and comparing its bytes with each stored hash. The public
 * list is what the persistence classes pass to SaveLoad.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace MapPrez
{
    public class UsedLicensesList
    {
        public List<Byte[]> UsedLicenses_Hashes = new List<Byte[]>();

        /// <summary>
        /// There is no duplicate check, so adding the same key twice stores two hashes.
        /// </summary>
        public void AddLicense(String LicanseKeyString)
        {
            UsedLicenses_Hashes.Add(Utils.GetHasheFromString(LicanseKeyString));
        }

        /// <summary>
        /// Removes only the first matching hash, and an unknown key does nothing. The break must
        /// follow Remove, because continuing a foreach over a changed List throws.
        /// </summary>
        public void DeleteLicense(String LicanseKeyString)
        {
            Byte[] KeyH = Utils.GetHasheFromString(LicanseKeyString);

            foreach (Byte[] H in UsedLicenses_Hashes)
            {
                if (H.Length == KeyH.Length)
                {
                    int EqNum = 0;
                    // Counts the equal bytes; a match needs every byte equal, for example 32 of
                    // 32.
                    for (int n = 0; n < KeyH.Length; ++n)
                    {
                        if (KeyH[n] == H[n]) ++EqNum;
                    }
                    if (EqNum == KeyH.Length)
                    {
                        UsedLicenses_Hashes.Remove(H);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true on the first stored hash with the same length and the same bytes.
        /// </summary>
        public bool CheckLicenseExistInList(String LicanseKeyString)
        {
            bool RetVal = false;
            Byte[] KeyH = Utils.GetHasheFromString(LicanseKeyString);

            foreach (Byte[] H in UsedLicenses_Hashes)
            {
                if (H.Length == KeyH.Length)
                {
                    int EqNum = 0;
                    for (int n = 0; n < KeyH.Length; ++n)
                    {
                        if (KeyH[n] == H[n]) ++EqNum;
                    }
                    if (EqNum == KeyH.Length)
                    {
                        RetVal = true;
                        break;
                    }

                }

                if (RetVal) break;
            }

            return RetVal;
        }

    }
}
