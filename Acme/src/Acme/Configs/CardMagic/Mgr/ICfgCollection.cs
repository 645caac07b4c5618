/*
 * Lets a config collection fill itself from the CfgRepo it is given.
 */
namespace Acme.Configs.CardMagic.Mgr
{
    public interface ICfgCollection
    {
        void LoadCollection(CfgRepo repo);
    }
}
