/*
 * Keeps the client's copy of the player's card decks in a pool and exchanges deck changes with the
 * server. Each Req method sends a request, and the matching Resp handler registered in Init
 * applies the reply. Replies carrying deck data either add a new entity or re-initialise the one
 * already pooled under the same case name, so the name is what identifies a deck. Card and rune
 * slot requests are sent for the current deck, which SetCurCase selects by name. On success, the
 * change is applied to the deck named in the reply and the card/rune red point is refreshed. Slot,
 * clear and copy replies with a failing error code raise it through SysEventSvc, and slot replies
 * then stop before touching any deck.
 */
#region

using System;
using Acme.Blocks;
using Acme.Client.Net;
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Protoes;
using Acme.Server.Common;
using Acme.Server.Common.Err;

#endregion

namespace Acme.Svc
{
    /// <summary>
    ///     套牌
    /// </summary>
    public class CardCaseSvc : SvcBase<CardCaseSvc>
    {
        /// <summary>
        /// Owns every deck entity; being readonly it is never replaced, and Sweep forwards to its
        /// own Sweep.
        /// </summary>
        private readonly CardCasePool mCasePool = new CardCasePool();

        /// <summary>
        /// The current deck is held by name, not by reference, so CurCase looks it up in the pool
        /// on each access and a deck re-initialised from a reply under the same name stays current.
        /// </summary>
        private string mCurCaseName = "Main";
        /// <summary>
        /// Holds only one pending unlock callback: a second ReqUnlockRune before the reply replaces
        /// the first, and RespUnlockRune clears it before invoking.
        /// </summary>
        public Action<SC_CardCase_UnlockRune> mCb_UnlockRune;
        #region Svc自己的方法

        /// <summary>
        /// Must run before any Req method is used, so that each reply has its handler registered
        /// here.
        /// </summary>
        public override void Init()
        {
            // Each handler registered here is matched to its server reply by the SC command id;
            // the matching Req methods send the CS id.
            NetSvc.SocketSvcInstance.AddCommand(
                new Command<SC_CardCase_GetCaseList>(CMD_CardCase.CMD_SC_CardCase_GetCaseList, RespGetCaseList));

            NetSvc.SocketSvcInstance.AddCommand(
                new Command<SC_CardCase_UpCase>(CMD_CardCase.CMD_SC_CardCase_UpCase, RespUpCardCase));
            NetSvc.SocketSvcInstance.AddCommand(
                new Command<SC_CardCase_DnCase>(CMD_CardCase.CMD_SC_CardCase_DnCase, RespDnCardCase));
            NetSvc.SocketSvcInstance.AddCommand(
                new Command<SC_CardCase_UpRune>(CMD_CardCase.CMD_SC_CardCase_UpRune, RespUpRuneCase));
            NetSvc.SocketSvcInstance.AddCommand(
                new Command<SC_CardCase_DnRune>(CMD_CardCase.CMD_SC_CardCase_DnRune, RespDnRuneCase));

            NetSvc.SocketSvcInstance.AddCommand(
                new Command<SC_CardCase_GetCase>(CMD_CardCase.CMD_SC_CardCase_GetCase, RespGetCase));
            NetSvc.SocketSvcInstance.AddCommand(
                new Command<SC_CardCase_ClearCase>(CMD_CardCase.CMD_SC_CardCase_ClearCase, RespClearCase));
            NetSvc.SocketSvcInstance.AddCommand(
                new Command<SC_CardCase_CopyCase>(CMD_CardCase.CMD_SC_CardCase_CopyCase, RespCopyCase));
            NetSvc.SocketSvcInstance.AddCommand(
                new Command<SC_CardCase_UnlockRune>(CMD_CardCase.CMD_SC_CardCase_UnlockRune, RespUnlockRune));
        }

        public override void Sweep()
        {
            base.Sweep();

            // Base cleanup runs first, then the deck pool is swept as well.
            mCasePool.Sweep();
        }

        #endregion

        #region Case 管理

        /// <summary>
        ///     套牌集合。
        /// </summary>
        public CardCasePool CasePool
        {
            get { return mCasePool; }
        }

        /// <summary>
        ///     主套牌
        /// </summary>
        public CardCaseEntity MainCase
        {
            get { return mCasePool.CardCase_Main; }
        }

