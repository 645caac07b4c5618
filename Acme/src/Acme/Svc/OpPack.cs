/*
 * Mutable holder pairing a command id with its proto payload, plus untyped UserData and FuncStep
 * starting at zero.
 */
using System;

namespace Acme.Svc
{
    public class OpPack
    {
        public String CmdId = String.Empty;
        public Object ProtoData;

        public Object UserData;

        public Int32 FuncStep = 0;

        public OpPack(String cmdId, Object pbData)
        {
            CmdId = cmdId;
            ProtoData = pbData;
        }
    }
}
