namespace CyteTia
{
    public enum ACTOR_ATTRIBYTE
    {
        ACTOR_ATTRIBYTE_MAINHAND_EQUIP_ID = 0,
    }
}
