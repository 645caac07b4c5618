/*
 * An empty control component; MovementScript holds one as the head it moves along the line.
 */
using UnityEngine;
using TalreRia;

public class MovementHeadScript : CtlCompBaseScript {
	
}
