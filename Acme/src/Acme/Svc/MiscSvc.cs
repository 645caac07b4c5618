/*
 * Caches server-side key/value elements keyed by Misc_ExtElemKey. A list reply replaces the whole
 * cache, and a single-element reply inserts or overwrites one entry. GetLastCheckinTimestamp reads
 * one of these entries as a number.
 */
using Acme.Client.Net;
using Acme.Protoes;
using System.Collections.Generic;

namespace Acme.Svc
{
    public class MiscSvc : SvcBase<MiscSvc>
    {
        private Dictionary<Misc_ExtElemKey, string> mExtElemDic = new Dictionary<Misc_ExtElemKey, string>();

        public MiscSvc() { }

        public override void Init()
        {
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Misc_GetExtElemList>(cmdId: CMD_Misc.CMD_SC_Misc_GetExtElemList, callback: RespGetExtElemList));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Misc_GetExtElem>(cmdId: CMD_Misc.CMD_SC_Misc_GetExtElem, callback: RespGetExtElem));
        }

        public long GetLastCheckinTimestamp()
        {
            string val;
            // A missing key leaves val null, so both missing and empty values return 0. Otherwise
            // the string is parsed as a decimal Int64; for example, "12345" gives 12345.
            mExtElemDic.TryGetValue(Misc_ExtElemKey.Misc_ElemKey_CheckinTimestamp, out val);
            if (!string.IsNullOrEmpty(val))
            {
                return System.Convert.ToInt64(val);
            }
            return 0;
        }

        public void ReqGetExtElemList()
        {
            CS_Misc_GetExtElemList pbData = new CS_Misc_GetExtElemList();
            NetSvc.SocketSvcInstance.SendProtoData(CMD_Misc.CMD_CS_Misc_GetExtElemList, pbData);
        }
        private void RespGetExtElemList(SocketSvc socketSvc, string cmdId, SC_Misc_GetExtElemList protoData)
        {
            // The cache is cleared first, and Dictionary.Add throws if the reply repeats a key.
            mExtElemDic.Clear();
            foreach(var keyVal in protoData.ExtElemList)
            {
                mExtElemDic.Add(keyVal.Key, keyVal.Val);
            }
        }

        public void ReqGetExtElem()
        {
            CS_Misc_GetExtElem pbData = new CS_Misc_GetExtElem();
            NetSvc.SocketSvcInstance.SendProtoData(CMD_Misc.CMD_CS_Misc_GetExtElem, pbData);
        }
        /// <summary>
        /// Uses the indexer, so a key not yet cached is added and an existing one is replaced.
        /// </summary>
        private void RespGetExtElem(SocketSvc socketSvc, string cmdId, SC_Misc_GetExtElem protoData)
        {
            //修改缓存
            mExtElemDic[protoData.ExtElem.Key] = protoData.ExtElem.Val;
        }
    }
}
