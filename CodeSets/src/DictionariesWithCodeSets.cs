/*
 * Looks up a code's description in a Codeset. When the exact key misses, it retries once with
 * every dot removed, and otherwise returns the key or an empty string. The
 * LoadDictionaryWithMenuItem methods build a Codeset and, when a menu list is supplied, add an
 * entry whose click runs the given callback. The Codeset is returned either way.
 */
namespace CodeSets
{
	#region references
	using System;
	using System.Collections.Generic;
	using System.Data.SqlClient;
	using System.Windows.Forms;
	using HIPAAUtilities;
	#endregion

	public abstract class DictionariesWithCodeSets : DictionariesUtil
	{
		protected DictionariesWithCodeSets(LogUtil log, string helpPath, bool loadCodeSet = true)
			: base(log, helpPath, loadCodeSet)
		{
		}

		/// <summary>
		/// With a null dict both lookups are skipped. Example: key "250.00" misses, so "25000" is
		/// tried; if that also misses, the result is "250.00", or "" when
		/// returnKeyInCaseOfUnsuccess is false.
		/// </summary>
		public static string RefLookUpInDict(string key, Codeset dict, bool returnKeyInCaseOfUnsuccess = true)
		{
			if (dict != null)
			{
				string val;
				if (dict.TryGetValue(key, out val))
				{
					return val;
				}

                if (key.Contains("."))
				    if (dict.TryGetValue(key.Replace(".", ""), out val))
				    {
				        return val;
                    }
			}
			return returnKeyInCaseOfUnsuccess ? key : "";
		}

        /// <summary>
        /// Same two-step lookup and fallback as RefLookUpInDict(key, dict).
        /// </summary>
        public static string RefLookUpInDictWithWarning(string key, Codeset dict, bool returnKeyInCaseOfUnsuccess = true)
        {
            if (dict != null)
            {
                string val;
                if (dict.TryGetValue(key, out val))
                {
                    return val;
                }

                if (key.Contains("."))
                    if (dict.TryGetValue(key.Replace(".", ""), out val))
                    {
                        return val;
                    }
            }
            return returnKeyInCaseOfUnsuccess ? key : "";
        }


       /// <summary>
       /// Both attempts pass type to TryGetValueWithWarning, so the dot-stripped retry is checked
       /// against the same type.
       /// </summary>
       public static string RefLookUpInDict(string key, string type, Codeset dict, bool returnKeyInCaseOfUnsuccess = true)
        {
            if (dict != null)
            {
                string val;

                if (dict.TryGetValueWithWarning(key, type, out val))
                {
                    return val;
                }

                if (key.Contains("."))
                    if (dict.TryGetValueWithWarning(key.Replace(".", ""), type, out val))
                    {
                        return val;
                    }

            }
            return returnKeyInCaseOfUnsuccess ? key : "";
        }

        protected Codeset LoadDictionaryWithMenuItem(string codeSetName, string menuName, Action menuClicked, bool typeFieldIsUsed)
		{
			var dict = new Codeset(codeSetName, menuName, _log, typeFieldIsUsed);
			if (this._menuItemsNames != null)
			{
				// The handler ignores sender and args, so menuClicked must capture whatever it
				// needs.
				_menuItemsNames.Add(new ToolStripMenuItem(menuName, null, (sender, args) => menuClicked()));
			}

			return dict;
		}

        /// <summary>
        /// Static counterpart that takes the menu list as a parameter instead of using
        /// _menuItemsNames.
        /// </summary>
        public static Codeset LoadDictionaryWithMenuItem(List<ToolStripMenuItem> menuItemsNames, string codeSetName, string menuName, Action menuClicked, bool typeFieldIsUsed)
        {
            var dict = new Codeset(codeSetName, menuName, _log, typeFieldIsUsed);
            if (menuItemsNames != null)
            {
                menuItemsNames.Add(new ToolStripMenuItem(menuName, null, (sender, args) => menuClicked()));
            }

            return dict;
        }
    } //	End of class declaration
} //	End of namespace declaration
