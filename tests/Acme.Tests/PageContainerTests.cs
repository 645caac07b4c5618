/*
 * Drives a page container through a scene load, two page pushes and one back step, checking the
 * page-id stack, the live page list, parenting under the scene's PagesRoot and the exact order of
 * page callbacks. The nested subclasses expose the container's protected lists and log each page
 * hook into Calls. An Engine.Tick follows each action before anything is asserted.
 */
using System.Collections.Generic;
using System.Linq;
using TalreRia;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine stand-in, the services and the config tables are process-wide, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Acme.Tests
{
    public class PageContainerTests
    {
        /// <summary>
        /// Static so pages the container creates can log without holding a reference to the test.
        /// It is never cleared, so the exact-sequence assertion at the end assumes no other test
        /// writes to it.
        /// </summary>
        static readonly List<string> Calls = new List<string>();

        public class PageTestScene : SceneBaseScript { }

        public class PageTestContainer : PageContainerBaseScript
        {
            /// <summary>
            /// Returns the container's own list instances, so the assertions see its live state
            /// rather than a copy.
            /// </summary>
            public List<string> Stack => mPageList;
            public List<PageBaseScript> Active => mActivePageList;
        }

        public class PageTestFirst : PageBaseScript
        {
            /// <summary>
            /// Calls base so the page is still attached under the given parent; the PagesRoot
            /// assertion depends on that.
            /// </summary>
            public override void EnterPage(Transform parent, object arg) { Calls.Add("First.EnterPage " + arg); base.EnterPage(parent, arg); }
            /// <summary>
            /// Does not call base, and records only the popped page's id and the argument given to
            /// BackPage.
            /// </summary>
            public override void BackFromPage(string pageId, object arg = null) { Calls.Add("First.BackFromPage " + pageId + " " + arg); }
            protected override void OnDestroy() { Calls.Add("First.OnDestroy"); }
        }

        public class PageTestSecond : PageBaseScript
        {
            public override void EnterPage(Transform parent, object arg) { Calls.Add("Second.EnterPage " + arg); base.EnterPage(parent, arg); }
            protected override void OnDestroy() { Calls.Add("Second.OnDestroy"); }
        }

        [Fact]
        public void ShowsTwoPagesThenGoesBackToTheFirst()
        {
            PageTestContainer container = null;
            // The factory runs during the load, so the container is handed out through the
            // captured variable.
            SceneManager.Register("PageTestScene", () =>
            {
                var scene = new GameObject("Scene");
                new GameObject("PagesRoot").transform.SetParent(scene.transform, false);
                scene.AddComponent<PageTestScene>();
                container = new GameObject("PageMgr").AddComponent<PageTestContainer>();
            });
            SceneManager.LoadScene("PageTestScene");
            // Until this tick runs the factory, container is still null and the next line would
            // throw.
            Engine.Tick(0.1f);

            Assert.True(container.ShowPage<PageTestFirst>("a"));
            Engine.Tick(0.1f);
            Assert.True(container.ShowPage<PageTestSecond>("b"));
            Engine.Tick(0.1f);

            // Page ids are the type names, bottom of the stack first.
            Assert.Equal(new[] { "PageTestFirst", "PageTestSecond" }, container.Stack);
            var first = (PageTestFirst)container.Active[0];
            var second = container.Active[1];
            Assert.IsType<PageTestSecond>(second);
            Assert.Same(SceneBaseScript.S_CurScene.PagesRoot, second.transform.parent);
            // Pushing the second page leaves the first one active as well.
            Assert.True(first.gameObject.activeInHierarchy && second.gameObject.activeInHierarchy);

            // The popped page's id and this argument arrive at the page below through
            // BackFromPage.
            Assert.True(container.BackPage("back"));
            Engine.Tick(0.1f);

            Assert.Equal(new[] { "PageTestFirst" }, container.Stack);
            Assert.Equal(new PageBaseScript[] { first }, container.Active);
            // The overloaded == makes a destroyed component compare equal to null while the
            // variable still holds it.
            Assert.True(second == null);
            // The popped page is gone from the hierarchy, not just deactivated.
            Assert.Single(SceneBaseScript.S_CurScene.PagesRoot.GetComponentsInChildren<PageBaseScript>());
            // The back notification to the first page comes before the second page is destroyed.
            Assert.Equal(new[] { "First.EnterPage a", "Second.EnterPage b", "First.BackFromPage PageTestSecond back", "Second.OnDestroy" }, Calls);
        }
    }
}
