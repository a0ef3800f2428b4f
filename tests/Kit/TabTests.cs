/*
 * Builds a window whose Tab child holds button objects and whose AllItem child holds same-named
 * panels, then attaches UITab and calls Init. The tests drive it either with the press and click
 * messages a touch sends or with SwitchTo. They check which panel is active, which icon sprite
 * each button shows and what onSwitchTab received.
 */
using UnityEngine;
using Xunit;

namespace Tests.Kit
{
    /// <summary>The game's tab strip (UITab): each tab button shows its own panel when clicked.</summary>
    public class TabTests : System.IDisposable
    {
        readonly GameObject m_root;
        readonly UITab m_tab;

        public TabTests()
        {
            m_root = new GameObject("Window");
            foreach (var name in new[] { "Bag", "Shop" })
            {
                // Buttons under Tab and panels under AllItem share a name, which is how Panel and
                // Icon find both halves of one tab.
                var button = Child(m_root, "Tab/" + name);
                button.AddComponent<BoxCollider>();
                Child(button, "Icon").AddComponent<UISprite>();
                Child(m_root, "AllItem/" + name).AddComponent<WinItem>();
            }
            m_tab = m_root.AddComponent<UITab>();
            m_tab.Init();
        }

        public void Dispose()
        {
            Object.DestroyImmediate(m_root);
        }

        /// <summary>
        /// Walks the slash-separated path, reusing a child of that name if one exists and creating
        /// it otherwise; e.g. "Tab/Shop" reuses the Tab made for "Bag", so both buttons sit under
        /// one Tab object.
        /// </summary>
        static GameObject Child(GameObject parent, string path)
        {
            var t = parent.transform;
            foreach (var name in path.Split('/'))
            {
                var next = t.Find(name);
                if (next == null)
                {
                    next = new GameObject(name).transform;
                    next.SetParent(t, false);
                }
                t = next;
            }
            return t.gameObject;
        }

        /// <summary>
        /// Sends press down, press up, then click, in that order; DontRequireReceiver keeps a
        /// message that no component handles from being reported as an error.
        /// </summary>
        static void Click(GameObject go)
        {
            // As the start delivers a touch.
            go.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
            go.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
            go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        }

        GameObject Panel(string name)
        {
            return m_root.transform.Find("AllItem/" + name).gameObject;
        }

        string Icon(string name)
        {
            return m_root.transform.Find("Tab/" + name + "/Icon").GetComponent<UISprite>().spriteName;
        }

        [Fact]
        public void ClickingATabShowsItsPanelAndMarksItsIcon()
        {
            UITab.TabItem switched = null;
            m_tab.onSwitchTab = item => switched = item;

            Click(m_root.transform.Find("Tab/Shop").gameObject);

            Assert.True(Panel("Shop").activeSelf);
            Assert.False(Panel("Bag").activeSelf);
            Assert.Equal(m_tab.activeIcon, Icon("Shop"));
            Assert.Equal(m_tab.inactiveIcon, Icon("Bag"));
            Assert.Same(m_tab.GetItem("Shop"), switched.item);
        }

        [Fact]
        public void AnUnknownTabFallsBackToTheDefaultOnlyWhenNoneIsOpen()
        {
            m_tab.DefaultTab = "Bag";

            // With no tab open, an unknown name opens DefaultTab; once Shop is open, the same
            // unknown name leaves Shop current.
            m_tab.SwitchTo("Nothing");
            Assert.Equal("Bag", m_tab.Current.item.name);

            m_tab.SwitchTo("Shop");
            m_tab.SwitchTo("Nothing");
            Assert.Equal("Shop", m_tab.Current.item.name);
        }
    }
}
