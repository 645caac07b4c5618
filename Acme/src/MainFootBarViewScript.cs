/*
 * Inherits all its behaviour from TabGroupScript and adds no members.
 */
using UnityEngine;

public class MainFootBarViewScript : TabGroupScript {
}
