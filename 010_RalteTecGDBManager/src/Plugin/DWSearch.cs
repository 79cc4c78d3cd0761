/*
 * Dock window hosting the search panel, docked at the bottom by default and not created at
 * startup. OnCreate builds the SearchDatas control that ChildHWND exposes, seeds its history list
 * from the SearchTextList app setting, and hooks application closing. The closing handler writes
 * the list back to the same setting as one '|'-separated string, so the history carries over
 * between runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Configuration;

using RalteTec.PluginEngine;
using RalteTec.GDBManager.Plugin.Properties;

namespace RalteTec.GDBManager.Plugin
{
    class DWSearch : IDockWindow
    {
        #region  IDockWindow 属性

        public Bitmap Bitmap
        {
            get
            {
                return RalteTec.Desktop.Resources.Png_Search_16;
            }
        }

        public string Caption
        {
            get
            {
                return Resources.String_Search;
            }
        }

        public Control ChildHWND
        {
            get
            {
                return search;
            }
        }

        public DockingStyle DefaultDock
        {
            get
            {
                return DockingStyle.DS_Bottom;
            }
        }

        public bool InitCreate
        {
            get
            {
                return false;
            }
        }

        public string Name
        {
            get
            {
                return ToString();
            }
        }

        public void OnActive(bool isActive)
        {
        }

        public void OnCreate(IApplication hook)
        {
            IApplication app = hook;
            // The control is created here rather than in a constructor, so ChildHWND and Search
            // return null until OnCreate has run.
            search = new SearchDatas(app);

            string text = ConfigurationManager.AppSettings["SearchTextList"];
            if (!string.IsNullOrEmpty(text))
            {
                // For example "abc|def" yields two entries; a missing or empty setting leaves the
                // control's own list as it was.
                string[] array = text.Split('|');
                if (array.Length > 0)
                {
                    List<string> searchTextList = new List<string>();
                    searchTextList.AddRange(array);
                    search.SearchTextList = searchTextList;
                }
            }


            app.ApplicationClosingEvent += new ApplicationClosingHandler(app_ApplicationClosingEvent);
        }

        public void OnDestroy()
        {
        }

        #endregion


        private SearchDatas search;

        internal SearchDatas Search
        {
            get { return search; }
        }

        void app_ApplicationClosingEvent(ApplicationClosingEventArgs args)
        {
            // Nothing is saved if the window was never created.
            if (search != null)
            {
                List<string> searchTextList = search.SearchTextList;
                if (searchTextList.Count > 0)
                {
                    string text = "";
                    foreach (string item in searchTextList)
                    {
                        // The '|' goes only between items, so ["abc","def"] becomes "abc|def", the
                        // format OnCreate splits.
                        text += (text != "" ? "|" : "") + item;
                    }
                    GlobalFunctions.SetAppSetting("SearchTextList", text);
                }
                else
                    GlobalFunctions.SetAppSetting("SearchTextList", null);
            }
        }
    }
}
