/*
 * Keeps carrier Mailmark supply chain IDs in an INI file, where each key is an ID and each value
 * is "Owner / Payer / Agent". GetMailmarkSCIDs builds the working list by parsing a carrier's
 * national section and, for UK Mail, Citipost and ONEPOST, merging the zonal section onto entries
 * with the same triple. IsValidScid, OverwriteScidDefinition and IsNewOPA all check a candidate
 * against that list before writing. AddMailmarkToIni, DeleteMailmarkDefinition and
 * UpdateIniForZonal pick the section names with the same naming rule, which the readers depend on.
 * All state lives in the file; the class holds none between calls.
 */
using SydaVan.LL.Swift.Options.Mailing;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace SydaVan.LL.Inifiles
{
    public class MailmarkIni
    {

        #region KERNEL32 methods

        /// <summary>Copies a string into the specified section of an initialization file.</summary>
        /// <param name="section">The name of the section to which the string will be copied. If the section does not exist, it is created. The name of the section is case-independent; the string can be any combination of uppercase and lowercase letters.</param>
        /// <param name="key">The name of the key to be associated with a string. If the key does not exist in the specified section, it is created. If this parameter is NULL, the entire section, including all entries within the section, is deleted.</param>
        /// <param name="val">A null-terminated string to be written to the file. If this parameter is NULL, the key pointed to by the key parameter is deleted.</param>
        /// <param name="filePath">The name of the initialization file.</param>
        /// <returns>If the function successfully copies the string to the initialization file, the return value is nonzero.</returns>
        [DllImport("kernel32")]
        static extern long WritePrivateProfileString(string section, string key, string val, string filePath);


        #endregion KERNEL32 methods

        /// <summary>
        /// GetKeyNames uses this as both the size of its unmanaged buffer and the size it passes to
        /// the key-listing call.
        /// </summary>
        public const int _maxSectionSize = 32767;

        /// <summary>
        /// IsValidScid returns OK, ScidsDifferentLength, ScidExistsNewPop or ZonalScidExistsNewPop.
        /// </summary>
        public enum ResultCode
        {
            OK,
            POPExistsNewScid,
            POPExistsNewZonal,
            ScidExistsNewPop,
            ZonalScidExistsNewPop,
            ScidsDifferentLength
        }

        /// <summary>
        /// Carriers whose national IDs live in a "National Supply Chain IDs" section rather than a
        /// plain "Supply Chain IDs" one. The writers compare against these exact spellings, so
        /// "UKMail" gets the plain section name when passed to them.
        /// </summary>
        public const string UKMAIL = "UK Mail";
        public const string CITIPOST = "Citipost";
        public const string ONEPOST = "ONEPOST";

        /// <summary>
        /// True when the native write reports success.
        /// </summary>
        public static bool WriteValue(string iniFilePath, string section, string key, string value)
        {
            return (NativeMethods.WritePrivateProfileString(section, key, value, iniFilePath));
        }

        /// <summary>
        /// A missing key or file gives "". Values longer than 254 characters come back cut.
        /// </summary>
        public static string ReadValue(string iniFilePath, string Section, string Key)
        {
            StringBuilder temp = new StringBuilder(255);
            NativeMethods.GetPrivateProfileString(Section, Key, "", temp, 255, iniFilePath);
            return temp.ToString();
        }

        /// <summary>
        /// A null value removes only this key. The native result is ignored, so a missing key or
        /// file passes silently.
        /// </summary>
        public static void DeleteSCID(string iniFilePath, string section, string key)
        {
            var ret = NativeMethods.WritePrivateProfileString(section, key, null, iniFilePath);
        }

        /// <summary>
        /// Returns the carrier's national entries, with zonal IDs merged in for carriers that have
        /// them. Each key in the section becomes one Mailmark through GetMailmarkFromKey.
        /// </summary>
        public static List<Mailmark> GetMailmarkSCIDs(string iniFilePath, string carrier)
        {
            var ShowZonal = false;

            // Maps the accepted spellings to the form used in section names and turns on zonal
            // merging for Citipost, ONEPOST and UK Mail. The match is case-sensitive. Any other
            // string, such as "citipost", passes through unchanged and gets no zonal merge.
            switch (carrier)
            {
                case "Citipost":
                    ShowZonal = true;
                    carrier = CITIPOST;
                    break;
                case "ONEPOST":
                    ShowZonal = true;
                    carrier = ONEPOST;
                    break;
                case "OnePost":
                    ShowZonal = true;
                    carrier = ONEPOST;
                    break;
                case "RoyalMail":
                    carrier = "Royal Mail";
                    break;
                case "SecuredMail":
                    carrier = "Secured Mail";
                    break;
                case "UKMail":
                    ShowZonal = true;
                    carrier = UKMAIL;
                    break;
                case "Royal Mail":
                    break;
                case "UK Mail":
                    ShowZonal = true;
                    carrier = UKMAIL;
                    break;
            }

            List<Mailmark> mailmarks = new List<Mailmark>();
            // Example: "RoyalMail" reads "Mailmark Royal Mail Supply Chain IDs". "OnePost" reads
            // "Mailmark ONEPOST National Supply Chain IDs", then merges "Mailmark ONEPOST Zonal
            // Supply Chain IDs".
            string mmkey = "Mailmark " + carrier + " Supply Chain IDs";
            if (carrier == UKMAIL || carrier == CITIPOST || carrier == ONEPOST)
            {
                mmkey = "Mailmark " + carrier + " National Supply Chain IDs";
            }

            var keyList = GetKeyNames(mmkey, iniFilePath);

            foreach (string key in keyList)
            {
                string value = ReadValue(iniFilePath, mmkey, key);
                mailmarks.Add(GetMailmarkFromKey(key, value));

            }

            // Zonal keys run after all national keys are loaded, so they can attach to any
            // national entry.
            if (ShowZonal)
            {
                mailmarks = AddZonalScids(mailmarks, carrier, iniFilePath);
            }

            return mailmarks;
        }

        /// <summary>
        /// Matches "uk mail" in any case; other carriers are used exactly as given. It parses
        /// through GetMailmarkFromKey, so each zonal key lands in SupplyChainID and
        /// ZonalSupplyChainID stays "".
        /// </summary>
        public static List<Mailmark> GetMailmarkListFromZonal(string iniFilePath, string carrier)
        {
            if (carrier.ToUpper() == "UK MAIL")
            {
                carrier = UKMAIL;
            }
            string mmkey = "Mailmark " + carrier + " Zonal Supply Chain IDs";
            List<string> keyList = GetKeyNames(mmkey, iniFilePath);
            List<Mailmark> mailmarks = new List<Mailmark>();
            foreach (string key in keyList)
            {
                string value = ReadValue(iniFilePath, mmkey, key);
                mailmarks.Add(GetMailmarkFromKey(key, value));
            }


            return mailmarks;
        }

        /// <summary>
        /// Changes the passed list in place and returns it. Each zonal key attaches to the first
        /// entry whose owner, payer and agent match exactly, which is case-sensitive. Otherwise it
        /// is appended as an entry carrying only the zonal ID. Example: national 1111 = "A / B / C"
        /// and zonal 2222 = "A / B / C" give one entry holding both IDs.
        /// </summary>
        public static List<Mailmark> AddZonalScids(List<Mailmark> scidList, string carrier, string iniFilePath)
        {
            string mmkey = "Mailmark " + carrier + " Zonal Supply Chain IDs";
            List<string> keyList = GetKeyNames(mmkey, iniFilePath);
            foreach (string key in keyList)
            {
                var Needadd = false;
                string value = ReadValue(iniFilePath, mmkey, key);
                Mailmark ZonaMark = GetZonalMailmarkFromKey(key, value);
                foreach (var item in scidList)
                {
                    // Needadd becomes true when a match is found. Two zonal keys with the same
                    // triple leave the later one on the entry.
                    if (item.Payer == ZonaMark.Payer && item.Agent == ZonaMark.Agent && item.Owner == ZonaMark.Owner)
                    {
                        Needadd = true;
                        item.ZonalSupplyChainID = ZonaMark.ZonalSupplyChainID;
                        break;
                    }
                }
                if (!Needadd)
                {
                    scidList.Add(ZonaMark);
                }
            }

            return scidList;
        }

        /// <summary>
        /// A case-sensitive linear search over the national IDs. It re-reads the file on each call
        /// and returns null when nothing matches.
        /// </summary>
        public static Mailmark GetMailmarkFromSCID(string scid, string carrier, string iniFilePath)
        {
            var scidlist = GetMailmarkSCIDs(iniFilePath, carrier);

            foreach (Mailmark item in scidlist)
            {
                if (item.SupplyChainID == scid)
                {
                    return item;
                }
            }
            return null;

        }

        /// <summary>
        /// Splits at most two slashes and trims each part. Example: "A / B / C" gives Owner A,
        /// Payer B, Agent C. "A / C" gives Owner A and Agent C, with Payer untouched. A value with
        /// no slash is all Agent. "A/B/C/D" leaves Agent "C/D".
        /// </summary>
        private static Mailmark GetMailmarkFromKey(string key, string value)
        {
            Mailmark mailmark = new Mailmark();
            mailmark.SupplyChainID = key.Trim();
            mailmark.ZonalSupplyChainID = "";
            if (value.Contains('/'))
            {
                mailmark.Owner = value.Substring(0, value.IndexOf("/")).Trim();
                value = value.Remove(0, value.IndexOf("/") + 1);
            }
            if (value.Contains('/'))
            {
                mailmark.Payer = value.Substring(0, value.IndexOf("/")).Trim();
                value = value.Remove(0, value.IndexOf("/") + 1);
            }

            mailmark.Agent = value.Trim();

            return mailmark;
        }

        /// <summary>
        /// Parses the value the same way, but the key becomes ZonalSupplyChainID and SupplyChainID
        /// is left as the new Mailmark has it.
        /// </summary>
        private static Mailmark GetZonalMailmarkFromKey(string key, string value)
        {
            Mailmark mailmark = new Mailmark();
            mailmark.ZonalSupplyChainID = key.Trim();
            if (value.Contains('/'))
            {
                mailmark.Owner = value.Substring(0, value.IndexOf("/")).Trim();
                value = value.Remove(0, value.IndexOf("/") + 1);
            }
            if (value.Contains('/'))
            {
                mailmark.Payer = value.Substring(0, value.IndexOf("/")).Trim();
                value = value.Remove(0, value.IndexOf("/") + 1);
            }

            mailmark.Agent = value.Trim();


            return mailmark;
        }

        /// <summary>
        /// A null key name makes the API copy every key name in the section as null-separated
        /// strings. The unmanaged buffer is freed in finally even if the call or the parse throws.
        /// </summary>
        private static List<string> GetKeyNames(string sectionName, string iniFilePath)
        {
            List<string> keyNames = new List<string>();

            IntPtr pReturnedString = Marshal.AllocCoTaskMem(_maxSectionSize);
            try
            {
                // The count returned is in characters, not bytes.
                int bytesReturned = SydaVan.LL.Inifiles.NativeMethods.GetPrivateProfileString(sectionName, null, (string)" ", pReturnedString, (uint)_maxSectionSize, iniFilePath);
                keyNames = ConvertNullSeparatedStringToList(pReturnedString, bytesReturned);

            }
            finally
            {
                Marshal.FreeCoTaskMem(pReturnedString);
            }
            return (keyNames);
        }

        /// <summary>
        /// The count excludes the list's final null. Dropping one more character removes the
        /// trailing separator so Split yields no empty last item. Example: "a\0b\0\0" returns 4, so
        /// "a\0b" is read and gives ["a", "b"]. A count of 0 gives an empty list.
        /// </summary>
        private static List<string> ConvertNullSeparatedStringToList(IntPtr ptr, int valLength)
        {
            List<string> tmpStringList = new List<string>();
            if (valLength > 0)
            {
                string tmpString = Marshal.PtrToStringAuto(ptr, valLength - 1);
                string[] tmpArray = tmpString.Split('\0');
                for (int i = 0; i < tmpArray.Length; i++)
                {
                    tmpStringList.Add(tmpArray[i]);
                }
            }

            return (tmpStringList);
        }

        /// <summary>
        /// Writes the value in the "Owner / Payer / Agent" form that GetMailmarkFromKey parses
        /// back. The zonal key is written only when set, and it gets the same value. Write results
        /// are ignored.
        /// </summary>
        public static void AddMailmarkToIni(string iniFilePath, string carrierString, Mailmark mailmark)
        {
            string iniValue = mailmark.Owner + " / " + mailmark.Payer + " / " + mailmark.Agent;
            string section = string.Format("Mailmark {0} Supply Chain IDs", carrierString);
            if (carrierString == UKMAIL || carrierString == CITIPOST || carrierString == ONEPOST)
            {
                section = "Mailmark " + carrierString + " National Supply Chain IDs";
            }
            WriteValue(iniFilePath, section, mailmark.SupplyChainID, iniValue);
            if (!string.IsNullOrEmpty(mailmark.ZonalSupplyChainID))
            {
                section = "Mailmark " + carrierString + " Zonal Supply Chain IDs";
                WriteValue(iniFilePath, section, mailmark.ZonalSupplyChainID, iniValue);
            }

        }




        /// <summary>
        /// Returns false as soon as any loaded entry matches all three parts, ignoring case;
        /// otherwise it returns true. If the candidate has an empty part, every entry is skipped,
        /// so the result is true.
        /// </summary>
        public static bool IsNewOPA(string iniFilePath, string carrierString, Mailmark mailmark, bool zonal)
        {
            var mailmarks = GetMailmarkSCIDs(iniFilePath, carrierString);
            foreach (Mailmark item in mailmarks)
            {
                if (string.IsNullOrEmpty(mailmark.Owner) || string.IsNullOrEmpty(mailmark.Payer)
                    || string.IsNullOrEmpty(mailmark.Agent))
                {
                    continue;
                }

                if (mailmark.Owner.ToUpper() == item.Owner.ToUpper() &&
                    mailmark.Payer.ToUpper() == item.Payer.ToUpper() &&
                    mailmark.Agent.ToUpper() == item.Agent.ToUpper())
                {

                    return false;
                }

            }
            return true;
        }




        /// <summary>
        /// Checks the candidate against the carrier's current entries and, when it is acceptable
        /// and complete, writes it. A conflict returns early with errorMessage set; errorMessage is
        /// left as passed when the result is OK.
        /// </summary>
        public static ResultCode IsValidScid(string iniFilePath, string carrierString, Mailmark mailmark, bool zonal, ref string errorMessage)
        {
            // Runs before the file is read. Example: national "1234567" with zonal "123456789"
            // returns ScidsDifferentLength.
            if (!string.IsNullOrEmpty(mailmark.SupplyChainID) && !string.IsNullOrEmpty(mailmark.ZonalSupplyChainID) && mailmark.ZonalSupplyChainID.Length != mailmark.SupplyChainID.Length)
            {
                errorMessage = "National Supply Chain ID & Zonal Supply Chain ID " +
    "must be the same lengths.\n\n Mailmark.Ini has a definition for the combination of " +
    "\n\nNational SCID " + mailmark.SupplyChainID + "\nZonal SCID : " + mailmark.ZonalSupplyChainID + "\nOwner: " + mailmark.Owner + ",\nPayer: " + mailmark.Payer + ",\nProducer:" + mailmark.Agent;
                return ResultCode.ScidsDifferentLength;
            }
            // For zonal carriers, the list also holds zonal-only entries, whose national ID is not
            // set here, so they can only clash through the zonal check.
            var mailmarks = GetMailmarkSCIDs(iniFilePath, carrierString);
            var addNew = true;

            foreach (Mailmark item in mailmarks)
            {

                // With any triple part empty, no entry is compared, so the loop cannot set a
                // conflict and addNew stays true.
                if (!string.IsNullOrEmpty(mailmark.Owner) && !string.IsNullOrEmpty(mailmark.Payer) && !string.IsNullOrEmpty(mailmark.Agent))
                {

                    //new OPA matching existing one
                    if (mailmark.Owner.ToUpper() == item.Owner.ToUpper() && mailmark.Payer.ToUpper() == item.Payer.ToUpper() && mailmark.Agent.ToUpper() == item.Agent.ToUpper())
                    {
                        // Order matters: later checks can set addNew back to true after this
                        // clears it, so any differing ID still triggers a write.
                        if (!string.IsNullOrEmpty(item.SupplyChainID) && !string.IsNullOrEmpty(mailmark.SupplyChainID) && !string.IsNullOrEmpty(item.ZonalSupplyChainID) && !string.IsNullOrEmpty(mailmark.ZonalSupplyChainID) && (item.ZonalSupplyChainID == mailmark.ZonalSupplyChainID || item.SupplyChainID == mailmark.SupplyChainID))
                        {
                            addNew = false;
                        }
                        if (!string.IsNullOrEmpty(item.SupplyChainID) && !string.IsNullOrEmpty(mailmark.SupplyChainID) && item.SupplyChainID != mailmark.SupplyChainID)
                        {
                            addNew = true;
                        }

                        if (zonal)
                        {
                            if (!string.IsNullOrEmpty(item.ZonalSupplyChainID) && !string.IsNullOrEmpty(mailmark.ZonalSupplyChainID) && item.ZonalSupplyChainID != mailmark.ZonalSupplyChainID)
                            {
                                addNew = true;
                            }
                        }
                    }

                    //new OPA doesnt match existing OPA
                    if (mailmark.Owner.ToUpper() != item.Owner.ToUpper() || mailmark.Payer.ToUpper() != item.Payer.ToUpper() || mailmark.Agent.ToUpper() != item.Agent.ToUpper())
                    {
                        // Same national ID under another triple. Example: existing N1 = "A / B /
                        // C" and candidate N1 with "A / B / D" return ScidExistsNewPop.
                        if (!string.IsNullOrEmpty(item.SupplyChainID) && !string.IsNullOrEmpty(mailmark.SupplyChainID) && item.SupplyChainID == mailmark.SupplyChainID)
                        {
                            errorMessage = "Mailmark.Ini already has a definition for \n\nNational SCID " + item.SupplyChainID + "\nOwner: " + item.Owner + ",\nPayer: " + item.Payer + ",\nProducer:" + item.Agent;
                            return ResultCode.ScidExistsNewPop;
                        }

                        if (zonal)
                        {
                            // Zonal clashes are checked only when zonal is true.
                            if (!string.IsNullOrEmpty(item.ZonalSupplyChainID) && !string.IsNullOrEmpty(mailmark.ZonalSupplyChainID) && item.ZonalSupplyChainID == mailmark.ZonalSupplyChainID)
                            {
                                errorMessage = "Mailmark.Ini already has a definition for \n\nZonal SCID " + item.ZonalSupplyChainID + "\nOwner: " + item.Owner + ",\nPayer: " + item.Payer + ",\nProducer:" + item.Agent;
                                return ResultCode.ZonalScidExistsNewPop;
                            }
                        }
                    }



                }


            }
            // The write needs all three triple parts, and each ID is written only when it is
            // non-empty. An ID that another triple already holds returns its conflict code above
            // and writes nothing; every other path returns OK, whether or not anything was written.
            if (addNew && !string.IsNullOrEmpty(mailmark.Owner) && !string.IsNullOrEmpty(mailmark.Payer) && !string.IsNullOrEmpty(mailmark.Agent))
            {
                // Uses the same section naming as AddMailmarkToIni and GetMailmarkSCIDs.
                string section = string.Format("Mailmark {0} Supply Chain IDs", carrierString);
                if (carrierString == UKMAIL || carrierString == CITIPOST || carrierString == ONEPOST)
                {
                    section = "Mailmark " + carrierString + " National Supply Chain IDs";
                }
                var value = string.Format("{0} / {1} / {2}", mailmark.Owner, mailmark.Payer, mailmark.Agent);

                if (!string.IsNullOrEmpty(mailmark.SupplyChainID))
                {

                    WriteValue(iniFilePath, section, mailmark.SupplyChainID, value);
                }
                if (!string.IsNullOrEmpty(mailmark.ZonalSupplyChainID))
                {
                    section = string.Format("Mailmark {0} Zonal Supply Chain IDs", carrierString);
                    value = string.Format("{0} / {1} / {2}", mailmark.Owner, mailmark.Payer, mailmark.Agent);
                    WriteValue(iniFilePath, section, mailmark.ZonalSupplyChainID, value);
                }


            }

            return ResultCode.OK;
        }

        /// <summary>
        /// Removes the national and zonal keys named by the candidate, whatever triple they hold.
        /// </summary>
        public static void DeleteMailmarkDefinition(string iniFilePath, string carrierString, Mailmark mailmark)
        {
            string section = string.Format("Mailmark {0} Supply Chain IDs", carrierString);
            if (carrierString == UKMAIL || carrierString == CITIPOST || carrierString == ONEPOST)
            {
                section = "Mailmark " + carrierString + " National Supply Chain IDs";
            }
            // An entry known only by its zonal ID has no national key, and a null key would delete
            // the whole national section.
            if (!string.IsNullOrEmpty(mailmark.SupplyChainID))
                DeleteSCID(iniFilePath, section, mailmark.SupplyChainID);
            // Skipped when the candidate has no zonal ID, so the zonal section is untouched.
            if (!string.IsNullOrEmpty(mailmark.ZonalSupplyChainID))
            {
                section = "Mailmark " + carrierString + " Zonal Supply Chain IDs";
                DeleteSCID(iniFilePath, section, mailmark.ZonalSupplyChainID);
            }

        }

        /// <summary>
        /// Replaces the first loaded entry that shares the candidate's triple, its national ID, or,
        /// when zonal is set, its zonal ID. It deletes that entry's keys, writes the candidate and
        /// stops. If no entry qualifies, nothing is written.
        /// </summary>
        public static void OverwriteScidDefinition(string iniFilePath, string carrierString, Mailmark mailmark, bool zonal)
        {
            var mailmarks = GetMailmarkSCIDs(iniFilePath, carrierString);
            bool overwrite = false;
            foreach (Mailmark item in mailmarks)
            {
                if (!string.IsNullOrEmpty(mailmark.Owner) && !string.IsNullOrEmpty(mailmark.Payer) && !string.IsNullOrEmpty(mailmark.Agent))
                {
                    if (mailmark.Owner.ToUpper() == item.Owner.ToUpper() && mailmark.Payer.ToUpper() == item.Payer.ToUpper() && mailmark.Agent.ToUpper() == item.Agent.ToUpper())
                    {
                        overwrite = true;
                    }

                }
                // Example: existing N1 = "A / B / C" and candidate N1 with "A / B / D": N1 is
                // deleted and rewritten as "A / B / D".
                if (!string.IsNullOrEmpty(item.SupplyChainID) && !string.IsNullOrEmpty(mailmark.SupplyChainID) && !string.IsNullOrEmpty(mailmark.Owner) && !string.IsNullOrEmpty(mailmark.Payer) && !string.IsNullOrEmpty(mailmark.Agent) && item.SupplyChainID == mailmark.SupplyChainID)
                {
                    if (mailmark.Owner.ToUpper() != item.Owner.ToUpper() || mailmark.Payer.ToUpper() != item.Payer.ToUpper() || mailmark.Agent.ToUpper() != item.Agent.ToUpper())
                    {
                        overwrite = true;
                    }

                }

                if (zonal)
                {
                    if (!string.IsNullOrEmpty(item.ZonalSupplyChainID) && !string.IsNullOrEmpty(mailmark.ZonalSupplyChainID) && item.ZonalSupplyChainID == mailmark.ZonalSupplyChainID && !string.IsNullOrEmpty(mailmark.Owner) && !string.IsNullOrEmpty(mailmark.Payer) && !string.IsNullOrEmpty(mailmark.Agent))
                    {
                        if (mailmark.Owner.ToUpper() != item.Owner.ToUpper() || mailmark.Payer.ToUpper() != item.Payer.ToUpper() || mailmark.Agent.ToUpper() != item.Agent.ToUpper())
                        {
                            overwrite = true;
                        }

                    }
                }

                // The old keys go first, so when the IDs differ the old definition does not stay
                // beside the new one.
                if (overwrite)
                {
                    string section = string.Format("Mailmark {0} Supply Chain IDs", carrierString);
                    if (carrierString == UKMAIL || carrierString == CITIPOST || carrierString == ONEPOST)
                    {
                        section = "Mailmark " + carrierString + " National Supply Chain IDs";
                    }
                    if (!string.IsNullOrEmpty(item.SupplyChainID))
                        DeleteSCID(iniFilePath, section, item.SupplyChainID);
                    if (!string.IsNullOrEmpty(item.ZonalSupplyChainID))
                    {

                        section = "Mailmark " + carrierString + " Zonal Supply Chain IDs";
                        DeleteSCID(iniFilePath, section, item.ZonalSupplyChainID);
                    }
                    AddMailmarkToIni(iniFilePath, carrierString, mailmark);
                    return;
                }

            }
        }

        /// <summary>
        /// Moves entries from the older plain Citipost and UK Mail sections into their National
        /// sections, then deletes each old section. Only these two carriers are handled.
        /// </summary>
        public static void UpdateIniForZonal(string mailmarkIniFilePath)
        {
            #region UpdateCitipost
            string mmkey = "Mailmark Citipost Supply Chain IDs";

            List<string> keyList = GetKeyNames(mmkey, mailmarkIniFilePath);

            foreach (string key in keyList)
            {
                string value = ReadValue(mailmarkIniFilePath, mmkey, key);
                Mailmark mailmark = GetMailmarkFromKey(key, value);
                DeleteSCID(mailmarkIniFilePath, mmkey, mailmark.ZonalSupplyChainID);
                AddMailmarkToIni(mailmarkIniFilePath, CITIPOST, mailmark);


            }
            // A null key and value delete the whole old section. This runs after the loop so the
            // old keys stay readable while they are copied.
            WritePrivateProfileString(mmkey, null, null, mailmarkIniFilePath);
            #endregion Citipost


            #region UKMail
            // The same move for UK Mail. AddMailmarkToIni writes only the national key, since the
            // parsed ZonalSupplyChainID is "".
            mmkey = "Mailmark UK Mail Supply Chain IDs";
            keyList = GetKeyNames(mmkey, mailmarkIniFilePath);
            foreach (string key in keyList)
            {
                string value = ReadValue(mailmarkIniFilePath, mmkey, key);
                Mailmark mailmark = GetMailmarkFromKey(key, value);
                DeleteSCID(mailmarkIniFilePath, mmkey, mailmark.ZonalSupplyChainID);
                AddMailmarkToIni(mailmarkIniFilePath, UKMAIL, mailmark);


            }
            WritePrivateProfileString(mmkey, null, null, mailmarkIniFilePath);
            #endregion UKMail
        }

    }
}
