using System;
using System.Collections;
using System.Web;

namespace LandeRia
{
    public class BetterSession : DictionaryBase
    {
        /// <summary>
        /// Property Get and Set
        /// From Appcache :)
        /// </summary>
        public object this[string key]
        {
            get
            {
                /** After user logout,
                * Session cache & and application cache are removed
                * But still Base as the local object ClassInstance
                * Still do not wanna die,
                * Just refresh from Application object while page have been reloaded
                * **/
         
                string sessionKey = HttpContext.Current.Session.SessionID + "~" + key;
                if (HttpContext.Current.Cache[sessionKey] != null)
                {
                    return HttpContext.Current.Cache[sessionKey];
                }
                else if (HttpContext.Current.Application[sessionKey] != null)
                {
                    HttpContext.Current.Cache[sessionKey] =
                        HttpContext.Current.Application[sessionKey];
                    Add(sessionKey,
                        HttpContext.Current.Cache[sessionKey]);
                    return HttpContext.Current.Application[sessionKey];
                }
                else
                {
                    return null;
                }
            }
            set
            {
                /** Application objects can be retrived outside of the scope of 
                /* only that object can be refreshed by session
                /* * */
                string sessionKey = HttpContext.Current.Session.SessionID + "~" + key;
                HttpContext.Current.Cache[sessionKey] = value;
                HttpContext.Current.Application[sessionKey] = value;
                Add(sessionKey, value);
            }
        }

        /// <summary>
        /// ClearSession
        /// </summary>
        public void ClearSession()
        {
            string Id = HttpContext.Current.Session.SessionID;
            var myCol = new ArrayList(Keys);
            for (int i = 0; i < myCol.Count; i++)
            {
                if (myCol[i].ToString().IndexOf(Id + "~") == 0) HttpContext.Current.Cache.Remove(myCol[i].ToString());
            }
        }

        /// <summary>
        /// Add Operation For More control
        /// </summary>
        /// <param name="key"></param>
        /// <param name="oValue"></param>
        protected void Add(string key, object oValue)
        {
            Dictionary[key] = oValue;
        }

        protected bool Contains(string key)
        {
            return Dictionary.Contains(key);
        }

        protected ICollection Keys
        {
            get { return Dictionary.Keys; }
        }
    }
}
