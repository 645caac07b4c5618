/*
 * Runs one card battle on a tick clock. Init builds a SummonerEntity for each seat, picks the
 * local one and seeds the shared ManagedRandom, and Start lets ticks run. Each OnPassSpeedTime
 * call drains the op looper, moves the clock one tick through PassSpeedTime, drains the looper
 * again and then replays any recorded ops that are due. It repeats while the local tick trails the
 * server's. Ops built anywhere in the battle reach the shared looper through CacheOp. Stop halts
 * the looper and sets a stop request that the tick loop completes, and Sweep also cancels every
 * scheduled task.
 */
using System.Collections.Generic;
using System.Linq;
using Acme.Blocks;
using Acme.Protoes;
using Acme.Svc;
using Acme.Server.Common.ScheduleTask;
using Acme.Server.Common;
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Client.Net.Protocol;
using Acme.Server.CardMagic.Fight.GameLogic.Operation;
using Acme.Configs.CardMagic;
namespace Acme.Server.CardMagic.Fight.GameLogic
{
    public class Game : ISweep
    {
        public static int NET_CD = 8;

        private string mId = string.Empty;

        private Lobby_LobbyPattern mLobbyPattern = Lobby_LobbyPattern.Arena;

        /// <summary>
        /// Holds one entity per seat, in the order of the init data, and is rebuilt by each Init.
        /// OppSummoner and GetOppSummoner pick the opponent by this order.
        /// </summary>
        private List<SummonerEntity> mSummonerList = new List<SummonerEntity>();

        private SummonerEntity mSelfSummoner;

        /// <summary>
        /// Every op passes through this queue by way of CacheOp. Update drains it twice in each
        /// tick, and Stop halts it.
        /// </summary>
        private OpsExeLooper mExeLooper = new OpsExeLooper();
        /// <summary>
        /// Only the replay Init sets this. Ticks consume its op list, its presence makes IsRec
        /// true, and it is sent back through FightSvc once a stop completes.
        /// </summary>
        private G_Fight_BattleRec mBattleRec;
        private bool mIsCfmStarted = false;

        /// <summary>
        /// Holds the last id handed out by GenAutoId.
        /// </summary>
        public int mAutoId = 0;

        /// <summary>
        /// Local tick count. It starts from the game data and only PassSpeedTime raises it, once
        /// the start countdown is over.
        /// </summary>
        private int mGSpeedTime = 0;
        /// <summary>
        /// Set from outside. While it is ahead of GSpeedTime, OnPassSpeedTime calls itself again.
        /// </summary>
        private int mGSpeedTimeOnServer = 0;
        /// <summary>
        /// 0 means running and 1 means Stop was requested. It becomes 2 at the end of the tick that
        /// sees 1, and from then on OnPassSpeedTime returns at once.
        /// </summary>
        private int mStopState = 0;

        private TimeMgr mTimeMgr = new TimeMgr();

        /// <summary>
        /// Init overwrites this from the game data. Once a tick reaches it, no summoner or
        /// character is advanced any more.
        /// </summary>
        private int mMax_GSpeedTime = 4800;
        /// <summary>
        /// Counts down the ticks that pass without raising mGSpeedTime. Init also overwrites it.
        /// </summary>
        private int mStartTime = 10;
        private float mPassTimeDuration = 0.1f;
        private ManagedRandom mRd = null;

        public Game()
        {
        }

        /// <summary>
        /// Live-match entry: the local seat comes straight from the init message.
        /// </summary>
        public void Init(FC_Fight_Initialize protoData)
        {
            Init(protoData.GameData, protoData.SelfSeatId, protoData.SummonerDataList);
        }

        /// <summary>
        /// Replay entry. It reads summoner entries 0 and 1, so it needs at least two. The local
        /// seat is the first entry's, unless the logged-in player's id matches the second entry's
        /// player.
        /// </summary>
        public void Init(G_Fight_BattleRec frec)
        {
            mBattleRec = frec;
            G_Fight_SeaterData seatData1 = frec.SummonerDataList[0].SeatData;
            G_Fight_SeaterData seatData2 = frec.SummonerDataList[1].SeatData;
            int selfSeatId = seatData1.SeaterId;
            if (Singleton<PlayerSvc>.Instance.Player.PlayerId == seatData2.PlayerData.PlayerId)
            {
                selfSeatId = seatData2.SeaterId;
            }

            Init(frec.GameData, selfSeatId, frec.SummonerDataList);
        }

        /// <summary>
        /// Rebuilds the summoners and makes a new ManagedRandom. The tick, cap and countdown come
        /// from the game data. The started flag, stop state and id counter keep their values.
        /// </summary>
        private void Init(G_Fight_GameData gamedata,int selfSeatId, List<G_Fight_SummonerData> summonerDataList)
        {
            mId = gamedata.Id;
            mLobbyPattern = gamedata.LobbyPattern;
            mRd = new ManagedRandom(gamedata.RandomData);
            mSummonerList.Clear();
            foreach (var summonerData in summonerDataList)
            {
                mSummonerList.Add( new SummonerEntity(this, summonerData));
            }

            // First throws if no summoner has the self seat id, so the data must include the local
            // seat.
            mSelfSummoner = mSummonerList.First(x => x.SeatId == selfSeatId);
            mGSpeedTime = gamedata.GSpeedTime;
            mMax_GSpeedTime = gamedata.MaxGSpeedTime;
            mStartTime = gamedata.StartTime;
        }

