/*
 * Converts between a dictionary of string pairs and a flat "key=value;key=value;" text form.
 * PairsToString writes each entry in that shape. PairsFromString reads it back one character at a
 * time, switching between collecting a key and collecting a value at each '=' and ';'. A round
 * trip gives back the same pairs only when keys hold no '=' and values hold no ';'.
 */
using System.Collections.Generic;


namespace Rennotia.Laser.Framework.SgmcSDK
{
    public static class PairsHelper
    {
        /// <summary>
        /// Key collects characters up to '=', and Value collects characters up to ';'.
        /// </summary>
        private enum ParserStatus
        { 
            Key,Value,End
        }
        /// <summary>
        /// Entries come out in the dictionary's enumeration order, each followed by ';', so {a:1,
        /// b:2} gives "a=1;b=2;" and an empty dictionary gives "".
        /// </summary>
        public static string PairsToString(Dictionary<string, string> pairs)
        {
            string re = "";
            foreach (var item in pairs)
            {
                string temp = string.Format("{0}={1};", item.Key, item.Value);
                re += temp;
            }
            return re;
        }
        /// <summary>
        /// A null or empty msg returns an empty dictionary. Trailing text with no closing ';' is
        /// dropped, so "a=1;b=2" yields only a=1. A repeated key makes Dictionary.Add throw
        /// ArgumentException.
        /// </summary>
        public static Dictionary<string,string> PairsFromString(string msg)
        {
            Dictionary<string,string> dic = new Dictionary<string,string>();
            if(!string.IsNullOrEmpty(msg))
            {
                ParserStatus status = ParserStatus.Key;
                string key = "";
                string value = "";
                string temp = "";
                for (int i = 0; i < msg.Length; i++)
                {
                    
                    switch (status)
                    {
                        case ParserStatus.Key:
                            {
                                if (msg[i] != '=')
                                {
                                    temp += msg[i].ToString();
                                }
                                else
                                {
                                    // Only the first '=' ends the key, because any later '='
                                    // before the ';' is read in Value state and kept in the value.
                                    key = temp;
                                    temp = "";
                                    status = ParserStatus.Value;
                                }
                                
                                break;
                            }
                        case ParserStatus.Value:
                            {
                                if (msg[i] != ';')
                                {
                                    temp += msg[i].ToString();
                                }
                                else
                                {
                                    value = temp;
                                    temp = "";
                                    status = ParserStatus.Key;
                                    // A pair is stored only when its ';' is reached.
                                    dic.Add(key, value);
                                }
                                break;
                            }
                        case ParserStatus.End:
                            {
                                break;
                            }
                        default:
                            break;
                    }
                    
                }
            }

            return dic;
        }
    }
}
