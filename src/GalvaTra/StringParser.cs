/*
 * Converts Unity value types to and from comma-separated text and parses whitespace-separated
 * integer lists. The typed ToString overloads and the Parse methods use the same field order, with
 * Color written and read as a,r,g,b, so text written by one reads back through the other.
 * ParseObject and ToString(object) dispatch on a Type to these helpers, fall back to Convert for
 * other types, and treat enums as their integer value.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Text;

namespace GalvaTra
{
    public class StringParser
    {
        /// <summary>
        /// Returns the UTF-16 char count of str, the same as str.Length; a character stored as a
        /// surrogate pair counts as two.
        /// </summary>
        public static int WordCount(string str)
        {
            StringBuilder sb = new StringBuilder(str);
            return sb.Length;
        }

        // 限制应用
        public static string LimitWordCount(string str, int limit)
        {
            StringBuilder sb = new StringBuilder(str);
            if (sb.Length > limit)
                return sb.ToString(0, limit);
            return str;
        }

        #region ToString

        public static string ToString(Vector3 vector)
        {
            return vector.x + "," + vector.y + "," + vector.z;
        }
        public static string ToString(Quaternion vector)
        {
            return vector.x + "," + vector.y + "," + vector.z + "," + vector.w;
        }
        public static string ToString(Vector4 vector)
        {
            return vector.x + "," + vector.y + "," + vector.z + "," + vector.w;
        }
        public static string ToString(Vector2 vector)
        {
            return vector.x + "," + vector.y;
        }
        public static string ToString(Color color)
        {
            // Alpha comes first, matching the a,r,g,b order that ParseColor reads.
            return color.a + "," + color.r.ToString() + "," + color.g.ToString() + "," + color.b.ToString();
        }

        #endregion

        /// <summary>
        /// Reads four comma-separated floats as a,r,g,b, so "1,0.5,0,0" gives opaque half-strength
        /// red; fewer than four fields give Color.black and any extra fields are ignored.
        /// </summary>
        public static Color ParseColor(string inFile)
        {
            if (inFile == null)
            {
            }
            String[] param = inFile.Split(new char[] { ',' });
            if (param == null || param.Length < 4)
            {
                return Color.black;
            }
            return new Color()
            {
                a = float.Parse(param[0]),
                r = float.Parse(param[1]),
                g = float.Parse(param[2]),
                b = float.Parse(param[3])
            };
        }
        /// <summary>
        /// Same layout as ParseColor, but each field is divided by 255, so "255,255,0,0" becomes
        /// alpha 1, red 1, green 0, blue 0.
        /// </summary>
        public static Color ParseByteColor(string inFile)
        {
            if (inFile == null)
            {
            }
            String[] param = inFile.Split(new char[] { ',' });
            if (param == null || param.Length < 4)
            {
                return Color.black;
            }
            return new Color()
            {
                a = float.Parse(param[0]) / 255f,
                r = float.Parse(param[1]) / 255f,
                g = float.Parse(param[2]) / 255f,
                b = float.Parse(param[3]) / 255f
            };
        }
        /// <summary>
        /// Splits on a single separator char and skips fields that are blank after trimming, so "1
        /// 2 3" yields [1,2,3] despite the empty field between the two spaces; a non-integer field
        /// makes int.Parse throw.
        /// </summary>
        public static List<int> ParseIntArray(string inFile, char spliter = ' ')
        {
            List<int> ret = new List<int>();
            String[] array = inFile.Split(new char[] { spliter });
            for (int i = 0; i < array.Length; i++)
            {
                if (array[i].Trim() == string.Empty)
                {
                    continue;
                }
                ret.Add(int.Parse(array[i]));
            }
            return ret;
        }
        /// <summary>
        /// Flattens space-separated rows into one list, reading the lines from last to first but
        /// each line left to right, so "1 2\n3 4" gives [3,4,1,2]; blank lines and repeated spaces
        /// are skipped, and Trim drops a trailing '\r'.
        /// </summary>
        public static List<int> ParseIntMatrix(string inFile)
        {
            List<int> ret = new List<int>();
            String[] array = inFile.Split(new char[] { '\n' });
            for (int i = array.Length - 1; i >= 0; i--)
            {
                string arrayInstance = array[i].Trim();
                if (arrayInstance != string.Empty)
                {
                    String[] row = arrayInstance.Split(new char[] { ' ' });
                    for (int j = 0; j < row.Length; j++)
                    {
                        arrayInstance = row[j].Trim();
                        if (arrayInstance != string.Empty)
                        {
                            ret.Add(int.Parse(row[j]));
                        }
                    }
                }
            }
            return ret;
        }

        public static Vector3 ParseVector3(string vecString)
        {
            string[] strs = vecString.Split(',');
            // Exactly three fields are required: "1,2" and "1,2,3,4" both give Vector3.zero rather
            // than throwing.
            if (strs.Length == 3)
            {
                return new Vector3()
                {
                    x = float.Parse(strs[0]),
                    y = float.Parse(strs[1]),
                    z = float.Parse(strs[2])
                };
            }
            return Vector3.zero;
        }
        public static Vector2 ParseVector2(string inFile)
        {
            if (inFile == null)
            {
            }
            // There is no field-count check here: extra fields are ignored, and fewer than two
            // make the index throw IndexOutOfRangeException.
            String[] param = inFile.Split(new char[] { ',' });
            return new Vector2()
            {
                x = float.Parse(param[0]),
                y = float.Parse(param[1])
            };
        }
        public static Rect ParseRect(string inFile)
        {
            if (inFile == null)
            {
            }
            String[] param = inFile.Split(new char[] { ',' });
            // Setting xMin on the default Rect moves x and changes width to keep xMax, and the
            // later width assignment overwrites that width; "10,20,100,50" ends as x 10, y 20,
            // width 100, height 50.
            return new Rect()
            {
                xMin = float.Parse(param[0]),
                yMin = float.Parse(param[1]),
                width = float.Parse(param[2]),
                height = float.Parse(param[3])
            };
        }
        public static Vector4 ParseVector4(string inFile)
        {
            string[] strs = inFile.Split(',');
            if (strs.Length == 4)
            {
                Vector4 v;
                v.x = float.Parse(strs[0]);
                v.y = float.Parse(strs[1]);
                v.z = float.Parse(strs[2]);
                v.w = float.Parse(strs[3]);
                return v;
            }
            return Vector4.zero;
        }
        public static Quaternion ParseQuaternion(string inFile)
        {
            string[] strs = inFile.Split(',');
            if (strs.Length == 4)
            {
                return new Quaternion()
                {
                    x = float.Parse(strs[0]),
                    y = float.Parse(strs[1]),
                    z = float.Parse(strs[2]),
                    w = float.Parse(strs[3]),
                };
            }
            // A new Quaternion() has all four components at zero, which is not
            // Quaternion.identity.
            return new Quaternion();
        }

        #region ParseValue

        public static T ParseObject<T>(string obj)
        {
            // The boxed result is cast to T, so T must be the type ParseObject actually returns
            // for typeof(T).
            return (T)ParseObject(obj, typeof(T));
        }
        public static object ParseObject(string obj, Type type)
        {
            if (type == typeof(float))
            {
                return Convert.ToSingle(obj);
            }
            else if (type == typeof(uint))
            {
                return Convert.ToUInt32(obj);
            }
            else if (type == typeof(int))
            {
                return Convert.ToInt32(obj);
            }
            else if (type == typeof(string))
            {
                return Convert.ToString(obj);
            }
            else if (type == typeof(Vector2))
            {
                return ParseVector2(obj);
            }
            else if (type == typeof(Vector3))
            {
                return ParseVector3(obj);
            }
            else if (type == typeof(Quaternion))
            {
                // Four fields are read as raw x,y,z,w. Any other count goes through ParseVector3
                // as Euler angles in degrees, so "0,90,0" is a 90-degree turn about Y, and a count
                // other than three gives Euler(0,0,0), the identity rotation.
                string[] strs = obj.Split(',');
                if (strs.Length == 4)
                {
                    return ParseQuaternion(obj);
                }
                else
                {
                    return Quaternion.Euler(ParseVector3(obj));
                }
            }
            else if (type == typeof(Color))
            {
                return ParseColor(obj);
            }
            else if (type == typeof(Rect))
            {
                return ParseRect(obj);
            }
            else if (type.IsEnum)
            {
                // Enums come back as a boxed int, which is also the form ToString(object) writes,
                // so an enum round-trips as its integer value.
                return Convert.ToInt32(obj);
            }
            // Types not matched above, such as double or bool, are converted from the string by
            // Convert.ChangeType.
            return Convert.ChangeType(obj, type);
        }
        public static string ToString(object obj)
        {
            // A null obj throws NullReferenceException. Vector4 is not matched and falls through
            // to obj.ToString().
            Type type = obj.GetType();
            if (type == typeof(Vector3))
            {
                return ToString((Vector3)obj);
            }
            else if (type == typeof(Vector2))
            {
                return ToString((Vector2)obj);
            }
            else if (type == typeof(Quaternion))
            {
                return ToString((Quaternion)obj);
            }
            else if (type == typeof(Color))
            {
                return ToString((Color)obj);
            }
            else if (type == typeof(Rect))
            {
                Rect rect = (Rect)obj;
                // Written as xMin,yMin,width,height, the order ParseRect reads back.
                return rect.xMin + "," + rect.yMin + "," + rect.width + "," + rect.height;
            }
            else if (type.IsEnum)
            {
                return Convert.ToString(Convert.ToInt32(obj));
            }
            else
            {
                return obj.ToString();
            }
        }

        #endregion

    }
}
