/*
 * Binds the generic element slot to mail element views and adds no members of its own.
 */
using UnityEngine;

public class MailSlotViewScript : ElemSlotViewScript<MailSlotViewScript, MailElemViewScript> {
}
