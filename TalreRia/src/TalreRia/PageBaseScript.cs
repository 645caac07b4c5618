/*
 * Base for UI pages driven by a PageContainerBaseScript. The container sets PageContainer when it
 * creates a page. EnterPage then parents the page and registers it as active, ExitPage destroys
 * and unregisters it, and BackFromPage is an empty hook called when a page above this one is
 * closed.
 */
using System;

using UnityEngine;

namespace TalreRia {
    /// <summary>
    /// UI页面基类
    /// </summary>
    public abstract class PageBaseScript : CtlCompBaseScript {
        //----------------------------------------------------------------------
        private PageContainerBaseScript mPageContainer;
        public PageContainerBaseScript PageContainer {
            get {
                return mPageContainer;
            }

            set {
                mPageContainer = value;
            }
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// 进入页面调用
        /// </summary>
        /// <param name="parent">页面所属父节点</param>
        public virtual void EnterPage(Transform parent, System.Object arg) {
            // Keeps the page's local position, rotation and scale rather than its world placement.
            transform.SetParent(parent, false);
            if (null != mPageContainer) {
                mPageContainer.OnPageEntered(this);
            }
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// 退出页面调用
        /// </summary>
        public virtual void ExitPage() {
            // Unity defers destruction to the end of the frame, so the container can still read
            // this page while unregistering it.
            Destroy(gameObject); //默认退出时删去自身
            if (null != mPageContainer) {
                mPageContainer.OnPageExited(this);
            }
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// 从其他页面返回到本页面调用
        /// </summary>
        public virtual void BackFromPage(string pageId, System.Object arg = null) {
        }


        //----------------------------------------------------------------------
        public virtual void OnBackPage() {
            mPageContainer.BackPage(null);
        }

        //----------------------------------------------------------------------
        public virtual void OnBackPage(System.Object arg) {
            if (mPageContainer != null) {
                mPageContainer.BackPage(arg);
            }
        }

        //----------------------------------------------------------------------
        #region UIDepth
        public void SetUIDepth(int sortingOrder, bool isSupportGraphicRaycaster = true) {
            // Adds a UIDepthScript only if none exists; an existing one keeps its current order
            // and raycaster setting.
            UIDepthScript _uiDepth = GetComponent<UIDepthScript>();
            if (_uiDepth == null) {
                _uiDepth = gameObject.AddComponent<UIDepthScript>();
                _uiDepth.isSupportGraphicRaycaster = isSupportGraphicRaycaster;
                _uiDepth.order = sortingOrder;

            }
        }
        #endregion UIDepth
    }
}