        /// <summary>
        ///     KK 套牌
        /// </summary>
        public CardCaseEntity KKCase
        {
            get { return mCasePool.CardCase_KK; }
        }


        /// <summary>
        ///     当前套牌
        /// </summary>
        public CardCaseEntity CurCase
        {
            // Returns whatever the pool gives for the stored name, which is null when no deck with
            // that name has been added yet. The slot Req methods read CaseName from it directly.
            get { return mCasePool.GetCase(mCurCaseName); }
        }

        /// <summary>
        ///     设置当前 Case
        /// </summary>
        public void SetCurCase(CardCaseEntity cardCase)
        {
            // A null argument selects the main deck by reading the name of the pool's
            // CardCase_Main.
            if (cardCase == null)
            {
                mCurCaseName = mCasePool.CardCase_Main.CaseName;
            }
            else
            {
                mCurCaseName = cardCase.CaseName;
            }
        }

        /// <summary>
        ///     当前套牌能用的卡片数
        /// </summary>
        public int GetCurMaxSlotCnt_Card()
        {
            // The card slot limit comes from the player's level info, not from any deck, so the
            // result is the same whichever deck is current.
            PlayerLvInfo lvInfo = Singleton<PlayerSvc>.Instance.Player.GetPlayerLvInfo();

            int maxSlotNum = lvInfo.MaxCaseCardSlotCnt;

            return maxSlotNum;
        }

        /// <summary>
        ///     当前套牌能用的符文数
        /// </summary>
        public int GetCurMaxSlotCnt_Rune()
        {
            // Same lookup as the card limit, reading the rune slot count instead.
            PlayerLvInfo lvInfo = Singleton<PlayerSvc>.Instance.Player.GetPlayerLvInfo();

            int maxSlotNum = lvInfo.MaxCaseRuneSlotCnt;

            return maxSlotNum;
        }


        public void ReqGetCaseList()
        {
            var pbData = new CS_CardCase_GetCaseList();

            NetSvc.SocketSvcInstance.SendProtoData(CMD_CardCase.CMD_CS_CardCase_GetCaseList, pbData);
        }

        /// <summary>
        /// Merges rather than replaces: decks in the reply are added or re-initialised by name, and
        /// pooled decks missing from the reply are left as they are.
        /// </summary>
        private void RespGetCaseList(SocketSvc socketSvc, string cmdId, SC_CardCase_GetCaseList protoData)
        {
            foreach (CardCase_CaseData caseData in protoData.CaseDataList)
            {
                CardCaseEntity cardCaseExist = CasePool.GetCase(caseData.CaseName);
                if (cardCaseExist == null)
                {
                    CasePool.AddCase(new CardCaseEntity(caseData));
                }
                else
                {
                    cardCaseExist.Init(caseData);
                }
            }

            // Each time the list arrives, any deck chosen before is replaced by the main deck as
            // the current one.
            SetCurCase(MainCase);
        }

        public void ReqGetCase()
        {
            // The request carries no deck name; RespGetCase files the returned deck under the name
            // given in the reply.
            var pbData = new CS_CardCase_GetCase();

            NetSvc.SocketSvcInstance.SendProtoData(CMD_CardCase.CMD_CS_CardCase_GetCase, pbData);
        }

        private void RespGetCase(SocketSvc socketSvc, string cmdId, SC_CardCase_GetCase protoData)
        {
            CardCase_CaseData caseData = protoData.CaseData;
            // Same add-or-reinit step as RespGetCaseList, for one deck, but the current deck is
            // left unchanged.
            CardCaseEntity cardCaseExist = CasePool.GetCase(caseData.CaseName);
            if (cardCaseExist == null)
            {
                CasePool.AddCase(new CardCaseEntity(caseData));
            }
            else
            {
                cardCaseExist.Init(caseData);
            }
        }

        public void ReqClearCase(string caseName)
        {
            var pbData = new CS_CardCase_ClearCase
            {
                CaseName = caseName
            };

            NetSvc.SocketSvcInstance.SendProtoData(CMD_CardCase.CMD_CS_CardCase_ClearCase, pbData);
        }

        /// <summary>
        /// Only reports failure. On success the pooled deck keeps its old contents until a GetCase
        /// or GetCaseList reply refreshes it.
        /// </summary>
        private void RespClearCase(SocketSvc socketSvc, string cmdId, SC_CardCase_ClearCase protoData)
        {
            bool result = ErrInfo.CheckIsSucc(protoData.ErrCode);
            if (!result)
            {
                Singleton<SysEventSvc>.Instance.RaiseErrEvent(protoData.ErrCode);
            }
        }

