/*
 * Manages a stack of UI pages by id. mPageList is the navigation stack, whose last entry is the
 * current page, and mActivePageList holds the live page instances that have entered and not yet
 * exited. ShowPage pushes an id, and creates and enters the page only when no live instance has
 * that id. BackPage exits and pops the top page, then re-enters or recreates the one below. Pages
 * report entry and exit through OnPageEntered and OnPageExited, which keep the active list in
 * step. The container survives scene loads, so the stack outlives a scene.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace TalreRia
{
    public abstract class PageContainerBaseScript : CtlCompBaseScript 
    {
        /// <summary>
        /// Navigation stack of page ids with the last entry current; the same id can appear more
        /// than once.
        /// </summary>
        protected List<string> mPageList = new List<string>();
        /// <summary>
        /// Live page instances, filled and emptied by OnPageEntered and OnPageExited.
        /// </summary>
        protected List<PageBaseScript> mActivePageList = new List<PageBaseScript>();

        protected override void Start()
        {
            GameObject.DontDestroyOnLoad(this.gameObject);

            base.Start();
        }

        /// <summary>
        /// 切换页面，把当前页面打开
        /// 也是Page切换的窗口方法
        /// </summary>
        public bool ShowPage(string pageId, object arg = null, Transform trans = null, bool exitCurPage = false)
        {
            //若是相同则不作相应
            if (GetCurPageId() == pageId)
            {
                // Showing the current page again is refused with false and leaves the stack alone.
                return false;
            }

            //获取还是生成Page
            PageBaseScript page = null;
            bool isCreate = GetOrCreatePage(pageId, out page);
            if (null == page)
            {
                // With no prefab registered for pageId, nothing changes and false is returned.
                return false;
            }

            //退出当前页面
            if (exitCurPage)
            {
                // The exited page's id stays in the stack, so a later BackPage to it recreates the
                // page from its prefab.
                var curPage = this.GetCurPage();
                if (curPage != null)
                {
                    curPage.ExitPage();
                }
            }

            //记录新建页面之前，要先记录页面堆栈，这样退出页面的时候，如果上一页面是当前页就会自动退过一
            PushPageId(pageId);

            // The id is pushed before EnterPage so the new page is already current while it
            // enters. When a live instance was found, only the id is pushed: stack [A,B] plus
            // ShowPage("A") gives [A,B,A], and A is not re-entered.
            if (isCreate)
            {
                // Without a given parent, new pages go under the current scene's PagesRoot.
                trans = trans == null ? SceneBaseScript.S_CurScene.PagesRoot : trans;
                page.EnterPage(trans, arg);
            }

            return true;
        }

        public bool ShowPage<TPage>(object para = null, Transform trans = null, bool exitCurPage = false) where TPage : PageBaseScript
        {
            return ShowPage(typeof(TPage).Name, para, trans, exitCurPage);
        }

        public bool ReplacePage<TPage>(object arg = null, Transform trans = null) where TPage : PageBaseScript
        {
            return this.ShowPage<TPage>(arg, trans, true);
        }

        public bool ShowPageWithDeepth<TPage>(int deepth, object arg = null, Transform trans = null, bool exitCurPage = false) where TPage : PageBaseScript
        {
            var bAdd = this.ShowPage<TPage>(arg, trans, exitCurPage);
            
            if (bAdd)
            {
                // After a successful show the pushed id is on top, so GetCurPage returns the page
                // just shown.
                var page = this.GetCurPage();
                page.SetUIDepth(deepth);
            }

            return bAdd;
        }

        public bool ReplacePageWithDeepth<TPage>(int deepth, object arg = null, Transform trans = null) where TPage : PageBaseScript
        {
            return this.ShowPageWithDeepth<TPage>(deepth, arg, trans, true);
        }

        /// <summary>
        /// 切换到前一个页面
        ///  退出当前界面
        ///  回退上一个Page界面
        /// </summary>
        public virtual bool BackPage(object arg = null)
        {
            // Needs at least two ids on the stack; otherwise it returns false without exiting
            // anything.
            string strPrePageId = this.GetPrePageId();
            if (string.IsNullOrEmpty(strPrePageId))
            {
                return false;
            }

            //退出当前界面
            var pageCur = this.GetCurPage();
            if (null != pageCur)
            {
                pageCur.ExitPage();
            }

            // Example: stack [A,B] exits B, pops "B" and leaves [A].
            string strCurPageId = PopPageId();

            //找到前一个界面并返回
            //先获取一下，为退出前的state赋值
            PageBaseScript pagePre = null;
            // A previous page that is still live only receives BackFromPage with the popped id.
            // One that was exited earlier is recreated and entered under PagesRoot with arg.
            if (this.GetOrCreatePage(strPrePageId, out pagePre))
            {
                pagePre.EnterPage(SceneBaseScript.S_CurScene.PagesRoot, arg);
            }
            else
            {
                pagePre.BackFromPage(strCurPageId, arg);
            }
            return true;
        }

        /// <summary>
        /// 按照指定FormId退回
        /// </summary>
        public virtual bool BackPageWithPageId(string pageId)
        {
            //当前后一致就直接返回
            if (this.GetCurPageId() == pageId)
            {
                return this.BackPage();
            }
            else
            {
                // Otherwise the named page is exited wherever it sits and the first matching id is
                // removed: [A,B,C] with "B" gives [A,C], with C staying current.
                PageBaseScript pageTarget = this.GetActivePage(pageId);

                pageTarget.ExitPage();

                int index = mPageList.IndexOf(pageId);
                if (index >= 0)
                {
                    mPageList.RemoveAt(index);
                }
                return true;
            }
        }

        //退出所有的页面
        public virtual void ExitActivePages()
        {
            int pages = mActivePageList.Count;
            // Runs downward because each ExitPage removes the page from mActivePageList through
            // OnPageExited; the id stack is left untouched.
            for (int i = pages - 1; i >= 0; --i)
            {
                var page = mActivePageList[i];
                page.ExitPage();
            }
        }

        public virtual void PushPageId(string pageId)
        {
            mPageList.Add(pageId);
        }

        /// <summary>
        /// 出栈：弹出栈顶元素
        /// </summary>
        public virtual string PopPageId()
        {
            int pages = mPageList.Count;
            if (pages > 0)
            {
                int index = pages - 1;
                string str = mPageList[index];
                mPageList.RemoveAt(index);
                return str;
            }
            // An empty stack yields string.Empty.
            return string.Empty;
        }

        /// <summary>
        /// 清除所有页面
        /// </summary>
        /// <param name="remainCurPage">是否需要保留当前页面</param>
        public virtual void ClearAllPages(bool remainCurPage = false)
        {
            // Captured before the stack is cleared, since GetCurPageId reads the stack.
            string curPageId = GetCurPageId();

            mPageList.Clear();
            ClearAllActivePages(remainCurPage ? curPageId : string.Empty);

            //把当前Page显示出来
            if (remainCurPage && !string.IsNullOrEmpty(curPageId))
            {
                // Example: [A,B,C] with remainCurPage leaves C live and the stack as [C].
                PushPageId(curPageId);
            }
        }

        public virtual void ClearAllActivePages(string remainPageId)
        {
            int cnt = mActivePageList.Count;
            // Runs downward for the same removal-during-loop reason as ExitActivePages; every live
            // page with the kept id is skipped.
            for (int i = cnt - 1; i >= 0; i--)
            {
                var item = mActivePageList[i];
                if (item.GetCtlCompId() == remainPageId)
                {
                    continue;
                }
                item.ExitPage();
            }
        }

        public virtual PageBaseScript GetCurPage()
        {
            return this.GetActivePage(this.GetCurPageId());
        }

        public PageBaseScript GetActivePage(string pageId)
        {
            // Null or empty ids, as returned for an empty stack, match no page.
            if (string.IsNullOrEmpty(pageId))
            {
                return null;
            }

            // Returns the first live instance whose id matches.
            return this.mActivePageList.FirstOrDefault(x => x.GetCtlCompId() == pageId);
        }

        public void OnPageEntered(PageBaseScript page)
        {
            // The Contains check keeps one instance from being registered twice.
            if (!mActivePageList.Contains(page))
            {
                mActivePageList.Add(page);
            }
        }

        public void OnPageExited(PageBaseScript page)
        {
            if (mActivePageList.Contains(page))
            {
                mActivePageList.Remove(page);
            }
        }

        /// <summary>
        /// 获取Page，如果没有就创建一个
        /// </summary>
        public virtual bool GetOrCreatePage(string pageId, out PageBaseScript page)
        {
            // Returns true only when a new instance was created; that instance is not parented or
            // active until EnterPage. page is null when no prefab is registered for pageId.
            bool bRet = false;
            page = this.GetActivePage(pageId);
            if (page == null)
            {
                page = this.CreatePage(pageId);
                bRet = true;
            }
            return bRet;
        }

        /// <summary>
        /// 判断当前页面是否是指定页面
        /// </summary>
        public bool IsPageOf(string pageId)
        {
            return this.GetCurPageId() == pageId;
        }

        /// <summary>
        /// 判断当前指定页面是否存在堆栈当中
        /// </summary>
        public bool IsContainPage(string pageId)
        {
            return this.mPageList.Contains(pageId);
        }

        protected virtual PageBaseScript CreatePage(string pageId)
        {
            PageBaseScript pb = this.CreateRefComp<PageBaseScript>(pageId);
            if (null == pb)
            {
                return null;
            }
            // Linking the container lets the page's EnterPage and ExitPage keep mActivePageList
            // current.
            pb.PageContainer = this;
            return pb;
        }

        protected virtual string GetPrePageId()
        {
            int pages = mPageList.Count;
            if (pages > 1)
            {
                // Example: [A,B,C] gives B; a single entry gives string.Empty.
                return mPageList[pages - 2];
            }
            return string.Empty;
        }

        protected virtual string GetCurPageId()
        {
            int pages = mPageList.Count;
            if (pages > 0)
            {
                // Top of the stack, or string.Empty when the stack is empty.
                return mPageList[pages - 1];
            }
            return string.Empty;
        }
    }
}
