/*
 * Turns a ScrollRect into a paged view. IL_Start counts the content's children as pages, places
 * them one view width apart and jumps to startingPage; LerpToPage then sets a target that
 * IL_Update eases the content toward each frame. Dragging stops the easing, and at drag end the
 * swipe's speed and length decide between moving one page from the current one and settling on the
 * nearest page. Prev/next buttons, tab buttons and page icons all go through LerpToPage, and the
 * button listeners are added on enable and removed on disable.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using SLua;

/// <summary>
/// Pages side by side in a ScrollRect's content, one page width apart. The ScrollRect moves the
/// content on a drag; at its end a quick long swipe goes one page on, otherwise the nearest page
/// is eased in.
/// </summary>
[CustomLuaClass]
public class TabViewScroll : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    public delegate void VoidDelegate(int page);

    public VoidDelegate OnPageChangeListener;
    public VoidDelegate OnBeginDragListener;

    public int startingPage = 0;
    /// <summary>
    /// Seconds and content units; a swipe counts as fast only when shorter than this time and
    /// longer than fastSwipeThresholdDistance.
    /// </summary>
    public float fastSwipeThresholdTime = 0.3f;
    public int fastSwipeThresholdDistance = 100;
    /// <summary>
    /// Used as the Lerp fraction per frame: at 10 and 1/30 s about a third of the remaining gap is
    /// closed each frame; from a 0.1 s frame on the fraction reaches 1 and the move finishes at
    /// once.
    /// </summary>
    public float decelerationRate = 10f;
    public GameObject prevButton;
    public GameObject nextButton;
    public Sprite unselectedPage;
    public Sprite selectedPage;
    public Transform pageSelectionIcons;
    public RectTransform buttonsContainer;
    public bool useButtons = false;

    ScrollRect _scrollRect;
    RectTransform _container;
    List<Vector2> _pagePositions = new List<Vector2>();
    List<Button> _tabButtons = new List<Button>();
    List<UnityEngine.Events.UnityAction> _tabActions = new List<UnityEngine.Events.UnityAction>();
    int _pageCount;
    int _currentPage;
    bool _lerp;
    Vector2 _lerpTo;
    float _timeStamp;
    Vector2 _startPosition;

    void Start()
    {
        IL_Start();
    }

    void Update()
    {
        IL_Update();
    }

    /// <summary>Lays the pages out, hooks the buttons and shows startingPage without easing.</summary>
    public void IL_Start()
    {
        _scrollRect = GetComponent<ScrollRect>();
        _container = _scrollRect.content;
        // SetPage needs at least one child page, since it indexes _pagePositions with the clamped
        // page.
        _pageCount = _container.childCount;
        SetInspector();
        HookButtons();
        SetPage(startingPage);
    }

    /// <summary>Puts the buttons' listeners back that OnDisable took off, once Start has run.</summary>
    void OnEnable()
    {
        // OnEnable runs before Start on the first enable, when _container is still null, so this
        // guard keeps the buttons from being hooked twice.
        if (_container != null)
            HookButtons();
    }

    void HookButtons()
    {
        SetButtonsPosition();
        if (prevButton != null)
            prevButton.GetComponent<Button>().onClick.AddListener(PreviousScreen);
        if (nextButton != null)
            nextButton.GetComponent<Button>().onClick.AddListener(NextScreen);
    }

    public void IL_Update()
    {
        if (!_lerp)
            return;
        _container.anchoredPosition = Vector2.Lerp(_container.anchoredPosition, _lerpTo, decelerationRate * Time.deltaTime);
        // Snaps when within 0.25 units, since easing by a fraction alone would only keep
        // approaching the target.
        if (Vector2.Distance(_container.anchoredPosition, _lerpTo) < 0.25f)
        {
            _container.anchoredPosition = _lerpTo;
            _lerp = false;
        }
    }

    float PageWidth
    {
        get { return ((RectTransform)transform).rect.width; }
    }

    /// <summary>Puts page i at i page widths; the content shows it at minus that.</summary>
    public void SetInspector()
    {
        _pagePositions.Clear();
        for (int i = 0; i < _pageCount; i++)
        {
            RectTransform page = (RectTransform)_container.GetChild(i);
            // With a width of 800, page 2 sits at x 1600 and the content is moved to -1600 to show
            // it.
            page.anchoredPosition = new Vector2(i * PageWidth, 0);
            _pagePositions.Add(new Vector2(-i * PageWidth, 0));
        }
    }

    /// <summary>Spreads the tab buttons evenly across their container, one a page.</summary>
    public void SetButtonsPosition()
    {
        if (buttonsContainer == null)
            return;
        // Removes the previous tab listeners first, so calling this again from OnEnable does not
        // stack them.
        UnhookTabs();
        int count = buttonsContainer.childCount;
        float width = buttonsContainer.rect.width;
        for (int i = 0; i < count; i++)
        {
            RectTransform tab = (RectTransform)buttonsContainer.GetChild(i);
            // Centers of count equal slots: width 300 with 3 tabs gives x -100, 0 and 100.
            tab.anchoredPosition = new Vector2(-width / 2 + width * (i + 0.5f) / count, tab.anchoredPosition.y);
            Button button = tab.GetComponent<Button>();
            if (button != null)
            {
                // A copy per tab, since a lambda capturing i would see its final value; useButtons
                // is read at click time.
                int page = i;
                UnityEngine.Events.UnityAction action = () => { if (useButtons) LerpToPage(page); };
                button.onClick.AddListener(action);
                _tabButtons.Add(button);
                _tabActions.Add(action);
            }
        }
    }

    void UnhookTabs()
    {
        for (int i = 0; i < _tabButtons.Count; i++)
            _tabButtons[i].onClick.RemoveListener(_tabActions[i]);
        _tabButtons.Clear();
        _tabActions.Clear();
    }

    public void OnDisable()
    {
        _lerp = false;
        if (prevButton != null)
            prevButton.GetComponent<Button>().onClick.RemoveListener(PreviousScreen);
        if (nextButton != null)
            nextButton.GetComponent<Button>().onClick.RemoveListener(NextScreen);
        UnhookTabs();
    }

    void SetPage(int page)
    {
        _currentPage = Mathf.Clamp(page, 0, _pageCount - 1);
        _container.anchoredPosition = _pagePositions[_currentPage];
        SetPageSelection(_currentPage);
    }

    public void LerpToPage(int page)
    {
        page = Mathf.Clamp(page, 0, _pageCount - 1);
        _lerpTo = _pagePositions[page];
        _lerp = true;
        SetPageSelection(page);
        // The page icons follow at once, but the listener only fires on a real change; NextScreen
        // on the last page just eases back to it.
        if (page != _currentPage)
        {
            _currentPage = page;
            if (OnPageChangeListener != null)
                OnPageChangeListener(page);
        }
    }

    void SetPageSelection(int page)
    {
        if (pageSelectionIcons == null)
            return;
        for (int i = 0; i < pageSelectionIcons.childCount; i++)
        {
            Image icon = pageSelectionIcons.GetChild(i).GetComponent<Image>();
            if (icon != null)
                icon.sprite = i == page ? selectedPage : unselectedPage;
        }
    }

    void NextScreen()
    {
        LerpToPage(_currentPage + 1);
    }

    void PreviousScreen()
    {
        LerpToPage(_currentPage - 1);
    }

    int GetNearestPage()
    {
        int nearest = 0;
        for (int i = 1; i < _pagePositions.Count; i++)
        {
            // Strict less-than keeps the lower index when two pages are equally near.
            if (Vector2.Distance(_container.anchoredPosition, _pagePositions[i]) < Vector2.Distance(_container.anchoredPosition, _pagePositions[nearest]))
                nearest = i;
        }
        return nearest;
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        // Stops any easing so it does not pull against the drag.
        _lerp = false;
        _timeStamp = Time.time;
        _startPosition = _container.anchoredPosition;
        if (OnBeginDragListener != null)
            OnBeginDragListener(_currentPage);
    }

    /// <summary>The ScrollRect beside it moves the content.</summary>
    public void OnDrag(PointerEventData eventData)
    {
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        // Positive when the content moved left: from -800 to -950 in under 0.3 s gives 150 > 100,
        // so the next page; the step is taken from _currentPage, however far the drag went.
        float difference = _startPosition.x - _container.anchoredPosition.x;
        if (Time.time - _timeStamp < fastSwipeThresholdTime && Mathf.Abs(difference) > fastSwipeThresholdDistance)
        {
            if (difference > 0)
                NextScreen();
            else
                PreviousScreen();
        }
        else
        {
            LerpToPage(GetNearestPage());
        }
    }
}
