/*
 * Builds a vertical UIScrollView holding five labelled items and a ValvaniaWrapContent. The row
 * callback writes "row N" into an item and records N in m_filled. Scroll sends one-row OnDrag
 * messages and steps a frame after each. Shown reads the visible texts ordered by height, so it
 * reports screen order whatever order the items have in the hierarchy. The tests cover more rows
 * than items, rows removed from the end, fewer rows than items, and endless wrapping.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests.Kit
{
    /// <summary>The game's endless list (ValvaniaWrapContent) in a vertical scroll view, as the windows hold it.</summary>
    public class WrapContentTests : System.IDisposable
    {
        readonly GameObject m_root;
        readonly UIScrollView m_scroll;
        readonly ValvaniaWrapContent m_wrap;
        readonly List<int> m_filled = new List<int>();

        public WrapContentTests()
        {
            m_root = new GameObject("ScrollView");
            m_scroll = m_root.AddComponent<UIScrollView>();
            m_scroll.movement = UIScrollView.Movement.Vertical;
            var wrapObject = new GameObject("Wrap");
            wrapObject.transform.SetParent(m_root.transform, false);
            for (int i = 0; i < 5; i++)
            {
                var item = new GameObject("Item" + i);
                item.transform.SetParent(wrapObject.transform, false);
                item.AddComponent<UILabel>();
            }
            m_wrap = wrapObject.AddComponent<ValvaniaWrapContent>();
            // 100 units per row, the same as the 100-unit drag in Scroll, so each drag is one
            // row's height.
            m_wrap.m_itemSize = 100;
            // Wired as a window wires it: the callback fills the item for its row.
            m_wrap.onInitializeItem = (go, wrapIndex, realIndex) =>
            {
                m_filled.Add(realIndex);
                go.GetComponent<UILabel>().text = "row " + realIndex;
            };
            PlayerLoop.Step(0.03f);
        }

        public void Dispose()
        {
            Object.DestroyImmediate(m_root);
        }

        /// <summary>The shown items' texts, top to bottom.</summary>
        List<string> Shown()
        {
            // GetComponentsInChildren without includeInactive skips inactive objects, so hidden
            // spare items drop out; descending local y puts the top row first.
            return m_wrap.GetComponentsInChildren<UILabel>()
                .OrderByDescending(l => l.transform.localPosition.y)
                .Select(l => l.text).ToList();
        }

        void Scroll(int rows)
        {
            for (int i = 0; i < rows; i++)
            {
                // A drag of one row upwards, as the touch would give it.
                m_root.SendMessage("OnDrag", new Vector2(0f, 100f));
                PlayerLoop.Step(0.03f);
            }
        }

        [Fact]
        public void MoreRowsThanItemsAreEachFilledAsTheListScrolls()
        {
            m_wrap.Init(0, 20);
            Assert.Equal(new[] { "row 0", "row 1", "row 2", "row 3", "row 4" }, Shown());

            // 20 one-row drags exceed the 15 needed to bring row 19 into the last of five items,
            // so the extra drags check that the list stops at its end.
            Scroll(20);

            // Every row was filled on its way through, and the list stops at its last row.
            Assert.Equal(Enumerable.Range(0, 20), m_filled.Distinct().OrderBy(r => r));
            Assert.Equal(new[] { "row 15", "row 16", "row 17", "row 18", "row 19" }, Shown());
        }

        [Fact]
        public void RowsRemovedAtTheEndBringTheItemsBackInsideTheList()
        {
            m_wrap.Init(0, 20);
            Scroll(20);

            // Cutting the count from 20 to 12 while rows 15 to 19 are shown leaves every item past
            // the end; the expected result is the last five rows, 7 to 11.
            m_wrap.m_dataCount = 12;
            m_wrap.DelDataRefresh();
            m_wrap.RefreshChildData(true);

            Assert.Equal(new[] { "row 7", "row 8", "row 9", "row 10", "row 11" }, Shown());
            Assert.All(m_wrap.m_childDic.Values, row => Assert.InRange(row, 7, 11));
        }

        [Fact]
        public void FewerRowsThanItemsHideTheSpareItems()
        {
            m_wrap.Init(0, 3);

            Assert.Equal(new[] { "row 0", "row 1", "row 2" }, Shown());
            Scroll(3);
            Assert.Equal(new[] { "row 0", "row 1", "row 2" }, Shown());
        }

        [Fact]
        public void AnEndlessListGoesRoundToItsFirstRow()
        {
            m_wrap.m_isEndless = true;
            m_wrap.Init(0, 6);

            Scroll(4);

            // Skip(5) passes over the first five fills, the rows 0 to 4 that Init places, so row 0
            // must have been filled again after the list went past row 5.
            Assert.Contains("row 0", m_filled.Skip(5).Select(r => "row " + r));
            Assert.All(m_wrap.m_childDic.Values, row => Assert.InRange(row, 0, 5));
        }
    }
}
