/*
 * Empty control component type used as one repeated arrow body element.
 */
using TalreRia;
using UnityEngine;

public class DynArrowBodyElemScript : CtlCompBaseScript {
}
