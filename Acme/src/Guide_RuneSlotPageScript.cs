/*
 * Guide page for rune slots; all its behaviour comes from GuideBasePageScript.
 */
using TalreRia;


public class Guide_RuneSlotPageScript : GuideBasePageScript {


    public Guide_RuneSlotPageScript()
    {
    }

    
}
