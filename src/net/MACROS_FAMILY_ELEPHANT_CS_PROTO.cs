/*
 * Shared integer constants: a cap of 15 egg award items, plus 0/1 codes for egg and hammer kinds.
 */
namespace net
{
   using System;


   public class MACROS_FAMILY_ELEPHANT_CS_PROTO
   {    
      public const Int32 MAX_EGG_AWARD_ITEM_CNT = 15;
      public const Int32 ENM_EGG_SILVER = 0;
      public const Int32 ENM_EGG_GOLD = 1;
      public const Int32 ENM_HAMMER_WOOD = 0;
      public const Int32 ENM_HAMMER_GOLD = 1;
    }
}
