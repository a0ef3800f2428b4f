/*
 * Switches between the content panels of a tabbed window. On first init it pairs each BoxCollider
 * under the tab root with the WinItem at AllItem/<button name> under the item root, keyed by that
 * name, and wires the button's click to SwitchTo. Switching shows only the chosen panel, swaps
 * sprite names between active and inactive, and then raises onSwitchTab. ToIndex turns a tab back
 * into an enum value by its object name.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using UnityEngine;

public class UITab : WinItem
{
    public class TabItem
    {
        public UISprite icon;
        public WinItem item;
    }

	public System.Action<TabItem> onSwitchTab;

    /// <summary>
    /// Maps button name to tab; stays null until OnInit, which uses that as its run-once guard.
    /// </summary>
    Dictionary<string, TabItem> tabItems;

    public string DefaultTab;

    /// <summary>
    /// Sprite names; an empty string leaves the icons unchanged.
    /// </summary>
    public string activeIcon = "ui_common_sidelabel1";
    public string inactiveIcon = "ui_common_sidelabel0";

    /// <summary>
    /// The tab last switched to; null before the first switch or after SwitchTo(null).
    /// </summary>
    TabItem current;

    /// <summary>
    /// Unknown names are ignored. The enabled state is applied to the icon's parent object.
    /// </summary>
    public void SetTabEnabled(string index, bool enabled)
    {
        TabItem tab;
        if (tabItems.TryGetValue(index, out tab))
        {
            Utils.SetButtonEanble(tab.icon.transform.parent.gameObject, enabled);
        }
    }

    /// <summary>
    /// Lazy; the order follows the dictionary, not the scene hierarchy.
    /// </summary>
    public IEnumerable<WinItem> Items
    {
        get
        {
            foreach (TabItem data in tabItems.Values)
            {
                yield return data.item;
            }
        }
    }

    public WinItem GetItem(string index)
    {
        TabItem item;
        if (tabItems.TryGetValue(index, out item))
        {
            return item.item;
        }

        return null;
    }

	public TabItem Current
	{
		get
		{
			return current;
		}
	}

    /// <summary>
    /// Parses the tab's object name as a member of T, ignoring case: an item named "bag" with enum
    /// member Bag gives Bag. Null returns def, and an unmatched name returns def with a warning.
    /// </summary>
    public static T ToIndex<T>(TabItem item, T def)
    {
        if (item == null)
        {
            return def;
        }

        T t = def;
        try
        {
            t = (T)Enum.Parse(typeof(T), item.item.name, true);
        }
        catch (Exception)
        {
            Logger.LogWarning(string.Format("invalid tab item[{0}] value:{1}!", typeof(T), item.item.name));
        }
        return t;
    }

    public Transform tabRoot { get; set; }

    public Transform tabItemRoot { get; set; }


    protected override void OnInit()
    {
        if (tabItems != null)
        {
            return;
        }

        tabItems = new Dictionary<string, TabItem>();

        // Falls back to a child named Tab when not set before init; tabItemRoot falls back to this
        // transform the same way.
        if (!tabRoot)
        {
            tabRoot = transform.FindChild("Tab");
        }

        // Every BoxCollider under the tab root counts as a tab button.
        var tabBtns = tabRoot.GetComponentsInChildren<BoxCollider>();

        if (!tabItemRoot)
        {
            tabItemRoot = transform;
        }

        foreach (var tabBtn in tabBtns)
        {
            if (string.IsNullOrEmpty(tabBtn.name))
            {
                continue;
            }

            var icon = tabBtn.GetComponentInChildren<UISprite>();
            if (!icon)
            {
                Logger.LogError(string.Format("tab:{0} 's has no icon", tabBtn.name));
                continue;
            }

            if (!string.IsNullOrEmpty(inactiveIcon))
            {
                icon.spriteName = inactiveIcon;
            }

            // tab 有子控件.
            var tabContent = tabItemRoot.FindChild("AllItem/" + tabBtn.name);
            // Buttons without a matching panel are skipped silently, so they stay out of tabItems
            // and cannot be switched to.
            if (!tabContent)
            {
                continue;
            }

            var winItem = tabContent.GetComponent<WinItem>();
            if (!winItem)
            {
                Logger.LogWarning(string.Format("tab:{0} has no WinItem component! ", tabBtn.name));
                continue;
            }

            tabItems[tabBtn.name] = new TabItem()
            {
                item = winItem,
                icon = icon
            };

            UIEventListener.Get(tabBtn.gameObject).onClick = (go) =>
            {
                // The panel carries the button's name, so this comparison skips re-selecting the
                // tab that is already current.
                if (current == null || go.name != current.item.name)
                {
                    SwitchTo(go.name);
                }
            };

            // Starts the button enabled or disabled to match its collider's enabled flag.
            SetTabEnabled(tabBtn.name, tabBtn.enabled);
        }
    }

	/// <summary>
	/// 直接传递按钮名称 直接
	/// </summary>
    public void SwitchTo(string tab)
    {
        // Null only forgets the current tab and leaves panels and icons as they are.
        if (tab == null)
        {
            current = null;
            return;
        }

        TabItem tabItem = null;
        // An unknown name keeps the current tab, or with none falls back to DefaultTab; for
        // example, SwitchTo("x") with no current tab and DefaultTab "Bag" registered opens Bag.
        if (!tabItems.TryGetValue(tab, out tabItem))
        {
            tabItem = current;
            if (tabItem == null &&
                !tabItems.TryGetValue(DefaultTab, out tabItem))
            {
                Logger.LogError(string.Format("default tab:{0} is invlaid!", DefaultTab));
                return;
            }
        }

        SwitchTo(tabItem);
    }

    void SwitchTo(TabItem item)
    {
        if (item == null)
        {
            return;
        }

        foreach (TabItem tab in tabItems.Values)
        {
            if (tab == item)
            {
                continue;
            }

            tab.item.gameObject.SetActive(false);

            if (!string.IsNullOrEmpty(inactiveIcon))
            {
                tab.icon.spriteName = inactiveIcon;
            }
        }

        // Set before the listener runs, so onSwitchTab and Current agree.
        current = item;

        current.item.gameObject.SetActive(true);

        if (!string.IsNullOrEmpty(activeIcon))
        {
            Logger.Log("activeIcon : " + activeIcon);
            current.icon.spriteName = activeIcon;
        }
        DefOnSwitchTo(current);

        if (onSwitchTab != null)
        {
            onSwitchTab(current);
        }
    }

    /// <summary>
    /// Shows only the given tab's panel and hides every other one.
    /// </summary>
    private void DefOnSwitchTo(TabItem item)
    {
        foreach (TabItem tab in tabItems.Values)
        {
            if (tab != item)
            {
                tab.item.gameObject.SetActive(false);
            }
            else
            {
                tab.item.gameObject.SetActive(true);
            }
        }
    }
}
