namespace SimCards
{
   /// <summary>
   /// Represents single, event triggered digital input
   /// </summary>
   public class DigInput
   {
      /// <summary>
      /// Value is never set by the constructor and starts false.
      /// </summary>
      public bool Value;
      public BoardPin SC_Pin;

      public DigInput(BoardPin oPin)
      {
         SC_Pin = oPin;
      }
   }
}
