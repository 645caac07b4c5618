/*
 * Base for pages managed by a PageContainerBaseScript. Entering parents the page and registers it
 * as active with its container; exiting destroys it and unregisters it. The back methods ask the
 * container to pop pages. The container assigns PageContainer when it creates the page, so a page
 * made any other way skips the registration calls.
 */
using UnityEngine;
using UnityEngine.UI;

namespace TalreRia
{
    public abstract class PageBaseScript : CtlCompBaseScript
    {
        private PageContainerBaseScript mPageContainer;
        public PageContainerBaseScript PageContainer
        {
            set { mPageContainer = value; }
            get { return mPageContainer; }
        }
        public virtual void EnterPage(Transform parent, object arg)
        {
            // Passing false keeps the prefab's local layout rather than its world position under
            // the new parent.
            this.transform.SetParent(parent, false);
            if (null != mPageContainer)
            {
                mPageContainer.OnPageEntered(this);
            }
        }

        public virtual void ExitPage()
        {
            // Destroy is deferred to the end of the frame, so the page is still intact when the
            // container is told it exited.
            GameObject.Destroy(this.gameObject);
            if (null != mPageContainer)
            {
                mPageContainer.OnPageExited(this);
            }
        }

        /// <summary>
        /// 从其它页面回到当前界面
        /// </summary>
        public virtual void BackFromPage(string pageId, object arg = null)
        {

        }

        /// <summary>
        /// 回到上级页面
        /// </summary>
        public virtual void OnBackPage()
        {
            // Uses the class name as the page id, matching the id given through ShowPage<TPage>.
            // Unlike the overload below, this one expects PageContainer to be set.
            var strPageId = this.GetType().Name;
            this.mPageContainer.BackPageWithPageId(strPageId);
        }

        public virtual void OnBackPage (object arg)
        {
            if (this.mPageContainer != null)
            {
                this.mPageContainer.BackPage(arg);
            }
        }

        public void SetUIDepth (int sortingOrder, bool isSupportGraphicRaycaster = true)
        {
            var orderChecker = this.GetComponent<UIDepthScript>();
            // A UIDepthScript that already exists is left as is, so a second call with a different
            // order changes nothing.
            if (orderChecker == null)
            {
                orderChecker = this.gameObject.AddComponent<UIDepthScript>();
                orderChecker.isSupportGraphicRaycaster = isSupportGraphicRaycaster;
                orderChecker.order = sortingOrder;
            }
        }
    }
}
