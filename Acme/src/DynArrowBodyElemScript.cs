using UnityEngine;
using UnityEngine.UI;
using TalreRia;

/// <summary>
/// 动态箭头的一节身体
/// </summary>
public class DynArrowBodyElemScript :CtlCompBaseScript
{
}
