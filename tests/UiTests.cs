// The Lua-bound UI components, driven from Lua through their bindings and from Unity's events.
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>
/// The components get their callbacks from Lua and their events from C# calls, from Lua calls
/// through the bindings or from SendMessage.
/// </summary>
public class UiTests
{
    static PointerEventData Pointer(float x, float y)
    {
        // position and delta get the same value, so a pointer at (60, 10) also drags by (60, 10);
        // no EventSystem is passed.
        return new PointerEventData(null) { position = new Vector2(x, y), delta = new Vector2(x, y) };
    }

    [Fact]
    public void DragEventShowsMovesAndHidesTheCell()
    {
        GameObject go = new GameObject("dragged");
        DragEvent drag = go.AddComponent<DragEvent>();
        GameObject cell = new GameObject("cell");
        cell.SetActive(false);
        Host.Set("drag", drag);
        Host.Set("cell", cell);
        Host.Set("dragged", go);
        Host.Set("pointer", Pointer(30, 40));
        Host.Run(@"
            dragEvents = {}
            drag.cellShow = cell
            drag.setAlpha = 0.5
            drag.onBeginDrag = function(g) if g == dragged then table.insert(dragEvents, 'begin') end end
            drag.onDrag = function(g) table.insert(dragEvents, 'drag') end
            drag.onEndDrag = function(g) table.insert(dragEvents, 'end') end");
        // Beginning a drag shows the hidden cell at the pointer and gives it a CanvasGroup with
        // setAlpha.
        drag.OnBeginDrag(Pointer(10, 20));
        Assert.True(cell.activeSelf);
        Assert.Equal(new Vector3(10, 20, 0), cell.transform.position);
        Assert.Equal(0.5f, cell.GetComponent<CanvasGroup>().alpha);
        // The drag called from Lua moves the cell to that pointer, (30, 40).
        Host.Run("drag:OnDrag(pointer)");
        Assert.Equal(new Vector3(30, 40, 0), cell.transform.position);
        drag.OnEndDrag(Pointer(30, 40));
        Assert.False(cell.activeSelf);
        // The callbacks run in begin, drag, end order, the first with the dragged object.
        Assert.Equal("begin,drag,end|true", Host.Run("return table.concat(dragEvents, ',') .. '|' .. tostring(drag.cellShow == cell and drag.setAlpha == 0.5)"));
        Object.Destroy(go);
        Object.Destroy(cell);
    }

    [Fact]
    public void MouseEventsReachTheDelegatesAndLua()
    {
        GameObject go = new GameObject("clickable");
        Host.Set("mouse", go.AddComponent<MouseEventMono>());
        Host.Set("clickable", go);
        // add builds a delegate that records the event name and, when it gets a delta, its x and
        // y.
        Host.Run(@"
            mouseEvents = {}
            local function add(name) return function(g, d) if g == clickable then table.insert(mouseEvents, name .. (d and (d.x .. ':' .. d.y) or '')) end end end
            mouse.onMouseDown = add('down')
            mouse.onMouseUp = add('up')
            mouse.onHover = add('hover')
            mouse.onClick = add('click')
            mouse.onDragOver = add('drag')
            mouse.onDragEnd = add('dragend')
            function OnMouseLua(g) if g == clickable then table.insert(mouseEvents, 'lua') end end
            for i = 0, 5 do mouse:RegisterLuaHandler(i, 'OnMouseLua') end");
        Input.mousePosition = new Vector3(5, 5, 0);
        go.SendMessage("OnMouseDown");
        // The mouse moves from (5,5) to (8,9) before the drag, which therefore reports 3.0:4.0,
        // printed as Lua floats.
        Input.mousePosition = new Vector3(8, 9, 0);
        go.SendMessage("OnMouseDrag");
        go.SendMessage("OnMouseOver");
        // Up after a drag gives up and then dragend, and OnMouseUpAsButton gives click; the second
        // down and up, with no drag, give no dragend.
        go.SendMessage("OnMouseUp");
        go.SendMessage("OnMouseUpAsButton");
        go.SendMessage("OnMouseDown");
        go.SendMessage("OnMouseUp");
        // The mouse position stays set for later tests, so it is reset.
        Input.mousePosition = Vector3.zero;
        Assert.Equal("down,lua,drag3.0:4.0,lua,hover,lua,up,lua,dragend,lua,click,lua,down,lua,up,lua",
            Host.Run("return table.concat(mouseEvents, ',')"));
        Object.Destroy(go);
    }

    static RectTransform Rect(string name, Transform parent, float width = 100)
    {
        // Every rect is 100 high; with worldPositionStays false the sizes stay as set under the
        // parent.
        RectTransform rt = (RectTransform)new GameObject(name, typeof(RectTransform)).transform;
        rt.sizeDelta = new Vector2(width, 100);
        if (parent != null)
            rt.SetParent(parent, false);
        return rt;
    }

    [Fact]
    public void TabViewScrollPagesSwipesAndFollowsItsButtons()
    {
        RectTransform root = Rect("tabs", null);
        // The view is 100 wide with three 100-wide pages in its content; the tab bar is 300 wide
        // with three buttons, and each icon has an Image.
        root.gameObject.AddComponent<ScrollRect>().content = Rect("content", root);
        for (int i = 0; i < 3; i++)
            Rect("page" + i, root.GetComponent<ScrollRect>().content);
        Transform icons = new GameObject("icons").transform;
        RectTransform tabs = Rect("tabbar", null, 300);
        for (int i = 0; i < 3; i++)
        {
            new GameObject("icon" + i, typeof(Image)).transform.SetParent(icons);
            Rect("tab" + i, tabs).gameObject.AddComponent<Button>();
        }
        GameObject prev = new GameObject("prev", typeof(Button)), next = new GameObject("next", typeof(Button));
        TabViewScroll tab = root.gameObject.AddComponent<TabViewScroll>();
        Sprite on = new Sprite { name = "on" }, off = new Sprite { name = "off" };
        foreach (var (name, value) in new (string, object)[] { ("tab", tab), ("icons", icons), ("tabbar", tabs), ("prev", prev), ("next", next), ("on", on), ("off", off) })
            Host.Set(name, value);
        Assert.Equal(true, Host.Run(@"
            pages = {}
            tab.startingPage = 1
            tab.fastSwipeThresholdTime = 0.3
            tab.fastSwipeThresholdDistance = 50
            tab.decelerationRate = 10
            tab.prevButton = prev
            tab.nextButton = next
            tab.selectedPage = on
            tab.unselectedPage = off
            tab.pageSelectionIcons = icons
            tab.buttonsContainer = tabbar
            tab.useButtons = true
            tab.OnPageChangeListener = function(p) table.insert(pages, p) end
            tab.OnBeginDragListener = function(p) table.insert(pages, 'begin' .. p) end
            return tab.startingPage == 1 and tab.fastSwipeThresholdDistance == 50 and tab.prevButton == prev and tab.selectedPage == on
              and tab.pageSelectionIcons == icons and tab.buttonsContainer == tabbar and tab.useButtons and tab.decelerationRate == 10"));
        RectTransform content = root.GetComponent<ScrollRect>().content;
        // After one frame the pages lie 100 apart, page 2 at x 200, startingPage 1 puts the
        // content at −100, and the third tab button sits at x 100.
        Host.Frames(1);
        Assert.Equal(new Vector2(200, 0), ((RectTransform)content.GetChild(2)).anchoredPosition);
        Assert.Equal(new Vector2(-100, 0), content.anchoredPosition);
        Assert.Equal(new[] { "off", "on", "off" }, new[] { 0, 1, 2 }.Select(i => icons.GetChild(i).GetComponent<Image>().sprite.name));
        Assert.Equal(new Vector2(100, 0), ((RectTransform)tabs.GetChild(2)).anchoredPosition);

        // Page 5 is clamped to the last page, 2, and the content moves there over several frames,
        // not in one jump.
        Host.Run("tab:LerpToPage(5)");
        Host.Frames(1, 0.05f);
        Assert.InRange(content.anchoredPosition.x, -199f, -101f);
        Host.Frames(30, 0.05f);
        Assert.Equal(new Vector2(-200, 0), content.anchoredPosition);
        Assert.Equal("on", icons.GetChild(2).GetComponent<Image>().sprite.name);

        root.GetComponent<ScrollRect>().vertical = false;
        // Sending the drag to every IDragHandler on the root moves the content by the delta's 60,
        // from −200 to −140.
        tab.OnBeginDrag(Pointer(0, 0));
        foreach (IDragHandler handler in root.gameObject.GetComponents<IDragHandler>())
            handler.OnDrag(Pointer(60, 10));
        Assert.Equal(new Vector2(-140, 0), content.anchoredPosition);
        // No frame passes between begin and end, so the time is under 0.3 s and the 60 is over the
        // distance of 50: a fast swipe back to page 1.
        tab.OnEndDrag(Pointer(0, 0));
        Host.Frames(30, 0.05f);
        Assert.Equal(-100f, content.anchoredPosition.x);

        // The slow drag lasts 0.5 s and moves only 30, so the view settles back on page 1 and no
        // page change is reported.
        Host.Set("slow", Pointer(30, 0));
        Host.Run("tab:OnBeginDrag(slow) tab:OnDrag(slow)");
        root.GetComponent<ScrollRect>().OnDrag(Pointer(30, 0));
        Host.Frames(5, 0.1f);
        Host.Run("tab:OnEndDrag(slow)");
        Host.Frames(30, 0.05f);
        Assert.Equal(-100f, content.anchoredPosition.x);

        // Tab 0, then next, next and prev, report 0, 1, 2, 1.
        tabs.GetChild(0).GetComponent<Button>().onClick.Invoke();
        next.GetComponent<Button>().onClick.Invoke();
        next.GetComponent<Button>().onClick.Invoke();
        prev.GetComponent<Button>().onClick.Invoke();
        // After OnDisable the two clicks report nothing, and the view stays on page 1, checked to
        // whole units.
        Host.Run("tab:OnDisable()");
        next.GetComponent<Button>().onClick.Invoke();
        tabs.GetChild(2).GetComponent<Button>().onClick.Invoke();
        Host.Frames(30, 0.05f);
        Assert.Equal(-100f, content.anchoredPosition.x, 0);
        // Disabling and enabling hooks the buttons up again, so next reports 2 and tab 0 reports
        // 0.
        tab.enabled = false;
        tab.enabled = true;
        next.GetComponent<Button>().onClick.Invoke();
        tabs.GetChild(0).GetComponent<Button>().onClick.Invoke();
        Assert.Equal("2,begin2,1,begin1,0,1,2,1,2,0", Host.Run("return table.concat(pages, ',')"));
        Object.Destroy(root.gameObject);
    }

    [Fact]
    public void LabelRunsToItsValueScaledThenFinishes()
    {
        GameObject go = new GameObject("label");
        Text text = new GameObject("text").AddComponent<Text>();
        Host.Set("runner", go.AddComponent<LabelRunning2>());
        Host.Set("runnerText", text);
        Host.Run(@"
            finished = 0
            runner.TargetLabel = runnerText
            runner.RunTime = 1
            runner.EaseType = 0
            runner.RunningScale = 2
            runner.DefaultScale = 1
            runner.ScaleTime = 0.5
            runner.onFinished = function() finished = finished + 1 end
            runner:SetValue(10)
            runner:ToValue(110)");
        // SetValue shows the number at once, before any frame.
        Assert.Equal("10", text.text);
        // After 0.25 s of RunTime 1 the text reads 16 and the scale is on its way from
        // DefaultScale 1 to RunningScale 2, which it reaches at 0.5 s with ScaleTime 0.5.
        Host.Frames(1, 0.25f);
        Assert.Equal("16", text.text);
        Assert.InRange(text.transform.localScale.x, 1.5f, 1.99f);
        Host.Frames(1, 0.25f);
        Assert.Equal("35", text.text);
        Assert.Equal(2f, text.transform.localScale.x);
        // At 1.25 s the text has reached 110 and the scale is heading back to 1, which it reaches
        // by 1.75 s, with onFinished run once.
        Host.Frames(3, 0.25f);
        Assert.Equal("110", text.text);
        Assert.InRange(text.transform.localScale.x, 1.01f, 1.5f);
        Host.Frames(2, 0.25f);
        Assert.Equal(1f, text.transform.localScale.x);
        Assert.Equal(true, Host.Run("return finished == 1 and runner.EaseType == 0 and runner.RunTime == 1 and runner.TargetLabel == runnerText"));

        // With ease type 21 the text reads 135 after 0.25 s; StopTween freezes it there and does
        // not call onFinished.
        Host.Run("runner.EaseType = 21 runner:ToValue(210)");
        Host.Frames(1, 0.25f);
        Assert.Equal("135", text.text);
        Host.Run("runner:StopTween()");
        Host.Frames(4, 0.25f);
        Assert.Equal("135", text.text);
        Assert.Equal(1L, Host.Run("return finished"));
        // Reset shows 0.
        Host.Run("runner:Reset()");
        Assert.Equal("0", text.text);
        Object.Destroy(go);
    }
}
