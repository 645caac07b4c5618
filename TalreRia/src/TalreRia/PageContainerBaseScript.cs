/*
 * Navigates between pages using two collections. mPageList is a stack of page ids recording
 * history, with the current page on top. mActivePageList holds live page instances and follows the
 * pages' EnterPage and ExitPage callbacks. Ids are type names by default, so ShowPage<TPage> uses
 * typeof(TPage).Name both in the active list and in the inherited prefab table. Showing a page
 * pushes its id; BackPage exits the top page, pops it, and re-enters or resumes the page below.
 */
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

namespace TalreRia {
    public abstract class PageContainerBaseScript : CtlCompBaseScript {
        //----------------------------------------------------------------------
        // 页面管理，管理界面的跳转
        protected List<string> mPageList = new List<string>();
        protected List<PageBaseScript> mActivePageList = new List<PageBaseScript>();

        //----------------------------------------------------------------------
        protected override void Start() {
            // Survives scene loads so the page history and active pages persist.
            DontDestroyOnLoad(this.gameObject);
            base.Start();
        }

        //----------------------------------------------------------------------
        // 显示并显示页面, 页面超出时在之前的页面上顶层显示，close可以返回上一个页面
        // 只负责完成页面的打开与底层管理，页面参数传递由调用外层通过回调传递
        public bool ShowPage<TPage>(
                object arg = null,
                Transform trans = null,
                bool exitCurPage = false
                )
            where TPage : PageBaseScript {
            string _pageId = typeof(TPage).Name;
            if (GetCurPageId() == _pageId) { //如果已经显示该页面，返回
                return false;
            }

            PageBaseScript _page;
            // True only for a newly created page; an already active page keeps its state and is
            // not re-entered.
            bool _isPageInit = GetOrCreatePage(_pageId, out _page);
            if (null == _page) {
                return false;
            }

            // 如果退出当前界面
            if (exitCurPage) {
                PageBaseScript _curPage = GetCurPage();
                if (_curPage != null) {
                    _curPage.ExitPage();
                }
            }

            // The id is pushed even if the page was already active lower in the history, so the
            // same id can appear more than once.
            PushPageId(_pageId);

            if (_isPageInit) {//页面需要初始化
                // A null transform falls back to the current scene's pages root.
                trans = trans ?? SceneBaseScript.S_CurScene.PagesRoot;
                _page.EnterPage(trans, arg);
            }

            return true;
        }

        //----------------------------------------------------------------------
        // 替换页面: 直接关闭当前页面,并显示新页面，不会形成上下页面
        public bool ReplacePage<TPage>(object arg = null, Transform trans = null)
            where TPage : PageBaseScript {
            // Same as ShowPage with exitCurPage set: the current page instance is exited before
            // the new id is pushed.
            return ShowPage<TPage>(arg, trans, true);

        }

        //----------------------------------------------------------------------
        // 显示并显示页面, 页面超出时在之前的页面上顶层显示，close可以返回上一个页面
        public bool ShowPageWithDeepth<TPage>
            (
                int deepth,
                object arg = null,
                Transform trans = null,
                bool exitCurPage = false
             ) where TPage : PageBaseScript {
            bool _ret = ShowPage<TPage>(arg, trans, exitCurPage);
            // 修改层级
            if (_ret) {
                // The shown page is now on top and active, so GetCurPage finds it.
                PageBaseScript _curPage = GetCurPage();
                _curPage.SetUIDepth(deepth, true);
            }
            return _ret;
        }

        //----------------------------------------------------------------------
        // 替换页面, 页面超出时直接关闭当前显示新的页面
        public bool ReplacePageWithDeepth<TPage>(int deepth, object arg = null, Transform trans = null)
            where TPage : PageBaseScript {
            return ShowPageWithDeepth<TPage>(deepth, arg, trans, true);
        }

        //----------------------------------------------------------------------
        // 返回到之前页面
        public virtual bool BackPage(object arg = null) {
            // Needs at least two ids, e.g. history [A, B, C] gives B; with one or none nothing
            // happens and false is returned.
            string _prePageId = GetPrePageId();
            if (string.IsNullOrEmpty(_prePageId)) {
                return false;
            }

            //退出当前页面
            PageBaseScript _curPage = GetCurPage();
            if (null != _curPage) {
                _curPage.ExitPage();
            }
            // Popped only after the previous id was read; the exited id goes to that page's
            // BackFromPage.
            string _exitedPageId = PopPageId();

            PageBaseScript _page;
            // A freshly created previous page gets EnterPage. A surviving one gets BackFromPage
            // with the exited page's id.
            if (GetOrCreatePage(_prePageId, out _page)) {
                _page.EnterPage(SceneBaseScript.S_CurScene.PagesRoot, arg);
            }
            else { //页面还在，会调用它的返回函数BackFromPage
                _page.BackFromPage(_exitedPageId, arg);
            }
            return true;
        }

