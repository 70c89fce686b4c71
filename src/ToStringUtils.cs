/*
 * Turns the dictionaries and string lists exchanged with the UCI client into text for log
 * messages. The list and property methods build one bracketed, comma-separated line. The four
 * table methods each write a dashed rule, a padded header, one padded row per entry and a closing
 * rule, and every line ends in Environment.NewLine. The property printers read keys through
 * ValueOf, so absent keys print empty, while the table and redirect printers index the
 * dictionaries directly. The class holds no fields, so its methods share no state and need no call
 * order.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace de.cyteren.integration.uci.net.v21.remoting.commons
{
    /// <summary>
    /// Builds readable text for logs; the lists and redirect settings are read by indexer, so a
    /// dictionary missing one of their keys throws KeyNotFoundException.
    /// </summary>
    public static class ToStringUtils
    {
        /// <summary>
        /// A call or fax update may lack a key; its value shows as empty, like a null value.
        /// </summary>
        private static object ValueOf(IDictionary<string, object> properties, string key)
        {
            object value;
            // The bool result is ignored: on a missing key TryGetValue leaves value null, and
            // StringBuilder.Append(object) writes nothing for null, which is how an absent key
            // prints empty.
            properties.TryGetValue(key, out value);
            return value;
        }
        public static string ListToString(IList<string> list)
        {
            StringBuilder stringBuilder = new StringBuilder("[");
            // The separator goes only between items, so three items get two ", " and an empty list
            // yields just "[]". A null item appends nothing, so a list of "a" and null prints "[a,
            // ]".
            for (int i = 0; i < list.Count; i++)
            {
                stringBuilder.Append(list[i]);
                if (i < list.Count - 1) stringBuilder.Append(", ");
            }
            stringBuilder.Append("]");
            return stringBuilder.ToString();
        }
        /// <summary>
        /// Thin alias over ListToString, so call-id log text reads like any other string list;
        /// PhoneIdsToString below does the same for phone ids.
        /// </summary>
        public static string CallIdsToString(IList<string> callIds)
        {
            return ListToString(callIds);
        }
        public static string PhoneIdsToString(IList<string> phoneIds)
        {
            return ListToString(phoneIds);
        }
        public static string CallListToString(IList<IDictionary<string, object>> callList)
        {
            StringBuilder stringBuilder = new StringBuilder();
            // The dashes are sized so each '+' sits under a '|' of the rows: 20 covers the 19-wide
            // first column plus a space, then 11 = 9 + 2 spaces, 18 = 16 + 2, 18 = 16 + 2, and 9
            // for the space and the 8-wide last column.
            stringBuilder.Append("--------------------+-----------+------------------+------------------+---------");
            stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append(string.Format("{0,-19} | {1,-9} | {2,-16} | {3,-16} | {4,-8}", "startTime", "direction", "callerNumber", "calledNumber", "duration"));
            stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append("--------------------+-----------+------------------+------------------+---------");
            stringBuilder.Append(Environment.NewLine);
            foreach (IDictionary<string, object> call in callList)
            {
                // Negative alignment pads on the right and never truncates, so a longer value
                // pushes later columns out of line. The :s specifier gives a DateTime in the
                // 19-character yyyy-MM-ddTHH:mm:ss form, which exactly fills the first column.
                // Duration is padded to 4 and followed by " sec", filling the 8-wide header
                // column, so 42 becomes "42   sec".
                stringBuilder.Append(string.Format("{0,-19:s} | {1,-9} | {2,-16} | {3,-16} | {4,-4} sec", call["startTime"], call["direction"], call["callerNumber"], call["calledNumber"], call["duration"]));
                stringBuilder.Append(Environment.NewLine);
            }
            stringBuilder.Append("--------------------+-----------+------------------+------------------+---------");
            stringBuilder.Append(Environment.NewLine);
            return stringBuilder.ToString();
        }
        public static string FaxListToString(IList<IDictionary<string, object>> faxList)
        {
            StringBuilder stringBuilder = new StringBuilder();
            // Same layout as the call table, but the folder column is 8 wide, so its rule segment
            // has 10 dashes, and the last segment has 10 for the space and the 9-wide isPartial
            // column.
            stringBuilder.Append("--------------------+----------+------------------+------------------+----------");
            stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append(string.Format("{0,-19} | {1,-8} | {2,-16} | {3,-16} | {4,-9}", "receptionTime", "folder", "callerNumber", "calledNumber", "isPartial"));
            stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append("--------------------+----------+------------------+------------------+----------");
            stringBuilder.Append(Environment.NewLine);
            foreach (IDictionary<string, object> fax in faxList)
            {
                // receptionTime uses the same :s date format. isPartial prints as its ToString
                // text, for a bool "True" or "False", padded to 9.
                stringBuilder.Append(string.Format("{0,-19:s} | {1,-8} | {2,-16} | {3,-16} | {4,-9}", fax["receptionTime"], fax["folder"], fax["callerNumber"], fax["calledNumber"], fax["isPartial"]));
                stringBuilder.Append(Environment.NewLine);
            }
            stringBuilder.Append("--------------------+----------+------------------+------------------+----------");
            stringBuilder.Append(Environment.NewLine);
            return stringBuilder.ToString();
        }
        /// <summary>
        /// An empty dictionary prints "[]"; in any other dictionary a missing key of the seven read
        /// below shows as empty.
        /// </summary>
        public static string CallPropertiesToString(IDictionary<string, object> callProperties)
        {
            StringBuilder stringBuilder = new StringBuilder();
            if (callProperties.Count == 0)
            {
                stringBuilder.Append("[]");
            }
            else
            {
                // Keys are read in a fixed order and relabelled, with id shown as callId and state
                // as callState. A dictionary holding only id="c1" prints "[callId=c1, callState=,
                // timestamp=, callerNumber=, callerName=, calledNumber=, calledName=]".
                stringBuilder.Append("[callId=").Append(ValueOf(callProperties, "id")).Append(", callState=").Append(ValueOf(callProperties, "state")).Append(", timestamp=").Append(ValueOf(callProperties, "timestamp")).Append(", callerNumber=").Append(ValueOf(callProperties, "callerNumber")).Append(", callerName=").Append(ValueOf(callProperties, "callerName")).Append(", calledNumber=").Append(ValueOf(callProperties, "calledNumber")).Append(", calledName=").Append(ValueOf(callProperties, "calledName")).Append("]");
            }
            return stringBuilder.ToString();
        }
        /// <summary>
        /// Same rule as for calls: empty gives "[]", otherwise a missing id, state or timestamp shows
        /// as empty.
        /// </summary>
        public static string FaxPropertiesToString(IDictionary<string, object> faxProperties)
        {
            StringBuilder stringBuilder = new StringBuilder();
            if (faxProperties.Count == 0)
            {
                stringBuilder.Append("[]");
            }
            else
            {
                // Only id, state and timestamp are printed, as faxId, faxState and timestamp; any
                // other entries are left out.
                stringBuilder.Append("[faxId=").Append(ValueOf(faxProperties, "id")).Append(", faxState=").Append(ValueOf(faxProperties, "state")).Append(", timestamp=").Append(ValueOf(faxProperties, "timestamp")).Append("]");
            }
            return stringBuilder.ToString();
        }
        /// <summary>
        /// Prints only each mailbox's name entry, separated as in ListToString, so mailboxes named
        /// m1 and m2 give "[m1, m2]".
        /// </summary>
        public static string MailboxesToString(IList<IDictionary<string, object>> mailboxes)
        {
            StringBuilder stringBuilder = new StringBuilder("[");
            for (int i = 0; i < mailboxes.Count; i++)
            {
                stringBuilder.Append(mailboxes[i]["name"]);
                if (i < mailboxes.Count - 1) stringBuilder.Append(", ");
            }
            stringBuilder.Append("]");
            return stringBuilder.ToString();
        }
        public static string RedirectSettingsToString(IList<IDictionary<string, object>> redirectSettings)
        {
            StringBuilder stringBuilder = new StringBuilder();
            // The rule segments are 8, 18, 13, 17, 9 and 10 dashes, each the column width plus its
            // surrounding spaces, so the '+' marks line up with the row separators.
            stringBuilder.Append("--------+------------------+-------------+-----------------+---------+----------");
            stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append(string.Format("{0,-7} | {1,-16} | {2,-11} | {3,-15} | {4,-7} | {5,-9}", "type", "calledNumber", "dest.Type", "destination", "timeout", "isEnabled"));
            stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append("--------+------------------+-------------+-----------------+---------+----------");
            stringBuilder.Append(Environment.NewLine);
            foreach (IDictionary<string, object> redirectSetting in redirectSettings)
            {
                // Timeout is padded to 3 and followed by " sec", filling the 7-wide header column,
                // so 20 becomes "20  sec". The header label dest.Type stands over the
                // destinationType key.
                stringBuilder.Append(string.Format("{0,-7} | {1,-16} | {2,-11} | {3,-15} | {4,-3} sec | {5,-9}", redirectSetting["type"], redirectSetting["calledNumber"], redirectSetting["destinationType"], redirectSetting["destination"], redirectSetting["timeout"], redirectSetting["isEnabled"]));
                stringBuilder.Append(Environment.NewLine);
            }
            stringBuilder.Append("--------+------------------+-------------+-----------------+---------+----------");
            stringBuilder.Append(Environment.NewLine);
            return stringBuilder.ToString();
        }
        public static string VoicemailListToString(IList<IDictionary<string, object>> voicemailList)
        {
            StringBuilder stringBuilder = new StringBuilder();
            // The mailboxName column is 17 wide, one more than the number columns, so its rule
            // segment has 19 dashes.
            stringBuilder.Append("--------------------+----------+------------------+-------------------+---------");
            stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append(string.Format("{0,-19} | {1,-8} | {2,-16} | {3,-17} | {4,-8}", "startTime", "folder", "callerNumber", "mailboxName", "duration"));
            stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append("--------------------+----------+------------------+-------------------+---------");
            stringBuilder.Append(Environment.NewLine);
            foreach (IDictionary<string, object> voicemail in voicemailList)
            {
                stringBuilder.Append(string.Format("{0,-19:s} | {1,-8} | {2,-16} | {3,-17} | {4,-4} sec", voicemail["startTime"], voicemail["folder"], voicemail["callerNumber"], voicemail["mailboxName"], voicemail["duration"]));
                stringBuilder.Append(Environment.NewLine);
            }
            stringBuilder.Append("--------------------+----------+------------------+-------------------+---------");
            stringBuilder.Append(Environment.NewLine);
            return stringBuilder.ToString();
        }
        public static string RedirectSettingToString(IDictionary<string, object> redirectSetting)
        {
            // Prints one setting as a single bracketed line with the same six keys as a
            // RedirectSettingsToString row, in the same order and under their key names. Nothing
            // is padded, so values of any length print in full.
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("[");
            stringBuilder.Append("type").Append("=");
            stringBuilder.Append(redirectSetting["type"]).Append(", ");
            stringBuilder.Append("calledNumber").Append("=");
            stringBuilder.Append(redirectSetting["calledNumber"]).Append(", ");
            stringBuilder.Append("destinationType").Append("=");
            stringBuilder.Append(redirectSetting["destinationType"]).Append(", ");
            stringBuilder.Append("destination").Append("=");
            stringBuilder.Append(redirectSetting["destination"]).Append(", ");
            stringBuilder.Append("timeout").Append("=");
            stringBuilder.Append(redirectSetting["timeout"]).Append(", ");
            stringBuilder.Append("isEnabled").Append("=");
            stringBuilder.Append(redirectSetting["isEnabled"]).Append("]");
            return stringBuilder.ToString();
        }
    }
}
