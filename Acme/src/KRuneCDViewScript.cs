/*
 * Cooldown display for one rune. After SetData, each update reports how much of the rune's
 * cooldown remains in game speed time, as a fraction and as whole seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using TalreRia;
using Acme;
using Acme.Svc;
using Acme.Server.Common;
using Acme.Server.CardMagic.Fight;
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Server.CardMagic.Fight.GameLogic;

public class KRuneCDViewScript : CDViewScript
{
	private KRuneEntity mRune;
	/// <summary>
	/// -1 marks the cached maximum as not yet computed.
	/// </summary>
	private float mMaxCDSpeedTime = -1;

	public KRuneCDViewScript() { }

	public void SetData(KRuneEntity rune)
	{
		mRune = rune;
	}

	// Update is called once per frame
	protected override void Update()
	{
		// base.Update is skipped until a game exists and a rune has been set.
		Game game = Singleton<FightSvc>.Instance.Game;
		if (game == null)
		{
			return;
		}

		if (mRune == null)
		{
			return;
		}

		base.Update();
	}

	public override float GetPercentAndText(out string text)
	{
		text = string.Empty;
		// A rune without a cooldown shows an empty bar and no text.
		if (mRune.LvInfo.CD == 0)
		{
			return 0;
		}

		int subPassedSpeedTime = (mRune.ToCDTime - Singleton<FightSvc>.Instance.Game.GSpeedTime);
		if (subPassedSpeedTime < 0)
		{
			subPassedSpeedTime = 0;
		}

		float ret = subPassedSpeedTime / (float)MaxCDSpeedTime;

		float secs = ChaCabala_Speed.GetSecondsFromSpeedTime(subPassedSpeedTime);

		// The value is truncated toward zero, so 2.7 s shows "2" and anything under one second
		// shows no text.
		int secs_i = (int)secs;
		if (secs_i > 0)
		{
			text = secs_i.ToString();
		}
		return ret;
	}

	private float MaxCDSpeedTime
	{
		get
		{
			// Converted once from the CD seconds of the rune's level, then reused.
			if (mMaxCDSpeedTime < 0 && mRune != null)
			{
				mMaxCDSpeedTime = ChaCabala_Speed.GetSpeedTimeFromSeconds(mRune.LvInfo.CD);
			}
			return mMaxCDSpeedTime;
		}
	}
}
