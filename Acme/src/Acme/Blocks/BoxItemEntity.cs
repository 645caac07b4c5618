/*
 * Item entity for box items. It adds no members and hands the BoxItemInfo straight to ItemEntity.
 */
using UnityEngine;
using UnityEngine.UI;
using Acme.Server.Common;
using Acme.Svc;
using Acme.Configs.CardMagic.Constant;
using Acme.Configs.CardMagic.Mgr;
using Acme.Configs.CardMagic;
using Acme.Protoes;


namespace Acme.Blocks
{
    public class BoxItemEntity : ItemEntity
    {
        public BoxItemEntity(BoxItemInfo info)
            : base(info)
        {
        }
    }
}
