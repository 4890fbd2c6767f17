/*
 * Declares byte-backed enumerations of settings choices; each starts at zero, so a
 * default-initialized field holds its first member.
 */
namespace _BackInfoSect
{
   public enum ModeWorkSystem :byte
     {
         Map =0,
         /// <summary>
         /// Implicit values count up from Map, so MapFull is 1, MapSections 2 and MapFlow 3.
         /// </summary>
         MapFull,
         MapSections,
         MapFlow
     }

   public enum ModeConsigna :byte
     {
         /// <summary>
         /// With no explicit values, Manual is 0 and Map is 1.
         /// </summary>
         Manual,
         Map
     }

   public enum ModeLighting:byte
     {
         Day=0,
         Night
     }

   public enum ModuleMFRMode:byte
     {
         NoUse=0,
         OnlyMaster,
         OnlyFlow,
         MasteAndFlow
     }

   public enum ModuleSwichera :byte
     {
         NoUse=0,
         Active
     }

   public enum TypeOfCorretion :byte
     {
         OnlyPatronGuie =0,
         Coordinate
     }
   public enum TypeOfUnit:byte
     {
         Kg=0,
         Liter
     }
}
