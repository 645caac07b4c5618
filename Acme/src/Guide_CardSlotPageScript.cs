/*
 * Guide page for card slots; all its behaviour comes from GuideBasePageScript.
 */
using TalreRia;


public class Guide_CardSlotPageScript : GuideBasePageScript
{
    
    public Guide_CardSlotPageScript()
    {
    }

   
}