        public void ReqCopyCase(string tarCaseName, string sourceCaseName)
        {
            var pbData = new CS_CardCase_CopyCase
            {
                TargetCaseName = tarCaseName,
                SourceCaseName = sourceCaseName
            };

            NetSvc.SocketSvcInstance.SendProtoData(CMD_CardCase.CMD_CS_CardCase_CopyCase, pbData);
        }

        /// <summary>
        /// As with clearing, a successful copy is not applied locally; the target deck changes in
        /// the pool only when it is fetched again.
        /// </summary>
        private void RespCopyCase(SocketSvc socketSvc, string cmdId, SC_CardCase_CopyCase protoData)
        {
            bool result = ErrInfo.CheckIsSucc(protoData.ErrCode);
            if (!result)
            {
                Singleton<SysEventSvc>.Instance.RaiseErrEvent(protoData.ErrCode);
            }
        }

        #endregion

        #region Card

        /// <summary>
        /// Puts the card with entity id cardEid into slot pos of the current deck, whose name is
        /// read from CurCase at send time.
        /// </summary>
        public void ReqUpCardCase(long cardEid, int pos)
        {
            var pbData = new CS_CardCase_UpCase
            {
                CaseName = CurCase.CaseName,
                Eid = cardEid,
                Pos = pos
            };

            NetSvc.SocketSvcInstance.SendProtoData(CMD_CardCase.CMD_CS_CardCase_UpCase, pbData);
        }

        private void RespUpCardCase(SocketSvc socketSvc, string cmdId, SC_CardCase_UpCase protoData)
        {
            bool result = ErrInfo.CheckIsSucc(protoData.ErrCode);
            if (!result)
            {
                Singleton<SysEventSvc>.Instance.RaiseErrEvent(protoData.ErrCode);
                // Returning here leaves the pool and red points as they were when the server
                // rejects the move.
                return;
            }

            // The case name echoed in the reply is used rather than the current one, so the
            // requested deck is updated even if the current deck changed while the request was in
            // flight.
            CardCaseEntity caseEntity = mCasePool.GetCase(protoData.CaseName);
            caseEntity.UpCase4Card(protoData);

            //刷新红点
            Singleton<RedPointSvc>.Instance.RefreshRedPoint_CardRune();
        }

        /// <summary>
        /// Empties slot pos of the current deck; no card id is sent.
        /// </summary>
        public void ReqDnCardCase(int pos)
        {
            var pbData = new CS_CardCase_DnCase
            {
                CaseName = CurCase.CaseName
            };
            pbData.Pos = pos;

            NetSvc.SocketSvcInstance.SendProtoData(CMD_CardCase.CMD_CS_CardCase_DnCase, pbData);
        }

        private void RespDnCardCase(SocketSvc socketSvc, string cmdId, SC_CardCase_DnCase protoData)
        {
            bool result = ErrInfo.CheckIsSucc(protoData.ErrCode);
            if (!result)
            {
                Singleton<SysEventSvc>.Instance.RaiseErrEvent(protoData.ErrCode);
                return;
            }

            CardCaseEntity caseEntity = mCasePool.GetCase(protoData.CaseName);
            caseEntity.DnCase4Card(protoData);
            //刷新红点
            Singleton<RedPointSvc>.Instance.RefreshRedPoint_CardRune();
        }

        #endregion

        #region Rune

        /// <summary>
        /// Rune counterpart of ReqUpCardCase, sending the rune's entity id for slot pos of the
        /// current deck.
        /// </summary>
        public void ReqUpRuneCase(long runeEid, int pos)
        {
            var pbData = new CS_CardCase_UpRune
            {
                CaseName = CurCase.CaseName,
                RuneEid = runeEid,
                Pos = pos
            };

            NetSvc.SocketSvcInstance.SendProtoData(CMD_CardCase.CMD_CS_CardCase_UpRune, pbData);
        }

