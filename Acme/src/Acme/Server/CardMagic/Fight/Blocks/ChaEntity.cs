/*
 * Represents one fighting character restored from G_Fight_ChaData: it binds to its summoner's
 * monster card, copies hp, birth and sacrifice state, and rebuilds its cabala list together with
 * an occasion index. Cabalas are not run here; CacheCabalas and CacheCabalaById wrap them in
 * ChaTriggerCabalaOp and queue them on the game's ExeLooper. PassSpeedTime is the per-tick driver
 * for sacrifice, birth, speed and duration countdown, and scheduled position transfer, and it
 * queues its ops through Game.CacheOp. The hp, attack, die, trigger and cabala-changed events go
 * to the main thread through Loom, while the other events call their handlers at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Protoes;
using Acme.Server.CardMagic.Fight.GameLogic.Operation;
using Acme.Server.Common;

namespace Acme.Server.CardMagic.Fight.Blocks
{
    using GameLogic = Acme.Server.CardMagic.Fight.GameLogic;

	public class ChaEntity
	{
		protected GameLogic.SummonerEntity mSummoner;
		protected MonsterCardEntity mMonsterCard;
		protected int mMaxHp = 100;
		protected float mAttIntervalSecs = 100;

		protected EChaPos mChaPos;
		protected int mHp;
		protected bool mIsDie = false;
		protected int mBornTime = 0;
		protected bool mIsBorn = false;
		protected int mSacrificeTime = 0;

		/// <summary>
		/// mChaCabalaList and mOccasionCabalaDict must change together: a cabala is listed under
		/// every id in Info.Occasions, and each per-occasion list is kept sorted by TriggerWeight,
		/// highest first. AddChaCabala, RmChaCabalaList and InitCabalas are the places that keep
		/// them in step.
		/// </summary>
		protected List<GameLogic.ChaCabalaBase> mChaCabalaList = new List<GameLogic.ChaCabalaBase>();
		protected Dictionary<int, List<GameLogic.ChaCabalaBase>> mOccasionCabalaDict = new Dictionary<int, List<GameLogic.ChaCabalaBase>>();

		/// <summary>
		/// Set by InitCabalas to the first cabala whose id is CertainCabalaId.Speed, and null when
		/// the data has none. RemainSpeedTime and the born branch of PassSpeedTime read through it.
		/// </summary>
		protected GameLogic.ChaCabala_Speed mSpeedCabala;

		public ChaEntity(GameLogic.SummonerEntity summoner,  G_Fight_ChaData chaData)
		{
			this.mSummoner = summoner;
			// The card is looked up by ChaId, and Id returns that card's AutoId, so the
			// character's identity comes from its card.
			this.mMonsterCard = summoner.GetCard<MonsterCardEntity>(chaData.ChaId) as MonsterCardEntity;
			this.mMaxHp = chaData.MaxHp;
			this.mHp = chaData.Hp;
			this.mBornTime = chaData.BornTime;
			this.mIsBorn = chaData.IsBorn;
			this.mSacrificeTime = chaData.SacrificeTime;

			// InitCabalas clears both collections before filling them, so the constructor starts
			// from the saved cabala data only.
			this.InitCabalas(chaData.CabalaDataList);

            // With null transfer data, mTransferGTime stays 0 and no move is scheduled.
            this.SchTransferToPos(chaData.TransferData);
		}

		#region property

		public int Id { get { return mMonsterCard.AutoId; } }
		public GameLogic.Game Game { get { return mSummoner.Game; } }
		public GameLogic.SummonerEntity Summoner { get { return mSummoner; } }
		public List<GameLogic.ChaCabalaBase> ChaCabalaList { get { return mChaCabalaList; } }

		public MonsterCardEntity MonsterCard { get { return mMonsterCard; } }

		public int MaxHp { get { return mMaxHp; } }
		public int Hp { get { return mHp; } set { mHp = value; } }
		public float AttIntervalSecs { get { return mAttIntervalSecs; } }

		public bool IsDie { get { return mIsDie; } set { mIsDie = value; } }
		public EChaPos ChaPos { get { return mChaPos; } set { mChaPos = value; } }
		public int BornTime { get { return mBornTime; } }
		public bool IsBorn { get { return mIsBorn; } }
		public int SacrificeTime
		{
			get { return mSacrificeTime; }
			set { mSacrificeTime = value; }
		}

		public bool IsKing() { return this == Summoner.KingCha; }

		/// <summary>
		/// Both values shift by the same amount, so the missing hp is kept: at 80/100, adding 20
		/// gives 100/120. There is no clamping, so negative input lowers both.
		/// </summary>
		public void AddMaxHp(int addNum) { this.mMaxHp += addNum; this.mHp += addNum; }

		#endregion

		#region cabala & buff

		/// <summary>
		/// 获取与时机相关的所有效果
		/// </summary>
		public List<GameLogic.ChaCabalaBase> GetCabalaListByOccasion(int occasion)
		{
			// Returns a copy, so callers may add or remove cabalas while they walk the result
			// without changing the index list.
			List<GameLogic.ChaCabalaBase> resultList = new List<GameLogic.ChaCabalaBase>();
			if (mOccasionCabalaDict.ContainsKey(occasion))
			{
				resultList.AddRange(mOccasionCabalaDict[occasion]);
			}
			return resultList;
		}

		/// <summary>
		/// 条件获取所有效果
		/// </summary>
		public List<GameLogic.ChaCabalaBase> GetCabalaList(Func<GameLogic.ChaCabalaBase, bool> filter = null)
		{
			if (filter == null)
			{
				// ToList snapshots the list, for the same reason the filtered path below iterates
				// a copy.
				return mChaCabalaList.ToList();
			}

			List<GameLogic.ChaCabalaBase> resultList = new List<GameLogic.ChaCabalaBase>();
			foreach (GameLogic.ChaCabalaBase item in mChaCabalaList.ToList())
			{
				if (filter(item)) { resultList.Add(item); }			
			}
			return resultList;
		}

		/// <summary>
		/// 注册与当前时机相关的所有效果
		/// </summary>
		/// <returns>true 有持续性效果需在合适时机触发; false 无持续性效果</returns>
		public bool CacheCabalas(int occasion, GameLogic.CtxBase ctx)
		{
			var game = this.Game;
			List<GameLogic.ChaCabalaBase> cabaList = this.GetCabalaListByOccasion(occasion);
			// Returns false when nothing listens on this occasion. Otherwise it makes one op per
			// cabala in weight order and queues them as a single batch.
			if (cabaList.Count == 0)
			{
				return false;
			}

			List<OpBase> opBaseList = new List<OpBase>();
			foreach (var caba in cabaList)
			{
				opBaseList.Add(new ChaTriggerCabalaOp(this, caba, ctx));
			}
			game.ExeLooper.AddToCacheOpList(opBaseList);		
			return true;
		}

        /// <summary>
        /// 注册单个效果
        /// </summary>
        public bool CacheCabalaById(int cabalaId, GameLogic.CtxBase ctx)
		{
			// Only the first cabala with this config id is queued, even when several share it.
			var caba = GetChaCabalaById(cabalaId);
			if (caba == null)
			{
				return false;
			}

			OpBase opBase = new ChaTriggerCabalaOp(this, caba, ctx);

			Game.ExeLooper.AddToCacheOp(opBase);
			return true;
		}

        /// <summary>
        /// 获取单个效果
        /// </summary>
		public GameLogic.ChaCabalaBase GetChaCabalaById(int cabaId)
		{
			return mChaCabalaList.Where(x => x.Info.Id == cabaId).FirstOrDefault();
		}

        /// <summary>
        /// Among cabalas with this id, keeps the one with the largest GetTotalVal(paraname). Ties
        /// keep the earlier one, so values 3, 5, 5 pick the second. Returns null when none match.
        /// </summary>
        public GameLogic.ChaCabalaBase GetChaCabalaById_MaxVal(int cabaId, string paraname)
        {
            GameLogic.ChaCabalaBase result = null;
            var cabaList = mChaCabalaList.Where(x => x.Info.Id == cabaId);
            foreach (var item in cabaList) {
                if (result == null) { 
                    result = item; 
                }else if (item.GetTotalVal(paraname) > result.GetTotalVal(paraname))
                {
                    result = item;
                }
            }
            return result;
        }

        /// <summary>
        /// 获取单个效果
        /// </summary>
        public GameLogic.ChaCabalaBase GetChaCabalaByClassName(string cname)
		{
			// The class name is compared without regard to case.
			return mChaCabalaList.FirstOrDefault(x => string.Compare(x.Info.ClassName, cname, true) == 0);
		}

		/// <summary>
		/// A null filter returns the first cabala in the list, or null if the list is empty.
		/// </summary>
		public GameLogic.ChaCabalaBase GetChaCabala(Func<GameLogic.ChaCabalaBase, bool> filter)
		{
			foreach (GameLogic.ChaCabalaBase item in this.mChaCabalaList)
			{
				if (filter == null || filter(item))
				{
					return item;
				}
			}
			return null;
		}

		public GameLogic.ChaCabalaBase GetChaCabalaByClass(Type ctype)
		{
			return GetChaCabalaByClassName(ctype.Name);
		}

		/// <summary>
		/// Matches on the type's short Name through the case-insensitive lookup. Returns null when
		/// nothing matches or when the match is not a TCaba.
		/// </summary>
		public TCaba GetChaCabala<TCaba>() where TCaba : GameLogic.ChaCabalaBase
		{
			var cabaBase = GetChaCabalaByClass(typeof(TCaba));
			if (cabaBase != null) { return (cabaBase as TCaba); }
			return default(TCaba);
		}

		/// <summary>
		/// Multi overlay always adds a new instance. For other overlay types, an existing cabala
		/// with the same ClassName blocks the add, and its own OverlayType decides the result:
		/// CabaDefine merges refInfo into it and returns it, while FirstValide and any other type
		/// return null. CabalaChangedEvent is raised in every case, even with a null result.
		/// </summary>
		public GameLogic.ChaCabalaBase AddChaCabala(CabalaRefData refInfo, string srcTag = "")
		{
			bool isCanGenAddNew = true;
			GameLogic.ChaCabalaBase resultCaba = null;
			CabalaInfo cabaInfo = Common.Singleton<CabalaCfgCollection>.Instance.GetCfgRow(refInfo.CabalaId);
			if (cabaInfo.OverlayType == CabalaOverlayType.Multi)
			{
			}
			else
			{
				GameLogic.ChaCabalaBase tempCaba = this.GetChaCabalaByClassName(cabaInfo.ClassName);
				if (tempCaba != null)
				{
					isCanGenAddNew = false;
					if (tempCaba.Info.OverlayType == CabalaOverlayType.FirstValide) { }
					else if (tempCaba.Info.OverlayType == CabalaOverlayType.CabaDefine)
					{
						tempCaba.Overlay(refInfo, srcTag);
						resultCaba = tempCaba;
					}
				}
			}

			if (isCanGenAddNew)
			{
				GameLogic.ChaCabalaBase newCaba = GameLogic.CabalaFactory.CreateChaCabala(this, refInfo, srcTag);
				resultCaba = newCaba;
				this.mChaCabalaList.Add(newCaba);
				foreach (var occasion in newCaba.Info.Occasions)
				{
					if (!mOccasionCabalaDict.ContainsKey(occasion))
					{
						mOccasionCabalaDict.Add(occasion, new List<GameLogic.ChaCabalaBase>());
					}
					mOccasionCabalaDict[occasion].Add(newCaba);
					// Sorts highest weight first, so weights 1, 5, 3 become 5, 3, 1. List.Sort is
					// not stable, so equal weights have no fixed order.
					mOccasionCabalaDict[occasion].Sort((x, y) => { return y.TriggerWeight - x.TriggerWeight; });
				}
				// Runs only after the cabala is in both collections, so lookups from inside
				// OnAddToCha can find it.
				newCaba.OnAddToCha();
			}
			this.RaiseCabalaChangedEvent(resultCaba);
			return resultCaba;
		}

		public List<GameLogic.ChaCabalaBase> RmChaCabalaList(List<GameLogic.ChaCabalaBase> cabaList)
		{
			List<GameLogic.ChaCabalaBase> resultList = new List<GameLogic.ChaCabalaBase>();
			foreach (GameLogic.ChaCabalaBase caba in cabaList)
			{
				// The index is reached with the indexer. This works because every occasion of a
				// cabala that was added got its entry when the cabala was registered.
				mChaCabalaList.Remove(caba);
				foreach (var occasion in caba.Info.Occasions)
				{
					mOccasionCabalaDict[occasion].Remove(caba);
				}
			}

			// Second pass: surviving cabalas drop extra elements tagged with a removed cabala's
			// AutoId. A survivor that changes is returned once for each removed cabala that
			// affected it.
			foreach (GameLogic.ChaCabalaBase caba in cabaList)
			{
				foreach (GameLogic.ChaCabalaBase item in this.ChaCabalaList)
				{
					if (item.CabalaRef.RemoveExElemsBySrc(caba.AutoId.ToString()))
					{
						resultList.Add(item);
					}
				}
			}
			return resultList;
		}

		/// <summary>
		/// Iterates a copy because expired cabalas are removed from ChaCabalaList. DecDuration runs
		/// on every cabala before any expiry is acted on, and one change event with null is raised
		/// per call that removes anything.
		/// </summary>
		public void DecCabalaDuration(out List<GameLogic.ChaCabalaBase> expiredCabaList, out List<GameLogic.ChaCabalaBase> updCabalaList)
		{
			expiredCabaList = new List<GameLogic.ChaCabalaBase>();
			updCabalaList = new List<GameLogic.ChaCabalaBase>();
			List<GameLogic.ChaCabalaBase> tempList = new List<GameLogic.ChaCabalaBase>(ChaCabalaList);
			foreach (GameLogic.ChaCabalaBase cabala in tempList)
			{
				cabala.DecDuration();
				if (cabala.ExpireCondi.CheckIsExpire())
				{
					expiredCabaList.Add(cabala);
				}
			}

			if (expiredCabaList.Count > 0)
			{
				this.RmChaCabalaList(expiredCabaList);
				RaiseCabalaChangedEvent(null);
			}
		}

		public void DecCabalaRound()
		{
			// Only round-tagged cabalas count down here. Removal of the ones that expire happens
			// in DecCabalaDuration.
			var roundCabas = ChaCabalaList.Where(x => x.ExpireCondi.Tag == "ROUND");
			foreach (var caba in roundCabas)
			{
				caba.DecRound();
			}
		}

		#endregion

		#region speed

		public GameLogic.ChaCabala_Speed SpeedCabala { get { return mSpeedCabala; } }

		public float RemainSpeedTime { get { return mSpeedCabala.RemainSpeedTime; } }
		
		public event Action SpeedTimePassedEvent;
		private void RaiseSpeedTimePassedEvent()
		{
			if (SpeedTimePassedEvent != null)
			{
				SpeedTimePassedEvent();
			}
		}

		/// <summary>
		/// With SacrificeTime 10: tick 9 runs normally, tick 10 queues SacrificeChaOp and stops,
		/// and every later tick returns at once. A SacrificeTime of 0 or less turns this check off.
		/// </summary>
		public void PassSpeedTime(int gSpeedTime)
		{
			if (mSacrificeTime > 0) {
				if (mSacrificeTime == gSpeedTime)
				{
					this.Game.CacheOp(new GameLogic.Operation.SacrificeChaOp(this));
					return;
				}
				else if (gSpeedTime > mSacrificeTime)
				{
					return;
				}
			}

			// A born character advances its speed cabala and cabala durations each tick. On the
			// tick it is born it does neither and only fires the birth hooks.
			if (mIsBorn)
			{
				this.mSpeedCabala.PassSpeedTime();
				List<GameLogic.ChaCabalaBase> expiredCabaList, updCabalaList;
				this.DecCabalaDuration(out expiredCabaList, out updCabalaList);
				this.RaiseSpeedTimePassedEvent();
			}
			else if (gSpeedTime >= this.BornTime)
			{
				mIsBorn = true;

				//受韩信技能影响
				if (!this.IsKing())
				{
					this.Summoner.KingCha.CacheCabalas((int)GameLogic.Occasion.ChaOtherCardBorn, new GameLogic.Ctx_Cha() { Cha = this });
				}
				// The card-used notice is dispatched before ChaBornToField cabalas are queued.
				this.OnCardUsed();
				this.CacheCabalas((int)GameLogic.Occasion.ChaBornToField, new GameLogic.CtxBase());
			}

			// Equality means the move fires only on the exact scheduled tick, and resetting to 0
			// keeps it from firing again. This check runs whether or not the character is born.
			if (this.mTransferGTime == gSpeedTime)
			{
				this.Game.CacheOp(new GameLogic.Operation.ChangeChaPos4TransOp(this, this.mTransferToPos));
				mTransferGTime = 0;
			}
		}

        public void SchTransferToPos(Fight_ChaTransferData transferData) {
            if (transferData != null) { 
                mTransferToPos = (EChaPos)transferData.TransferToPos;
                mTransferGTime = transferData.TransferTime;
            }
        }

        private int mTransferGTime = 0;
		private EChaPos mTransferToPos;

		/// <summary>
		/// Indexes cabalas the same way as AddChaCabala but calls no OnAddToCha and raises no
		/// change event, since this restores saved state.
		/// </summary>
		protected void InitCabalas(List<G_Fight_CabalaData> cabalaDataList)
		{
			mChaCabalaList.Clear();
			mOccasionCabalaDict.Clear();
			foreach (G_Fight_CabalaData cabalaData in cabalaDataList)
			{
				var cabala = CreateCabala(cabalaData);
				mChaCabalaList.Add(cabala);
				foreach (var occasion in cabala.Info.Occasions)
				{
					if (!mOccasionCabalaDict.ContainsKey(occasion))
					{
						mOccasionCabalaDict.Add(occasion, new List<GameLogic.ChaCabalaBase>());
					}
					mOccasionCabalaDict[occasion].Add(cabala);
					mOccasionCabalaDict[occasion].Sort((x, y) => { return y.TriggerWeight - x.TriggerWeight; });
				}
			}
			mSpeedCabala = mChaCabalaList.FirstOrDefault(x => x.Info.Id == Acme.Configs.CardMagic.CertainCabalaId.Speed) as GameLogic.ChaCabala_Speed;
		}

		
        public GameLogic.ChaCabalaBase CreateCabala(G_Fight_CabalaData cabaladata) {
			var cabala = GameLogic.CabalaFactory.CreateChaCabala(this, cabaladata);
			return cabala;
		}

		#endregion

		#region raise event

		public event Action<ChaEntity, int, string, float> HpChangedEvent;
		/// <summary>
		/// Handlers are checked for null at raise time but run later on the main thread with the
		/// values captured now.
		/// </summary>
		public void RaiseHpChangedEvent(int offval, string mTag, float delaySecs = 0f)
		{
			if (HpChangedEvent != null)
			{
				Loom.DispatchToMainThread(new Frankfort.Threading.ThreadDispatchDelegate(() =>
				{
					HpChangedEvent(this, offval, mTag, delaySecs);
				}), false, true);
			}
		}

		public event Action<GameLogic.Ctx_Att> ChaAttEvent;
		public void RaiseChaAttEvent(GameLogic.Ctx_Att ctx)
		{
			if (ChaAttEvent != null)
			{
				Loom.DispatchToMainThread(new Frankfort.Threading.ThreadDispatchDelegate(() =>
				{
					ChaAttEvent(ctx);
				}), false, true);
			}
		}

		public event Action<ChaEntity> DieEvent;
		public void RaiseDieEvent()
		{
			if (DieEvent != null)
			{
				Loom.DispatchToMainThread(new Frankfort.Threading.ThreadDispatchDelegate(() =>
				{
					DieEvent(this);
				}), false, true);
			}
		}

		/// <summary>
		/// 触发效果:延时触发
		/// </summary>
		public event Action<GameLogic.ChaCabalaBase, float> TriggerCabalaEvent;
		public void Raise_TriggerCabala(GameLogic.ChaCabalaBase mCaba, float delay)
		{
			if (TriggerCabalaEvent != null)
			{
				Loom.DispatchToMainThread(new Frankfort.Threading.ThreadDispatchDelegate(() =>
				{
					TriggerCabalaEvent(mCaba, delay);
				}), false, true);
			}
		}

		public event Action<ChaEntity, GameLogic.ChaCabalaBase> CabalaChangedEvent;
		public void RaiseCabalaChangedEvent(GameLogic.ChaCabalaBase newCaba = null)
		{
			if (CabalaChangedEvent != null)
			{
				Loom.DispatchToMainThread(new Frankfort.Threading.ThreadDispatchDelegate(() =>
				{
					CabalaChangedEvent(this, newCaba);
				}), false, true);
			}
		}

		public event Action ClearDebuffCabalasEvent;
		/// <summary>
		/// Unlike the Loom-dispatched events, this event and the two below call their handlers on
		/// the calling thread before returning.
		/// </summary>
		public void RaiseClearDebuffCabalasEvent()
		{
			if (ClearDebuffCabalasEvent != null)
			{
				ClearDebuffCabalasEvent();
			}	
		}

		public event Action<bool> ChaPosChangedEvent;
		public void RaiseChaPosChangedEvent(bool isPassive)
		{
			if (ChaPosChangedEvent != null)
			{
				ChaPosChangedEvent(isPassive);
			}
		}

		public event Action ChaSacrificingEvent;
		public void RaiseChaSacrificingEvent()
		{
			if (ChaSacrificingEvent != null)
			{
				ChaSacrificingEvent();
			}
		}

		#endregion

		#region interaction with event system

		private void OnCardUsed()
		{
			// On the main thread the FightSvc first removes the used card, then announces the
			// newly born character.
			Loom.DispatchToMainThread(new Frankfort.Threading.ThreadDispatchDelegate(() =>
			{
				Common.Singleton<Svc.FightSvc>.Instance.RaiseDeleteCardEvent(MonsterCard);
				Common.Singleton<Svc.FightSvc>.Instance.RaiseBornChaEvent(this);
			}), false, true);
		}

		#endregion
	}
}
