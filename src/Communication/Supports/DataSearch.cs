/*
 * Filters a list by a public property of T, named as a string and read through reflection. An int
 * must match exactly, a string matches as a case-insensitive substring, and a DateTime matches on
 * the same calendar day. Search picks the helper from the property's type, and each helper returns
 * a new list that keeps the original order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;


namespace Communication.Supports
{
    public class DataSearch<T>
    {
        /// <summary>
        /// A null list gives null, and null data returns the original list unfiltered. A data value
        /// whose runtime type differs from the property type, such as a long for an int property,
        /// gives null. Any other property type throws, and an unknown field name leaves fieldInfo
        /// null, so the type check throws NullReferenceException.
        /// </summary>
        public IList<T> Search(IList<T> list, string field, object data)
        {
            if (list == null) return null;
            if (data == null)return list;

            PropertyInfo fieldInfo = typeof(T).GetProperty(field);
            if(fieldInfo.PropertyType != data.GetType())
            {
                return null;
            }

            if (fieldInfo.PropertyType == typeof(int))
            {
                return SearchInt(fieldInfo, list, (int)data);
            }
            else if (fieldInfo.PropertyType == typeof(string))
            {
                return SearchString(fieldInfo, list, (string)data);
            }
            else if (fieldInfo.PropertyType == typeof(DateTime))
            {
                return SearchDateTime(fieldInfo, list, (DateTime)data);
            }
            throw new Exception("Not support");
        }
        private IList<T> SearchInt(PropertyInfo fieldInfo, IList<T> list, int data)
        {
            IList<T> ret = new List<T>();
            for(int i = 0; i < list.Count; i++)
            {
                if((int)fieldInfo.GetValue(list[i], null) == data)
                {
                    ret.Add(list[i]);
                }
            }
            return ret;
        }
        private IList<T> SearchString(PropertyInfo fieldInfo, IList<T>list ,string data)
        {
            IList<T> ret = new List<T>();
            for(int i = 0; i < list.Count; i++)
            {
                // A null property value is passed through, and CheckString treats it as no match.
                if(CheckString(data, (string)fieldInfo.GetValue(list[i], null)))
                {
                    ret.Add(list[i]);
                }
            }
            return ret;
        }
        private IList<T> SearchDateTime(PropertyInfo fieldInfo, IList<T> list, DateTime data)
        {
            IList<T> ret = new List<T>();
            for (int i = 0; i < list.Count; i++)
            {
                // Compares only the date parts, so 08:00 and 23:59 on the same day match.
                if (data.Date == ((DateTime)fieldInfo.GetValue(list[i], null)).Date)
                {
                    ret.Add(list[i]);
                }
            }
            return ret;
        }
        /// <summary>
        /// Case-insensitive substring test that slides a window of str1's length along str2: for
        /// "na" in "Banana" it tests "BA", "AN" and "NA" and matches at i = 2. A null str2 gives
        /// false, an empty str1 matches any non-null str2, and a str1 longer than str2 never enters
        /// the loop.
        /// </summary>
        public bool CheckString(string str1, string str2)
        {
            if (str2 == null) return false;
            int i = 0;
            string test;
            while (i <= str2.Length - str1.Length)
            {
                test = str2.Substring(i, str1.Length).ToUpper();
                str1 = str1.ToUpper();
                if (str1 == test)
                {                    
                    return true;
                }
                i++;
            }
            return false;
        }

    }
}
