/*
 * Snaps a ScrollRect to whole pages, one child of the content node per page. After start-up and a
 * wait to the end of the first frame to count children, Update eases the scroll position each
 * frame toward a target rate derived from the current page index. A drag along the page axis takes
 * over until OnEndDrag picks a new page from a quick flick or from how far the content was pulled.
 * Vertical scrolling works on 1 minus the normalized position, so rate 0 is the top page. Page
 * changes raise CurPageIdxChangedEvent and ReCalc raises PageScrollInitedEvent.
 */
using System;   // 使用 Action
using System.Collections;

using TalreRia;

using UnityEngine;
using UnityEngine.EventSystems;         // 滚动输入
using UnityEngine.UI;					// UGUI

[RequireComponent(typeof(ScrollRect))]
public class PageScrollScript : RectTransformBaseScript
, IBeginDragHandler, IEndDragHandler {
    //----------------------------------------------------------------------
    // Item部分组件
    [SerializeField]
    private RectTransform mScrollContent; 	// 存放盛放多个ContentWidget的中间节点
    [SerializeField]
    private float mSmooting = 10.0f; 		// 平滑度过值
    [SerializeField]
    private float mTurnPageRate = 0.25f;    // 翻页阈值比率
    /// <summary>
    /// Pulls page rates toward the middle page, from +mOffsetRate at page 0 to −mOffsetRate at the
    /// last; with a single page it is the rate itself.
    /// </summary>
    [SerializeField]
    public float mOffsetRate;
    private bool mIsVertical;

    //----------------------------------------------------------------------
    // 内部变量

    [SerializeField]
    private int mDefaultIdx = -1;
    [SerializeField]
    private bool mIsDragSensitive = true; //拖动是否敏感

    private Vector2 mBeginDragPos = Vector2.zero;
    private bool mIsDraging = false; 	// 是否拖拽中
    private ScrollRect mScrollRect; 	// 滚动Rect
    /// <summary>
    /// Normalized target, 0 for the first page and 1 for the last before the soft offset is added.
    /// </summary>
    private float mTarRate; 			// 目标、滚动百分比
    int mCurPageIdx;					// 当前页
    /// <summary>
    /// The setter raises the change event only when the value differs.
    /// </summary>
    int CurPageIdx {
        get {
            return mCurPageIdx;
        }
        set {
            if (mCurPageIdx != value) {
                int pre = mCurPageIdx;
                mCurPageIdx = value;
                RaiseCurPageIdxChanged(pre, mCurPageIdx);
            }
        }
    }
    int mMaxPageIdx;			// 最大页面Index
    bool mIsInited;           //是否已经初始化
    float mBeginDragTime;
    //----------------------------------------------------------------------
    //	方法
    //----------------------------------------------------------------------
    // 初始化
    protected override void Awake() {
        // 获取组建
        base.Awake();
        mScrollRect = GetComponent<ScrollRect>();
        // Read here because OnBeginDrag later rewrites the ScrollRect's vertical flag.
        mIsVertical = mScrollRect.vertical;
    }

    //----------------------------------------------------------------------
    protected override void Start() {
        // Unrestricted movement with no inertia leaves all snapping to this script.
        mScrollRect.movementType = ScrollRect.MovementType.Unrestricted;
        mScrollRect.inertia = false;

        base.Start();

        // 初始化上下翻动
        if (mIsVertical) {
            mMaxPageIdx = Mathf.Max(mScrollContent.childCount - 1, 0);
            // Vertical starts at index 0 with rate 0, the top page, so this matches the horizontal
            // start at index 0.
            CurPageIdx = 0;
            mTarRate = 0f;
        }
        else {
            mMaxPageIdx = Mathf.Max(mScrollContent.childCount - 1, 0);
            CurPageIdx = 0;
            mTarRate = 0f;
        }


        mScrollRect.verticalNormalizedPosition = mIsVertical ? (1f - mTarRate) : mTarRate;

        StartCoroutine(DelayToReCalc());
    }

    //----------------------------------------------------------------------
    IEnumerator DelayToReCalc() {
        // Waiting to the end of the frame lets children added during start-up be counted.
        yield return new WaitForEndOfFrame();
        mMaxPageIdx = Mathf.Max(mScrollContent.childCount - 1, 0);
        if (mDefaultIdx >= 0) {
            CurPageIdx = Math.Min(mDefaultIdx, mMaxPageIdx);
        }

        ReCalc();
    }

    //----------------------------------------------------------------------
    protected override void Update() {
        base.Update();
        // Nothing eases until ReCalc has run, and during a drag the ScrollRect owns the position.
        if (mIsInited) {
            if (!mIsDraging) {
                UpdateScrollRate();
            }
        }
    }

    //----------------------------------------------------------------------
    public void SetDefaultIdx(int idx) {
        mDefaultIdx = idx;
    }

    //----------------------------------------------------------------------
    public void ReCalc() {
        mMaxPageIdx = Mathf.Max(mScrollContent.childCount - 1, 0);
        // Keeps the page valid when children shrink, e.g. page 5 with three children becomes 2.
        CurPageIdx = Mathf.Min(CurPageIdx, mMaxPageIdx);

        Calc_TarRate();
        // Jumps straight to the target, then marks the script ready so Update starts easing.
        UpdateScrollRate(false);

        mIsInited = true;
        RaisePageScrollInitedEvent();
    }

    //----------------------------------------------------------------------
    public int GetCurPageIdx() {
        return CurPageIdx;
    }

    //----------------------------------------------------------------------
    public int GetMaxPageIdx() {
        return mMaxPageIdx;
    }

    //----------------------------------------------------------------------
    public void SetCurPageIdx(int curPageIdx, bool forceRaiseEvent = false) {
        // Clamps to [0, mMaxPageIdx], so ToNextPage on the last page or ToPrePage on the first
        // changes nothing and raises nothing.
        curPageIdx = Math.Max(0, curPageIdx);
        curPageIdx = Math.Min(curPageIdx, mMaxPageIdx);
        if (curPageIdx == CurPageIdx) {
            if (forceRaiseEvent) {
                // A forced notification passes the same index as both previous and current.
                RaiseCurPageIdxChanged(mCurPageIdx, mCurPageIdx);
            }
            return;
        }

        CurPageIdx = curPageIdx;
        Calc_TarRate();
    }

    //----------------------------------------------------------------------
    public void ToNextPage() {
        SetCurPageIdx((CurPageIdx + 1), false);
    }

    //----------------------------------------------------------------------
    public void ToPrePage() {
        SetCurPageIdx((CurPageIdx - 1), false);
    }


    //----------------------------------------------------------------------
    private float GetScrollRate() {
        // Current position as a page rate, flipped for vertical so it compares directly with page
        // rates.
        return mIsVertical ? (1f - mScrollRect.verticalNormalizedPosition) : mScrollRect.horizontalNormalizedPosition;
    }

    //----------------------------------------------------------------------
    private void UpdateScrollRate(bool isSmooting = true) {
        if (isSmooting) {
            if (mIsVertical) {
                mScrollRect.verticalNormalizedPosition = Mathf.Lerp(mScrollRect.verticalNormalizedPosition, 1f - mTarRate, Time.deltaTime * mSmooting);
            }
            else {
                mScrollRect.horizontalNormalizedPosition = Mathf.Lerp(mScrollRect.horizontalNormalizedPosition, mTarRate, Time.deltaTime * mSmooting);
            }
        }
        else {
            if (mIsVertical) {
                mScrollRect.verticalNormalizedPosition = 1f - mTarRate;
            }
            else {
                mScrollRect.horizontalNormalizedPosition = mTarRate;
            }
        }
    }

    private void Calc_TarRate() {
        if (mMaxPageIdx == 0) {
            mTarRate = mOffsetRate;
            return;
        }

        // Five pages (mMaxPageIdx 4), page 1, mOffsetRate 0.1: 0.25 plus a soft offset of 0.05
        // gives a target of 0.3.
        mTarRate = (float)(CurPageIdx / (mMaxPageIdx * 1f) + GetSoftOffsetRate(CurPageIdx));
    }

    //----------------------------------------------------------------------
    private float GetSoftOffsetRate(int pageIdx) {
        if (mOffsetRate == 0 || mMaxPageIdx == 0) {
            return 0;
        }

        float _medPageIdx = mMaxPageIdx / 2f;
        if (pageIdx == _medPageIdx) {
            return 0f;
        }

        // Linear in distance from the middle index: with mMaxPageIdx 4 the middle is 2, page 0
        // gets +mOffsetRate, page 1 half of it, page 4 −mOffsetRate.
        float _res = (_medPageIdx - pageIdx) / _medPageIdx * mOffsetRate;
        return _res;
    }

    //----------------------------------------------------------------------
    public void OnBeginDrag(PointerEventData eventData) {
        mBeginDragTime = Time.time;
        mBeginDragPos = eventData.position;

        if (mIsDragSensitive) {
            // Classifies the drag by its first movement; ties count as horizontal.
            bool _isVDrag = Math.Abs(eventData.delta.y) > Math.Abs(eventData.delta.x);
            if ((_isVDrag && mIsVertical) ||
                (!_isVDrag && !mIsVertical)) {
                mIsDraging = true;
            }
        }
        else {
            mIsDraging = true;
        }

        if (mIsDraging) {
            mScrollRect.horizontal = !mIsVertical;
            mScrollRect.vertical = mIsVertical;
        }
        else {
            // A drag across the page axis turns off both ScrollRect axes so the content stays put;
            // the next drag along the axis turns it back on.
            mScrollRect.horizontal = false;
            mScrollRect.vertical = false;
        }
    }

    //----------------------------------------------------------------------
    public void OnEndDrag(PointerEventData eventData) {
        mIsDraging = false;

        // Taken before any page change so the decision uses where the content was released.
        float prePageRate = GetScrollRate();
        if (mMaxPageIdx == 0) {
            CurPageIdx = 0;
        }
        else {
            // A release within 0.25 seconds that moved over 8 pixels mostly along the page axis
            // turns exactly one page whatever the distance; at the first or last page it falls
            // through to the distance check.
            if (Time.time - mBeginDragTime < 0.25f) {
                Vector2 tempDragOffset = eventData.position - mBeginDragPos;

                if (mIsVertical) {
                    if (Math.Abs(tempDragOffset.y) > Math.Abs(tempDragOffset.x) && Math.Abs(tempDragOffset.y) > 8) {
                        // 上下
                        if (tempDragOffset.y < 0) {
                            //拖上
                            if (CurPageIdx > 0) {
                                CurPageIdx--;
                                Calc_TarRate();
                                return;
                            }
                        }
                        else {
                            // 拖下
                            if (CurPageIdx < mMaxPageIdx) {
                                CurPageIdx++;
                                Calc_TarRate();
                                return;
                            }
                        }
                    }
                }
                else {
                    // Pointer moving right goes to the previous page, moving left to the next.
                    if (Math.Abs(tempDragOffset.x) > Math.Abs(tempDragOffset.y) && Math.Abs(tempDragOffset.x) > 8) {
                        // 左右
                        if (tempDragOffset.x > 0) {
                            // 拖左
                            if (CurPageIdx > 0) {
                                CurPageIdx--;
                                Calc_TarRate();
                                return;
                            }
                        }
                        else {
                            // 拖右
                            if (CurPageIdx < mMaxPageIdx) {
                                CurPageIdx++;
                                Calc_TarRate();
                                return;
                            }
                        }
                    }
                }
            }

            // 拖动超过距离，计算是否翻页
            mBeginDragTime = Time.time;
            mBeginDragPos = eventData.position;
            // Slow drag: compares the released rate with the current page's rate and moves at most
            // one page.
            float curPageRate = CurPageIdx / (mMaxPageIdx * 1f) + GetSoftOffsetRate(CurPageIdx);
            if (curPageRate < prePageRate) { //拖动小于当前页面，整体向下
                if (CurPageIdx != mMaxPageIdx) {
                    float nextPageRate = (CurPageIdx + 1) / (mMaxPageIdx * 1f) + GetSoftOffsetRate(CurPageIdx + 1);
                    // Example: mMaxPageIdx 4, no soft offset, page 1 at 0.25, next at 0.5,
                    // mTurnPageRate 0.25: release beyond 0.3125 moves to page 2.
                    if (prePageRate - curPageRate > (nextPageRate - curPageRate) * mTurnPageRate) { //超过一定比率，显示下一个Widget
                        CurPageIdx++;
                    }
                }
            }
            else {// 向上
                if (CurPageIdx != 0) {
                    float prevPageRate = (CurPageIdx - 1) / (mMaxPageIdx * 1f) + GetSoftOffsetRate(CurPageIdx - 1);
                    // Equal rates land here and change nothing, since the left side is then zero.
                    if (curPageRate - prePageRate > (curPageRate - prevPageRate) * mTurnPageRate) {
                        CurPageIdx--;
                    }
                }
            }
        }

        // Update then eases toward this target, since dragging has ended.
        Calc_TarRate();
    }

    //----------------------------------------------------------------------
    //--  Event
    //----------------------------------------------------------------------
    public event Action<int, int, int> CurPageIdxChangedEvent;
    /// <summary>
    /// Arguments are the previous index, the new index and the last valid index.
    /// </summary>
    private void RaiseCurPageIdxChanged(int prePageIdx, int curPageIdx) {
        if (CurPageIdxChangedEvent != null) {
            CurPageIdxChangedEvent(prePageIdx, curPageIdx, mMaxPageIdx);
        }
    }

    //----------------------------------------------------------------------
    public event Action<PageScrollScript> PageScrollInitedEvent;
    private void RaisePageScrollInitedEvent() {
        if (PageScrollInitedEvent != null) {
            PageScrollInitedEvent(this);
        }
    }
}