        public void Dispose()
        {
            mTimeMgr.TerminateAllTask();
        }

        /// <summary>
        /// Stop runs first so the looper halts and the stop state is set. Dispose then ends every
        /// task made through CreateSchedule.
        /// </summary>
        public void Sweep()
        {
            Stop();
            Dispose();
        }

        public string Id { get { return mId; } }

        public Lobby_LobbyPattern LobbyPattern { get { return mLobbyPattern; } }

        public List<SummonerEntity> SummonerList { get { return mSummonerList; } }
        public SummonerEntity SelfSummoner { get { return mSelfSummoner; } }

        public OpsExeLooper ExeLooper { get { return mExeLooper; } }

        /// <summary>
        /// Takes the first summoner, or the last one when the first is the local summoner. This
        /// gives the other side only when the list holds exactly two entries.
        /// </summary>
        public SummonerEntity OppSummoner
        {
            get
            {
                SummonerEntity firstSummoner = mSummonerList.First();
                if (firstSummoner == mSelfSummoner)
                {
                    return mSummonerList.Last();
                }
                return firstSummoner;
            }
        }

        public SummonerEntity GetSummoner(int seaterId)
        {
            return mSummonerList.FirstOrDefault(x => x.SeatId == seaterId);
        }

        /// <summary>
        /// Returns the first summoner in list order that is not the given one, or null if there is
        /// none.
        /// </summary>
        public SummonerEntity GetOppSummoner(SummonerEntity summoner)
        {
            foreach (var item in mSummonerList)
            {
                if (summoner != item)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// A positive seaterId searches only that seat and returns null for an unknown seat. Zero
        /// or less searches the local summoner first and then its opponent, so an id found on both
        /// sides resolves to the local character.
        /// </summary>
        public ChaEntity GetCha(int chaId, int seaterId = 0)
        {
            ChaEntity cha = null;
            if (seaterId > 0)
            {
                SummonerEntity summoner = GetSummoner(seaterId);
                if (summoner != null)
                {
                    cha = summoner.GetCha(chaId);
                }
            }
            else
            {
                cha = mSelfSummoner.GetCha(chaId);
                if (cha == null)
                {
                    SummonerEntity oppSummoner = GetOppSummoner(mSelfSummoner);
                    cha = oppSummoner.GetCha(chaId);
                }
            }
            return cha;
        }

        public bool IsCfmStarted {
            get {
                return mIsCfmStarted;
            }
        }

        /// <summary>
        /// Calling this twice changes nothing. Ticks are ignored until it has been called.
        /// </summary>
        public void Start()
        {
            if (mIsCfmStarted)
            {
                return;
            }

            mIsCfmStarted = true;
        }

        /// <summary>
        /// This only requests the stop. OnPassSpeedTime turns state 1 into 2 at the end of its
        /// tick.
        /// </summary>
        public void Stop()
        {
            mExeLooper.Stop();
            mStopState = 1;
        }

        public void CacheOp(OpBase op)
        {
            mExeLooper.AddToCacheOp(op);
        }

        /// <summary>
        /// Pre-increment, so the first id is 1.
        /// </summary>
        public int GenAutoId()
        {
            return ++mAutoId;
        }

        /// <summary>
        /// mTimeMgr owns the tasks made here, and Dispose terminates them all.
        /// </summary>
        public ScheduleTask CreateSchedule(ISchedule schedule, System.Threading.TimerCallback cb, string id = "")
        {
            return mTimeMgr.CreateSchedule(schedule, cb, id);
        }

        public void CloseScheduleTask(string tskId)
        {
            mTimeMgr.CloseScheduleTask(tskId);
        }

        public int GSpeedTime { get { return mGSpeedTime; } }

        public int Max_GSpeedTime { get { return mMax_GSpeedTime;} }

        public int GSpeedTimeOnServer { get { return mGSpeedTimeOnServer; } set { mGSpeedTimeOnServer = value; } }
                
        public int StartTime { get{return mStartTime;} }

        public float PassTimeDuration { get {
            return mPassTimeDuration;
        } }

        public int StopState { get { return mStopState; } }
        /// <summary>
        /// 时间走过一个慢动作时长
        /// </summary>
        public void OnPassSpeedTime()
        {
            // Nothing runs before Start, and every tick is a no-op once the stop has completed.
            if (!mIsCfmStarted || mStopState == 2)
            {
                return;
            }

            // Updating both before and after the tick means ops queued during PassSpeedTime are
            // handled within the same tick.
            mExeLooper.Update();
            PassSpeedTime();
            mExeLooper.Update();

            // Recorded ops are replayed after both updates, so any ops they queue wait for the
            // next tick's first Update.
            CheckAndRunRecOp();

            if (mStopState == 1)
            {
                mStopState = 2;
                if (mBattleRec != null)
                {
                    Singleton<FightSvc>.Instance.RespFightGG_FRec(mBattleRec);
                }
            }

            // Catch-up: while the local clock trails the server clock, the next tick runs once
            // this one has ended, ops and stop included.
            if (GSpeedTime < GSpeedTimeOnServer)
            {
                OnPassSpeedTime();
            }
        }

        public void PassSpeedTime()
        {
            // Example: with StartTime 10, the first ten calls only count down, and the eleventh is
            // the first to raise mGSpeedTime.
            if (mStartTime > 0)
            {
                mStartTime--;return;
            }

            // The tick is raised before the cap check, so the counter keeps climbing past the cap
            // while nothing else advances.
            mGSpeedTime++;

            if (mGSpeedTime >= mMax_GSpeedTime)
            {
                return;
            }

            // Each summoner advances before its characters are gathered. The list is a snapshot
            // taken before any speed cabala runs.
            List<ChaEntity> chaList = new List<ChaEntity>();
            foreach (var summoner in SummonerList)
            {
                summoner.PassSpeedTime();
                chaList.AddRange(summoner.GetChaList(true));
            }

            foreach (var cha in chaList)
            {
                cha.PassSpeedTime(mGSpeedTime);
            }

            // OrderBy reads the whole filtered set before the first reset, so resets and cabala
            // runs in the loop cannot change who acts. The most overdue character acts first, and
            // ties keep summoner-then-list order because the sort is stable.
            var seq = chaList.Where(x => x.RemainSpeedTime <= 0).OrderBy(x => x.RemainSpeedTime);
            foreach (var cha in seq)
            {
                cha.SpeedCabala.ResetSpeedTime();
                cha.SpeedCabala.Run(null);
            }
        }

        public ManagedRandom Rd { get { return mRd; } }

        public bool IsRec { get { return mBattleRec != null; } }

        /// <summary>
        /// Replays every recorded op stamped with the current tick or an earlier one; the list is
        /// assumed sorted by SpeedTime, since the loop stops at the first op of a later tick.
        /// </summary>
        private void CheckAndRunRecOp()
        {
            if (mBattleRec == null)
            {
                return;
            }
            while (mBattleRec.OpElemList.Count > 0)
            {
                G_Fight_BattleRec_OpElem opElem = mBattleRec.OpElemList[0];
                if (opElem.SpeedTime > mGSpeedTime)
                {
                    break;
                }
                // The op is removed before it runs, so each recorded op is replayed once.
                mBattleRec.OpElemList.RemoveAt(0);
                RuneRecElem(opElem);
            }

            // Reaching the record's end tick requests a stop, and OnPassSpeedTime completes it in
            // this same tick.
            if (mGSpeedTime >= mBattleRec.EndSpeedTime)
            {
                Stop();
            }
        }

        /// <summary>
        /// Decodes the op's bytes as the proto named by OpName and passes it to the matching
        /// FightSvc handler, with null for the first two arguments. Names not listed are dropped.
        /// </summary>
        private void RuneRecElem(G_Fight_BattleRec_OpElem opElem)
        {
            switch (opElem.OpName)
            {
                case "FC_Fight_UseMonsterCard":
                    FC_Fight_UseMonsterCard pbData_UseMonsterCard = AcmeNetPacker.DeserializeProto<FC_Fight_UseMonsterCard>(opElem.Data, 0, opElem.Data.Length, true);
                    Singleton<FightSvc>.Instance.RespUseMonsterCard(null, null, pbData_UseMonsterCard);
                    break;
                case "FC_Fight_UseRune":
                    FC_Fight_UseRune pbData_UseRune = AcmeNetPacker.DeserializeProto<FC_Fight_UseRune>(opElem.Data, 0, opElem.Data.Length, true);
                    Singleton<FightSvc>.Instance.RespUseRune(null, null, pbData_UseRune);
                    break;
                case "FC_Fight_SacrificeCard":
                    FC_Fight_SacrificeCard pbData_SacrificeCard = AcmeNetPacker.DeserializeProto<FC_Fight_SacrificeCard>(opElem.Data, 0, opElem.Data.Length, true);
                    Singleton<FightSvc>.Instance.RespSacrificeCard(null, null, pbData_SacrificeCard);
                    break;
                case "FC_Fight_SacrificeCha":
                    FC_Fight_SacrificeCha pbData_SacrificeCha = AcmeNetPacker.DeserializeProto<FC_Fight_SacrificeCha>(opElem.Data, 0, opElem.Data.Length, true);
                    Singleton<FightSvc>.Instance.RespSacrificeCha(null, null, pbData_SacrificeCha);
                    break;
                case "FC_Fight_ChaTransferPos":
                    FC_Fight_ChaTransferPos pbData_ChaTransferPos = AcmeNetPacker.DeserializeProto<FC_Fight_ChaTransferPos>(opElem.Data, 0, opElem.Data.Length, true);
                    Singleton<FightSvc>.Instance.RespChaTransferPos(null, null, pbData_ChaTransferPos);
                    break;
                default:
                    break;
            }
        }

    }
}