        private void RespUpRuneCase(SocketSvc socketSvc, string cmdId, SC_CardCase_UpRune protoData)
        {
            bool result = ErrInfo.CheckIsSucc(protoData.ErrCode);
            if (!result)
            {
                Singleton<SysEventSvc>.Instance.RaiseErrEvent(protoData.ErrCode);
                return;
            }

            // As with the card replies, the deck is found by the case name in the reply, and the
            // red point is refreshed after the change.
            CardCaseEntity caseEntity = mCasePool.GetCase(protoData.CaseName);
            caseEntity.UpCase4Rune(protoData);
            //刷新红点
            Singleton<RedPointSvc>.Instance.RefreshRedPoint_CardRune();
        }

        public void ReqDnRuneCase(int pos)
        {
            var pbData = new CS_CardCase_DnRune
            {
                CaseName = CurCase.CaseName
            };
            pbData.Pos = pos;

            NetSvc.SocketSvcInstance.SendProtoData(CMD_CardCase.CMD_CS_CardCase_DnRune, pbData);
        }

        private void RespDnRuneCase(SocketSvc socketSvc, string cmdId, SC_CardCase_DnRune protoData)
        {
            bool result = ErrInfo.CheckIsSucc(protoData.ErrCode);
            if (!result)
            {
                Singleton<SysEventSvc>.Instance.RaiseErrEvent(protoData.ErrCode);
                return;
            }

            CardCaseEntity caseEntity = mCasePool.GetCase(protoData.CaseName);
            caseEntity.DnCase4Rune(protoData);
            //刷新红点
            Singleton<RedPointSvc>.Instance.RefreshRedPoint_CardRune();
        }

        #endregion
        #region 解锁符文技能

        /// <summary>
        ///     解锁符文技能
        /// </summary>
        /// <param name="runeTid"></param>
        /// <param name="cb"></param>
        public void ReqUnlockRune(int runeTid, Action<SC_CardCase_UnlockRune> cb)
        {
            // The callback is stored before sending so it is in place when the reply arrives. The
            // request names a rune template id and no deck.
            mCb_UnlockRune = cb;
            var pbData = new CS_CardCase_UnlockRune
            {
                RuneTid = runeTid
            };

            NetSvc.SocketSvcInstance.SendProtoData(CMD_CardCase.CMD_CS_CardCase_UnlockRune, pbData);
        }

        /// <summary>
        /// There is no error-code check here: the whole reply, failure included, goes to the
        /// caller's callback, which must inspect it. If no callback is pending, the reply is
        /// dropped.
        /// </summary>
        private void RespUnlockRune(SocketSvc socketSvc, string cmdId, SC_CardCase_UnlockRune protoData)
        {
            if (mCb_UnlockRune!=null)
            {
                // The field is cleared before the call, so each request's callback runs once. A
                // callback that issues a new ReqUnlockRune keeps its new callback.
                Action<SC_CardCase_UnlockRune> cb = mCb_UnlockRune;
                mCb_UnlockRune = null;
                cb(protoData);
            }
        }

        #endregion

        #region 事件

        public event Action<CardItemEntity> EnterEditingEvent;

        /// <summary>
        /// Invokes the editing event with card; with no subscribers the null check makes this a
        /// no-op.
        /// </summary>
        public void RaiseEnterEditingEvent(CardItemEntity card)
        {
            if (EnterEditingEvent != null)
            {
                EnterEditingEvent(card);
            }
        }

        #endregion
        /// <summary>
        ///     计算套牌战力
        /// </summary>
        public int CalcCaseStrength(G_CaseData casedata)
        {
            // Sums the strength of each card in the deck data; an empty card list gives 0.
            var strengthSum = 0;
            foreach (G_CaseCardData it in casedata.CaseCardDataList)
            {
                strengthSum += CalcCardStrength(it.CardData);
            }
            return strengthSum;
        }


        /// <summary>
        ///     计算卡片战力
        /// </summary>
        private int CalcCardStrength(G_CardData it)
        {
            // The card's template id is derived from its entity id to look up its quality in the
            // item config.
            var item = Singleton<ItemCfgCollection>.Instance.GetItemInfo<CardItemInfo>(ItemInfo.GetTidFromEid(it.CardEid));

            // Strength is 80 + (25 + (quality - 1) * 30) + (25 + (level - 1) * 30), using the
            // quality's enum value. For quality value 3 and level 2 this is 80 + 85 + 55 = 220;
            // quality value 1 and level 1 give 130.
            int strength = 80;
            EQuality quality = item.Quality;
            strength += 25 + ((int)quality - 1)*30;
            strength += 25 + (it.CardLevel - 1)*30;

            return strength;
        }
    }
}
