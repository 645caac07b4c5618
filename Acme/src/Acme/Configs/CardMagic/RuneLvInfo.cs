using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Acme.Server.Common.Extend;

namespace Acme.Configs.CardMagic
{
	/// <summary>
	/// One level of a rune. The id is built from the rune item tid and its level.
	/// </summary>
	public class RuneLvInfo : InfoBase
	{
		public RuneLvInfo()
		{
		}

		/// <summary> 辅助方法：生成配置Id </summary>
		/// <param name="tid">道具静态Tid</param>
		/// <param name="level">激活等级</param>
		/// <returns></returns>
		public static int GenId( int tid, int level)
		{
			// For example, tid 0x05000010 at level 3 gives 0x05000013. Ids stay unique only while
			// a tid's low part leaves room for its levels.
			return tid + level;
		}


        #region 自定义 属性
		/// <summary> 对应道具Tid </summary>
		public int TuneItemTid { get { return mTuneItemTid; } }
		/// <summary> 所需等级 </summary>
		public int Level { get { return mLevel; } }
		/// <summary> 使用动画持续时间 </summary>
		public float StartCD { get { return mStartCD; } }
		/// <summary> 
		/// 冷却时间 单位：秒 
		/// -1：不限制
		/// 0：表示不用使用CD对象；没有CD时长
		/// >0：数值表示CD时长
		/// </summary>
		public float CD { get { return mCD; } }
		/// <summary> 属性 </summary>
		public CabalaRefData CabalaRef { get { return mCabalaRef; } }
        #endregion

        #region Fields

        /// <summary> 对应道具Tid </summary>
		protected int mTuneItemTid;

		private float mStartCD;
		/// <summary> 冷却时间秒-1不限制 </summary>
		private float mCD;

		/// <summary> 所需等级 </summary>
		protected int mLevel = 1;
		/// <summary> 属性 </summary>
		protected CabalaRefData mCabalaRef = new CabalaRefData();

		#endregion

		#region 实现
		public override int GetId()
		{
			return GenId( mTuneItemTid, mLevel );
		}

		public override void Deserialize( JObject rawData )
		{
			base.Deserialize( rawData );

			mTuneItemTid = rawData.Value<int>( "TuneItemTid" );
			mLevel = rawData.Value<int>( "Level" );
			mStartCD = rawData.GetValue<float>( "StartCD" );
			mCD = rawData.GetValue<float>( "CD" );

			var caba = rawData.Value<JObject>( "CabalaRef" );
			// The CabalaRef field is passed to Init as read, even when it is absent.
			mCabalaRef.Init( caba );
		}
		#endregion
	}
}
