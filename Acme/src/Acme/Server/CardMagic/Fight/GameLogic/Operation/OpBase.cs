/*
 * Base of every fight operation. It holds the game, a static flag and a schedule speed time, plus
 * a Run that does nothing unless overridden. The looper calls Run only while IsSkipRun is false,
 * and subclasses override IsSkipRun to cancel themselves.
 */
namespace Acme.Server.CardMagic.Fight.GameLogic.Operation
{
    public abstract class OpBase
    {
        protected Game mGame = null;
        protected bool mIsStatic = false;
        protected int mSchSpeedTime = 0;

        public OpBase(Game game)
        {
            mGame = game;
        }

        public Game Game
        {
            get { return mGame; }
        }

        public bool IsStatic
        {
            get { return mIsStatic; }
        }

        public virtual bool IsSkipRun
        {
            get { return false; }
        }

        public virtual void Run()
        {    
        }

        public int SchSpeedTime
        {
            get { return mSchSpeedTime; }
            set { mSchSpeedTime = value; }
        }
    }
}
