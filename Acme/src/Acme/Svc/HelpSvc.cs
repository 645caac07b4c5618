/*
 * Holds shared UI helpers for showing item details and item views, showing reward lists, working
 * on Unity object hierarchies, and formatting large numbers and countdowns. The constructor sets
 * up the unit suffixes for number formatting and the fixed base time for second offsets. The
 * tid-based overloads build a temporary display item and pass it to the item-based overloads,
 * which choose a page or view by item type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Acme.Blocks;
using Acme.Configs.CardMagic;
using Acme.Protoes;
using Acme.Server.Common;
using TalreRia;
using UnityEngine;

namespace Acme.Svc
{
    public class HelpSvc : SvcBase<HelpSvc>
    {
        public HelpSvc()
        {
            LogPath = "Log.txt";

            // Index n holds the suffix for a number with n+1 three-digit groups. FormatNormalNum
            // always produces at least two groups, so the first entry is never selected.
            mNumUnitList = new List<string>()
            {
                string.Empty,
                "K",
                "M",
                "G",
            };

            mBaseTime = new DateTime(2018, 1, 1);
        }
        public override void Init()
        {
            base.Init();
        }

        public void ShowItemDetailPage(ItemEntity item)
        {
            // Card items open the card page with the function buttons hidden; all other items open
            // the generic page with the use button hidden. The as-cast gives null when a
            // card-typed item is not a CardItemEntity.
            if (item.ItemType == Acme.Configs.CardMagic.ItemType.MonsterCard ||
                item.ItemType == Acme.Configs.CardMagic.ItemType.ComsumeCard)
            {
                var para = new CardDetailPageScript.Para()
                {
                    CardItem = item as CardItemEntity,
                    IsShowFuncBtns = false,
                };
                PageMgr.Instance.ShowPage<CardDetailPageScript>(para);
            }
            else
            {
                var para = new ItemDetailPageScript.Para()
                {
                    Item = item,
                    IsHideUseBtn = true
                };
                PageMgr.Instance.ShowPage<ItemDetailPageScript>(para);
            }
        }
        public void ShowItemDetailPage(int tid, int cnt)
        {
            // A temporary item is built from the template id with Eid 0 and the given count, used
            // only for display.
            var item = ItemFactory.CreateItem<ItemEntity>(tid);
            item.Eid = 0;
            item.Cnt = cnt;
            ShowItemDetailPage(item);
        }
        public ItemBaseViewScript CreateItemView(int tid, int cnt = 1)
        {
            var item = ItemFactory.CreateItem<ItemEntity>(tid);
            item.Eid = 0;
            item.Cnt = cnt;
            return CreateItemView(item);
        }
        public ItemBaseViewScript CreateItemView(ItemEntity item)
        {
            // Consumable and monster cards use the card view, fragments use the fragment view, and
            // every other type falls back to the plain item view.
            if (item.ItemType == ItemType.ComsumeCard || item.ItemType == ItemType.MonsterCard)
            {
                var view = AppEnv.Instance.CreateRefComp<CardViewScript>();
                view.SetData(item);
                return view;
            }
            else if (item.ItemType == ItemType.CardFrag)
            {
                var view = AppEnv.Instance.CreateRefComp<CardFragViewScript>();
                view.SetData(item);
                return view;
            }
            else
            {
                var view = AppEnv.Instance.CreateRefComp<ItemViewScript>();
                view.SetData(item);
                return view;
            }
        }

        public void ShowGainItems(List<TC> tcList)
        {
            var para = new ShowItemOneByOnePageScript.Para();
            para.TCList.AddRange(tcList);

            PageMgr.Instance.ShowPage<ShowItemOneByOnePageScript>(para);
        }
        public void ShowGainItems(List<TCJ> tcjList)
        {
            // Only Tid and Cnt are copied into each TC before the list goes to the TC overload.
            var tcList = tcjList.Select(x => new TC()
            {
                Tid = x.Tid,
                Cnt = x.Cnt
            }).ToList();
            ShowGainItems(tcList);
        }

        // destroy all children of trans
        public void DestroyChildren(Transform trans)
        {
            // Unity's Destroy is deferred until the end of the frame, so childCount and the child
            // indices stay the same while this loop runs.
            var count = trans.childCount;
            for (int i = count - 1; i >= 0; i--)
            {
                var child = trans.GetChild(i).gameObject;
                GameObject.Destroy(child);
            }
        }

        public void SetLayerWithAllChild(GameObject go, int layerIndex)
        {
            go.layer = layerIndex;
            // GetComponentsInChildren includes go's own transform but skips inactive children, so
            // those children keep their old layer.
            foreach (var e in go.GetComponentsInChildren<Transform>())
            {
                e.gameObject.layer = layerIndex;
            }
        }

        string LogPath;
        public void Log(object obj)
        {
        }

        List<string> mNumUnitList;
        public string FormatNormalNum(float num)
        {
            // Values below 1000 are returned as the plain float text, with no unit.
            if (num < 1000)
            {
                return "" + num;
            }
            var av = new List<uint>();
            // Breaks the integer part into three-digit groups, least significant first. For
            // 1234567 the groups are 567, then 234, then 1, and the reversed list is [1, 234,
            // 567].
            uint tmp = (uint)num;
            uint num_uint = tmp;
            av.Add(num_uint % 1000u);
            while (true)
            {
                tmp /= 1000u;
                if (tmp >= 1000u)
                {
                    av.Add(tmp % 1000u);
                }
                else
                {
                    av.Add(tmp);
                    break;
                }
            }
            av.Reverse();

            // The group count picks the suffix and the first two groups form the value. In the
            // example, 3 groups give M and 1 + 234/1000 = 1.234, which formats as 1.2M; 1500
            // becomes 1.5K.
            string unit = mNumUnitList[av.Count - 1];
            float n = (float)av[0] + (float)av[1] / 1000;
            return string.Format("{0:#.0}{1}", n, unit);
        }

        public string GetTimeDownStrByServerTime(long dt)
        {
            // The server timestamp is converted to local ticks before it is compared with the
            // local clock, and a moment already past shows all zeros.
            dt = Singleton<TimeSvc>.Instance.GetLocalTimeByServerTime(dt);
            var now = DateTime.Now.Ticks;
            if (dt < now)
            {
                return "00:00:00";
            }
            var offTime = TimeSpan.FromTicks(dt - DateTime.Now.Ticks);
            return GetTimeDownStr(offTime);
        }
        public string GetTimeDownStr(TimeSpan offTime)
        {
            string timeStr = string.Empty;
            // A span of at least one day shows only the whole days with a localized label, so 1
            // day 3 hours becomes " 01 " plus the label. Shorter spans show hh:mm:ss, so 2h5m9s
            // becomes 02:05:09.
            if (offTime.Days > 0)
            {
                timeStr = string.Format(" {0:00} {1}", offTime.Days, AppEnv.Instance.GetLangContent("Pub_Days"));
            }
            else
            {
                timeStr = string.Format("{0:00}:{1:00}:{2:00}", offTime.Hours, offTime.Minutes, offTime.Seconds);
            }
            return timeStr;
        }
        DateTime mBaseTime;
        public int GetSecondsFromBaseTime(DateTime time)
        {
            // Whole seconds since the base time set in the constructor, truncated to int; times
            // before the base give negative values.
            return (int)(time - mBaseTime).TotalSeconds;
        }
    }
}
