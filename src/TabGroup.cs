/*
 * Holds the registered tabs and keeps at most one of them on: SelectTab turns a tab on and,
 * through NotifyTabOn, turns every other registered tab off, while UnSelectTab clears only the
 * given tab, which can leave none on.
 */
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    // Like a toggle group: at most one of its tabs is on.
    public class TabGroup : UIBehaviour
    {
        private List<Tab> m_Tabs = new List<Tab>();

        public void RegisterTab(Tab tab)
        {
            // A tab registered twice is still listed once.
            if (!m_Tabs.Contains(tab))
                m_Tabs.Add(tab);
        }

        public void UnregisterTab(Tab tab)
        {
            m_Tabs.Remove(tab);
        }

        // A tab went on: the others go off.
        public void NotifyTabOn(Tab tab)
        {
            foreach (Tab t in m_Tabs)
            {
                if (t != tab)
                    t.isOn = false;
            }
        }

        public void SelectTab(Tab tab)
        {
            tab.isOn = true;
            NotifyTabOn(tab);
        }

        public void UnSelectTab(Tab tab)
        {
            tab.isOn = false;
        }

        public bool AnyTabsOn()
        {
            return m_Tabs.Exists(t => t.isOn);
        }

        /// <summary>
        /// Tabs are only forgotten here; their isOn stays as it was.
        /// </summary>
        public void Clear()
        {
            m_Tabs.Clear();
        }
    }
}
