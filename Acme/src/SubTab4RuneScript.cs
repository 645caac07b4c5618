/*
 * Rune sub-tab component that adds no behavior of its own.
 */
using UnityEngine;
using Acme.Svc;
using UnityEngine.UI;

public class SubTab4RuneScript :TalreRia.CtlCompBaseScript {
}
