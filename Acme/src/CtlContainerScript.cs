/*
 * Declares an empty control component that only inherits CtlCompBaseScript behaviour.
 */
using UnityEngine;
using UnityEngine.UI;
using TalreRia;

public class CtlContainerScript :CtlCompBaseScript  {

}
