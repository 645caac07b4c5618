/*
 * Base for red notification dots; subclasses override RefreshUI to recompute visibility.
 */
using UnityEngine;

public class RedPointBase : TalreRia.CtlCompBaseScript
{
    protected  virtual void RefreshUI()
    {
        
    }
}
