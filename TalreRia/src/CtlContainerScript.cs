using TalreRia;
using UnityEngine;

/// <summary>
/// 控件容器基类
/// </summary>
public class CtlContainerScript : CtlCompBaseScript {
}
