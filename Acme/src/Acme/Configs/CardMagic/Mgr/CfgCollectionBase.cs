/*
 * Serves as the singleton base for config tables. LoadCollection reads one JSON array through the
 * repo, builds a row per element with that row's Deserialize, and stores it under GetId. Lookups
 * then read that map.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using Acme.Server.Common;
using Acme.Server.Common.Extend;

namespace Acme.Configs.CardMagic.Mgr
{
	public abstract class CfgCollectionBase<TCollect, TRow> : Singleton<TCollect>, ICfgCollection
		where TCollect : class, ICfgCollection, ISingleton, IDisposable, new()
		where TRow : InfoBase, new()
	{
		protected bool mIsLoaded;
		protected CfgRepo mRepo;
		protected Dictionary<int, TRow> mDataMap = new Dictionary<int, TRow>();

		public abstract void LoadCollection( CfgRepo repo );

		protected CfgCollectionBase()
		{
		}

		public virtual void LoadCollection( CfgRepo repo, string fileName )
		{
			// Kept so ReadCfg can reach the repo, which means it must be set before ReadCfg runs.
			mRepo = repo;

			JArray configList = ReadCfg( fileName );

			foreach( JObject rawData in configList )
			{
				TRow info = new TRow();
				info.Deserialize( rawData );

				// Dictionary.Add throws on a repeated id, so ids must be unique within a file.
				mDataMap.Add( info.GetId(), info );
			}
		}

		public virtual JArray ReadCfg( string cfgName )
		{
			return mRepo.ReadCfgFile( cfgName );
		}

		public virtual TRow GetCfgRow( int id )
		{
			TRow info;
			// A missing id leaves info as null, which is what the caller receives.
			mDataMap.TryGetValue( id, out info );
			return info;
		}

		public virtual TRow GetCfgRow( string idOx )
		{
			return GetCfgRow( idOx.ParseToInt32() );
		}

		public virtual Dictionary<int, TRow> GetCfgMap()
		{
			return mDataMap;
		}
	}
}
