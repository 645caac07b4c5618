/*
 * Value-like address of a maze part: a category string (AmazeMap uses C for cells and H and V for
 * walls) and two ints, written and parsed as "Cat_X_Y". Equality and hashing use all three fields,
 * so a freshly built loc finds an existing entry in AmazeMap's part dictionary.
 */
using System;
using Acme.Server.Common.Extend;
using Newtonsoft.Json.Linq;
using Acme.Server.Common;


namespace Acme.Blocks.Amaze
{
    public class AmazeLoc
    {
        protected string mCat = string.Empty;

        #region 构造
        public AmazeLoc()
        {

        }

        public AmazeLoc(string cat, int x, int y)
        {
            mCat = cat;
            X = x;
            Y = y;
        }

        public AmazeLoc(AmazeLoc loc)
            : this(loc.Cat, loc.X, loc.Y)
        {

        }

        /// <summary>
        /// Splits on '_' or ':', so "C_3:4" gives C, 3, 4. Any other part count, as with a Cat that
        /// contains '_', leaves the empty defaults, and a non-numeric X or Y makes int.Parse throw.
        /// </summary>
        public AmazeLoc(string strLoc)
        {
            string[] parts = strLoc.Split(new char[] { '_', ':' });
            if (parts.Length == 3)
            {
                mCat = parts[0].Trim();
                X = int.Parse(parts[1]);
                Y = int.Parse(parts[2]);
            }
        }
        #endregion

        #region 属性
        public string Cat
        {
            get { return mCat; }
            set { mCat = value; }
        }

        public int X
        {
            get;
            set;
        }

        public int Y
        {
            get;
            set;
        }
        #endregion


        #region 方法
        public static bool IsEq(AmazeLoc a, AmazeLoc b)
        {
            return a == b;
        }
        #endregion


        #region 操作符
        public static bool operator ==(AmazeLoc a, AmazeLoc b)
        {
            if ((object)a != null)
                return a.Equals(b);
            else
                return (object)b == null;
        }

        public static bool operator !=(AmazeLoc a, AmazeLoc b)
        {
            if ((object)a != null)
                return !a.Equals(b);
            else
                return (object)b != null;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            AmazeLoc al = obj as AmazeLoc;
            if ((object)al == null) return false;

            if (Cat != al.Cat || X != al.X || Y != al.Y) return false;

            return true;
        }
        /// <summary>
        /// Hashes the same text that ToString builds, so equal locs hash equal; changing X or Y on
        /// a loc already used as a dictionary key stops it from being found.
        /// </summary>
        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }

        public override string ToString()
        {
            return string.Format("{0}_{1}_{2}", Cat, X, Y);
        }
        #endregion
    }
}