        #region Page
        //----------------------------------------------------------------------
        // 退出页面
        public virtual void ExitActivePages() {
            int _pageCnt = mActivePageList.Count;
            // Walks backward because each ExitPage removes its page from mActivePageList through
            // OnPageExited; the id history is left as it is.
            for (int _i = _pageCnt - 1; _i >= 0; _i--) {
                mActivePageList[_i].ExitPage();
            }
        }

        //----------------------------------------------------------------------
        #region Page id Stack
        // 插入PageId
        public virtual void PushPageId(string pageId) {
            mPageList.Add(pageId);
        }

        //----------------------------------------------------------------------
        // 弹出PageId
        public virtual string PopPageId() {
            // An empty history pops an empty string instead of throwing.
            int _pageNum = mPageList.Count;
            if (_pageNum > 0) {
                int _topIdx = _pageNum - 1;
                string _pageId = mPageList[_topIdx];
                mPageList.RemoveAt(_topIdx);
                return _pageId;
            }

            return string.Empty;
        }

        //----------------------------------------------------------------------
        // 当前显示的页面Id,退出当前所有界面
        public virtual void ClearAllPages(bool remainCurPage) {
            // Read before the history is cleared so it can be pushed back as the only entry.
            string _curPageId = GetCurPageId();

            // 清除所有记录
            mPageList.Clear();

            //关闭活跃页面
            ClearAllActivePages(remainCurPage ? _curPageId : string.Empty);
            if (remainCurPage) {
                if (!string.IsNullOrEmpty(_curPageId)) {
                    PushPageId(_curPageId);
                }
            }
        }

        //----------------------------------------------------------------------
        public virtual void ClearAllActivePages(string remainPageId) {
            for (int _i = mActivePageList.Count - 1; _i >= 0; _i--) {
                PageBaseScript _page = mActivePageList[_i];
                // Pages with the matching id are kept and all others are exited, walking backward
                // since exiting removes them from the list.
                if (_page.GetCtlCompId() == remainPageId) {//Remain page
                    continue;
                }
                _page.ExitPage();
            }
        }
        #endregion Page id Stack

        //----------------------------------------------------------------------
        public virtual PageBaseScript GetCurPage() {
            return GetActivePage(GetCurPageId());
        }

        //----------------------------------------------------------------------
        public PageBaseScript GetActivePage(string pageId) {
            if (string.IsNullOrEmpty(pageId)) {
                return null;
            }

            // First active instance with that id, or null.
            return mActivePageList.FirstOrDefault(x => x.GetCtlCompId() == pageId);
        }

        //----------------------------------------------------------------------
        public void OnPageEntered(PageBaseScript page) {
            // Duplicate registrations are ignored.
            if (!mActivePageList.Contains(page)) {
                mActivePageList.Add(page);
            }
        }

        //----------------------------------------------------------------------
        public void OnPageExited(PageBaseScript page) {
            if (mActivePageList.Contains(page)) {
                mActivePageList.Remove(page);
            }
        }

        //----------------------------------------------------------------------
        // 获取或者创建页面。如果返回true表示页面需要初始化
        public virtual bool GetOrCreatePage(string pageId, out PageBaseScript page) {
            bool _isPageInit = false;
            page = GetActivePage(pageId);
            if (null == page) {// 如果没有找到，则创建页面
                // CreatePage may return null when no prefab has that id; true is still returned,
                // so a caller must check page itself.
                page = CreatePage(pageId);
                _isPageInit = true;
            }

            return _isPageInit;
        }

        //----------------------------------------------------------------------
        public bool IsPageOf(string pageId) {
            // Tests only the top of the history, whereas IsContainPage tests the whole history.
            return GetCurPageId() == pageId;
        }

        //----------------------------------------------------------------------
        public bool IsContainPage(string pageId) {
            return mPageList.Contains(pageId);
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// 创建页面
        /// </summary>
        protected virtual PageBaseScript CreatePage(string pageId) {
            PageBaseScript _pagePrefab = CreateRefComp<PageBaseScript>(pageId);
            if (null == _pagePrefab) {
                return null;
            }

            // Linking the container lets the page's EnterPage and ExitPage keep mActivePageList
            // current.
            _pagePrefab.PageContainer = this;
            return _pagePrefab;
        }
        #endregion Page

        //----------------------------------------------------------------------
        protected virtual string GetPrePageId() {
            int _pageNum = mPageList.Count;
            if (_pageNum > 1) {
                // Second entry from the top; empty when there is no earlier page.
                return mPageList[_pageNum - 2];
            }
            return string.Empty;
        }

        //----------------------------------------------------------------------
        protected virtual string GetCurPageId() {
            int _pageNum = mPageList.Count;
            if (_pageNum > 0) {
                return mPageList[_pageNum - 1];
            }
            // An empty history yields an empty id, which GetActivePage maps to no page.
            return string.Empty;
        }
    }
}
